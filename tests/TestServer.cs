using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Tests
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 and a free port; answer gives the body of a request, or null for 404.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<HttpListenerRequest, byte[]> answer;
        public readonly List<string> Requested = new List<string>();
        public readonly string Url;

        public TestServer(Func<HttpListenerRequest, byte[]> answer)
        {
            this.answer = answer;
            Url = "http://127.0.0.1:" + FreePort();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        /// <summary>
        /// A port that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            // Port 0 lets the OS pick a free port, which is released before the listener takes it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void OnContext(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                // Re-armed before answering so later requests are accepted meanwhile.
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return; // the server was stopped
            }
            // Callbacks can run at the same time on pool threads.
            lock (Requested)
            {
                Requested.Add(context.Request.Url.AbsolutePath);
            }
            byte[] body = answer(context.Request);
            if (body == null)
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                // Set for HEAD too, so NeedUpdatePackage sees the length without a body.
                context.Response.ContentLength64 = body.Length;
                if (context.Request.HttpMethod != "HEAD")
                {
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
            }
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
