/*
 * Wraps engine web requests behind small interfaces, so a request can be made from a URL, a body
 * and headers, and its outcome handed to a callback. WWWCreator builds a WWWWrapper, whose
 * constructor at once starts a coroutine. That coroutine builds the request, waits for it, and
 * copies the body and headers, or the error, into a WWWResponse. It then disposes the request and
 * calls the callback. WWWResponse counts any non-empty error as failure and can print itself for
 * logging.
 */
using UnityEngine.Cloud;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine.Cloud
{
    /// <summary>
    /// A web request under way.
    /// </summary>
    internal interface IWWW
    {
    }

    internal interface IWWWCreator
    {
        /// <summary>
        /// The request starts when it is created; the result comes later through resultCallback,
        /// not through the returned object.
        /// </summary>
        IWWW Create(string url, byte[] body, Dictionary<string, string> headers, Action<WWWResponse> resultCallback);
    }

    internal class WWWResponse
    {
        public WWWResponse()
        {
            this.headers = new Dictionary<string, string>();
        }

        public Dictionary<string, string> headers { get; set; }
        public byte[] body { get; set; }
        public string error { get; set; }
        /// <summary>
        /// A null or empty error counts as success.
        /// </summary>
        public bool hasError
        {
            get { return !string.IsNullOrEmpty(error); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (hasError)
            {
                sb.AppendLine("Error:" + error);
            }

            sb.AppendLine("Headers:");
            if (headers != null)
            {
                foreach (var h in headers)
                {
                    sb.AppendLine("  key:" + h.Key + " value:" + h.Value);
                }
            }

            if (body != null)
            {
                // The body is decoded as UTF-8 text, whatever its real content type.
                sb.AppendLine("Body:" + Encoding.UTF8.GetString(body, 0, body.Length));
            }

            return sb.ToString();
        }
    }

    internal class WWWCreator : IWWWCreator
    {
        public WWWCreator()
        {
        }

        public IWWW Create(string url, byte[] body, Dictionary<string, string> headers, Action<WWWResponse> resultCallback)
        {
            return new WWWWrapper(url, body, headers, resultCallback);
        }
    }

    internal class WWWWrapper : IWWW
    {
        public WWWWrapper(string url, byte[] body, Dictionary<string, string> headers, Action<WWWResponse> resultCallback)
        {
            // No handle to the coroutine is kept, so the request cannot be stopped through this
            // wrapper.
            CoroutineManager.StartCoroutine(Do(url, body, headers, resultCallback));
        }

        IEnumerator Do(string url, byte[] body, Dictionary<string, string> headers, Action<WWWResponse> resultCallback)
        {
            WWWResponse wwwResponse = null;
            WWW www = null;
            try
            {
                Type type = typeof(WWW);
                // Reflection picks whichever constructor this engine offers. It uses the one
                // taking a Dictionary of headers if present, and otherwise the Hashtable one, with
                // the headers converted first.
                ConstructorInfo ctor = type.GetConstructor(new Type[] { typeof(string), typeof(byte[]), typeof(Dictionary<string, string>) });
                if (ctor != null)
                {
                    www = (WWW)Activator.CreateInstance(typeof(WWW), new object[] { url, body, headers });
                }
                else
                {
                    ctor = type.GetConstructor(new Type[] { typeof(string), typeof(byte[]), typeof(Hashtable) });
                    www = (WWW)Activator.CreateInstance(typeof(WWW), new object[] { url, body, DictToHash(headers) });
                }

                // Yielding the request makes the coroutine resume only once the download has
                // finished.
                yield return www;

                wwwResponse = string.IsNullOrEmpty(www.error)
                    ? new WWWResponse { body = www.bytes, headers = www.responseHeaders }
                    : new WWWResponse { error = www.error };
            }
            finally
            {
                if (www != null)
                    www.Dispose();
                // This runs in finally, so the callback is called even if building or awaiting the
                // request throws; in that case it receives null.
                resultCallback(wwwResponse);
            }
        }

        /// <summary>
        /// Copies each header pair into the untyped table that the older constructor takes.
        /// </summary>
        Hashtable DictToHash(Dictionary<string, string> headers)
        {
            Hashtable result = new Hashtable();
            foreach (var h in headers)
            {
                result[h.Key] = h.Value;
            }
            return result;
        }
    }
}
