// Stand-in for the maker's services: answers the platform line list (/ptline), the draw data
// (/opendata) and the plan-sharing service (/share/<endpoint>) on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace VendorServer
{
    public class VendorService
    {
        public const int DefaultPort = 18080;

        private HttpListener listener;

        private Thread thread;

        public int Port { get; private set; }

        public ShareService Share { get; } = new ShareService();

        public void Start(int port)
        {
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            thread = new Thread(Listen) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            HttpListener l = listener;
            listener = null;
            if (l != null)
            {
                l.Close();
            }
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    HttpListener l = listener;
                    if (l == null)
                    {
                        return;
                    }
                    context = l.GetContext();
                }
                catch
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            int status = 200;
            string reply;
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                if (path == "/ptline")
                {
                    reply = PTLineList.Build(context.Request.QueryString["id"]);
                }
                else if (path == "/opendata")
                {
                    int count;
                    if (!int.TryParse(context.Request.QueryString["count"], out count) || count <= 0)
                    {
                        count = 100;
                    }
                    reply = DrawMaker.GetLatest(context.Request.QueryString["lottery"] ?? "", count, DateTime.Now);
                }
                else if (path.StartsWith("/share/"))
                {
                    reply = Share.Handle(path.Substring("/share/".Length), body);
                }
                else
                {
                    status = 404;
                    reply = "not found";
                }
            }
            catch (Exception ex)
            {
                status = 500;
                reply = ex.Message;
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch
            {
            }
        }
    }
}
