// Stand-in for the engine's WWW, not the engine: it makes the real HTTP request with
// System.Net.Http and is finished when made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    /// <summary>
    /// One web request: a GET without post data, a POST with it, the headers sent with it.
    /// </summary>
    public class WWW
    {
        static readonly HttpClient s_Client = new HttpClient();

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (postData != null)
            {
                request.Content = new ByteArrayContent(postData);
            }
            foreach (var h in headers)
            {
                // Content-Type and its kind belong to the body's headers.
                if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                {
                    request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
            }

            try
            {
                using (HttpResponseMessage response = s_Client.SendAsync(request).GetAwaiter().GetResult())
                {
                    bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    responseHeaders = response.Headers.Concat(response.Content.Headers)
                        .ToDictionary(h => h.Key, h => string.Join(", ", h.Value));
                    if (!response.IsSuccessStatusCode)
                    {
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (HttpRequestException e)
            {
                error = e.Message;
            }
        }

        public string error { get; private set; }
        public byte[] bytes { get; private set; }
        public Dictionary<string, string> responseHeaders { get; private set; }

        public void Dispose()
        {
            // The answer was read whole when the request was made: nothing stays open.
        }
    }
}
