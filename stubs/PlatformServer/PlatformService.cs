// Stand-in for the betting platforms' web APIs: one HttpListener on 127.0.0.1 with one port per
// platform family (base port + family index, in the order of stubs/VendorServer/PTLineList.cs).
// Each family keeps its accounts, sessions, balances and bets in memory (AccountBook): the demo
// account "test" / "123456" with a balance of 10000, and any other account name with the password
// "123456" is opened on its first login with the same balance, so the window's login works
// without setup. Tests start it in-process with Start(basePort) / Stop() and read the books.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace PlatformServer
{
    /// <summary> The platform families, in port order. </summary>
    public enum PlatformFamily
    {
        DD,
        QIYI,
        GD,
        Fd,
        TMYL3,
        V6,
        TMYL,
        SUND,
        AccountBalance,
        AppKey
    }

    public class PlatformService
    {
        public const int DefaultBasePort = 18081;

        private HttpListener listener;

        private Thread thread;

        private PlatformApi[] apis;

        public int BasePort { get; private set; }

        public AccountBook[] Books { get; private set; }

        public void Start(int basePort)
        {
            BasePort = basePort;
            int count = Enum.GetValues(typeof(PlatformFamily)).Length;
            Books = new AccountBook[count];
            for (int i = 0; i < count; i++)
            {
                Books[i] = new AccountBook(((PlatformFamily)i).ToString());
            }
            apis = new PlatformApi[]
            {
                new DdApi(Books[0]),
                new DdApi(Books[1]),
                new GdApi(Books[2]),
                new FdApi(Books[3]),
                new Tmyl3Api(Books[4]),
                new V6Api(Books[5]),
                new TmylApi(Books[6]),
                new SundApi(Books[7], false),
                new AccountBalanceApi(Books[8]),
                new SundApi(Books[9], true)
            };
            listener = new HttpListener();
            for (int i = 0; i < count; i++)
            {
                listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", basePort + i));
            }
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

        /// <summary> The line of a family as the platform line list gives it. </summary>
        public string GetLine(PlatformFamily family)
        {
            return string.Format("http://127.0.0.1:{0}", BasePort + (int)family);
        }

        public AccountBook GetBook(PlatformFamily family)
        {
            return Books[(int)family];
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
            ApiReply reply;
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                int family = context.Request.Url.Port - BasePort;
                ApiRequest request = new ApiRequest(context.Request, body);
                reply = (family >= 0 && family < apis.Length) ? apis[family].Handle(request) : null;
                if (reply == null)
                {
                    reply = ApiReply.Text("not found", 404);
                }
            }
            catch (Exception ex)
            {
                reply = ApiReply.Text(ex.Message, 500);
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(reply.Body ?? "");
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                if (reply.Cookie != null)
                {
                    context.Response.AppendHeader("Set-Cookie", reply.Cookie + "; path=/");
                }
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
