/*
 * Sends real HTTP requests through WWWCreator to an HttpListener on a free loopback port and
 * records what the server received. The server answers once per test instance with "hello" and an
 * X-Reply header, and with a 404 on "/missing". A last test builds WWWResponse values by hand to
 * check the text ToString writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine.Cloud;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Web request through WWWCreator against a listener on 127.0.0.1, and the response's text.
    /// </summary>
    public class WWWClientTests : IDisposable
    {
        readonly HttpListener m_Listener = new HttpListener();
        readonly string m_Url;
        string m_Received;

        public WWWClientTests()
        {
            // Port 0 lets the OS pick a free port; the socket is stopped so that the HttpListener
            // can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            m_Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            m_Listener.Prefixes.Add(m_Url);
            m_Listener.Start();
            // Serve handles exactly one request. xUnit makes a new instance for each test, so each
            // test gets its own listener.
            Task.Run(Serve);
        }

        public void Dispose()
        {
            m_Listener.Close();
        }

        void Serve()
        {
            HttpListenerContext context = m_Listener.GetContext();
            HttpListenerRequest request = context.Request;
            // A missing X-Test header concatenates as an empty string, so a GET without a header
            // or a body records "GET" followed by two spaces.
            m_Received = request.HttpMethod + " " + request.Headers["X-Test"] + " " + new StreamReader(request.InputStream).ReadToEnd();
            context.Response.StatusCode = request.Url.AbsolutePath == "/missing" ? 404 : 200;
            context.Response.Headers["X-Reply"] = "yes";
            context.Response.Close(Encoding.UTF8.GetBytes("hello"), false);
        }

        WWWResponse Fetch(string path, byte[] body, Dictionary<string, string> headers)
        {
            WWWResponse result = null;
            // The callback must run before Create returns, or result is still null here.
            new WWWCreator().Create(m_Url + path, body, headers, r => result = r);
            return result;
        }

        [Fact]
        public void Create_Get_GivesBodyAndResponseHeaders()
        {
            WWWResponse response = Fetch("file", null, new Dictionary<string, string>());

            Assert.False(response.hasError);
            Assert.Equal("hello", Encoding.UTF8.GetString(response.body));
            Assert.Equal("yes", response.headers["X-Reply"]);
            Assert.Equal("GET  ", m_Received);
        }

        [Fact]
        public void Create_Post_SendsBodyAndHeaders()
        {
            WWWResponse response = Fetch("file", Encoding.UTF8.GetBytes("a=1"), new Dictionary<string, string> { { "X-Test", "on" } });

            Assert.False(response.hasError);
            Assert.Equal("POST on a=1", m_Received);
        }

        [Fact]
        public void Create_MissingPath_GivesOnlyTheError()
        {
            WWWResponse response = Fetch("missing", null, new Dictionary<string, string>());

            // The 404 reply still carries a body and X-Reply, yet only the error comes through.
            Assert.Equal("404 Not Found", response.error);
            Assert.Null(response.body);
            Assert.Empty(response.headers);
        }

        [Fact]
        public void ToString_WritesErrorHeadersAndBody()
        {
            string nl = Environment.NewLine;
            WWWResponse failed = new WWWResponse { error = "404 Not Found" };
            WWWResponse good = new WWWResponse { body = Encoding.UTF8.GetBytes("hé"), headers = new Dictionary<string, string> { { "K", "V" } } };

            // The Headers line appears even when there are no headers, and the Body line is left
            // out when there is no body.
            Assert.Equal("Error:404 Not Found" + nl + "Headers:" + nl, failed.ToString());
            // The non-ASCII "é" checks that the body is decoded as UTF-8.
            Assert.Equal("Headers:" + nl + "  key:K value:V" + nl + "Body:hé" + nl, good.ToString());
        }
    }
}
