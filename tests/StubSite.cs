using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Serves a folder of the repository's stubs/ over HTTP on 127.0.0.1, as the README's
    /// python3 -m http.server commands do, for the tests that need a stand-in server.
    /// </summary>
    public sealed class StubSite : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;

        public StubSite(string stubFolder, int port)
        {
            // HttpListener answers on thread pool workers. Mono adds workers slowly once the few it
            // starts with are all waiting, as the test threads and a download's threads are.
            ThreadPool.SetMinThreads(32, 32);
            root = Path.Combine(RepoRoot, "stubs", stubFolder);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static string RepoRoot
        {
            get
            {
                // The test host's folder, or in a child process (ChildProcess) the folder Tests.dll was loaded from
                foreach (string start in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(typeof(StubSite).Assembly.Location) })
                    for (string dir = start; dir != null; dir = Path.GetDirectoryName(dir))
                        if (Directory.Exists(Path.Combine(dir, "stubs"))) return dir;
                return null;
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string path = Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
                if (Directory.Exists(path)) path = Path.Combine(path, "index.html");
                if (File.Exists(path))
                {
                    byte[] data = File.ReadAllBytes(path);
                    context.Response.ContentType = path.EndsWith(".html") || path.EndsWith(".jsp") ? "text/html; charset=utf-8" : "application/octet-stream";
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
