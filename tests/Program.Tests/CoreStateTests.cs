/*
 * Checks the program's HTTP helper and its login-count client against real local servers. A small
 * HttpListener site runs each test's handler on a background thread, so a test can see exactly
 * what the helper sent (method, content type, token header, referer, body, cookies) and choose the
 * status and headers it gets back. HttpHelper keeps the bearer token and the cookie containers in
 * static state, so the tests set and restore that state themselves. The last test starts the
 * vendor service on a free port and points FollowPlanHelper at it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using IntelligentPlanning;
using VendorServer;
using Xunit;

namespace Program.Tests
{
    public class CoreStateTests
    {
        /// <summary>
        /// Binding to port 0 lets the system pick an unused port. The listener is stopped at once
        /// so the number can be handed to another server, which assumes nothing takes the port in
        /// between.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // A local site answering every request with the given handler.
        private sealed class TestSite : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();

            /// <summary>
            /// The handler receives the request, its body read as UTF-8, and the response, so it
            /// can set the status or headers before the text it returns is written as the reply.
            /// </summary>
            public TestSite(Func<HttpListenerRequest, string, HttpListenerResponse, string> handler)
            {
                Url = string.Format("http://127.0.0.1:{0}", FreePort());
                // HttpListener prefixes must end with a slash.
                listener.Prefixes.Add(Url + "/");
                listener.Start();
                // The thread is a background thread so that a site left undisposed does not keep
                // the test process alive.
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        try
                        {
                            HttpListenerContext context = listener.GetContext();
                            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                            byte[] reply = Encoding.UTF8.GetBytes(handler(context.Request, body, context.Response));
                            context.Response.OutputStream.Write(reply, 0, reply.Length);
                            context.Response.Close();
                        }
                        catch
                        {
                            // Closing the listener makes GetContext throw, which ends the loop and
                            // with it the thread.
                            return;
                        }
                    }
                }) { IsBackground = true }.Start();
            }

            public string Url { get; }

            public void Dispose()
            {
                listener.Close();
            }
        }

        [Fact]
        public void HttpHelperPostsJsonWithTokenAndReferer()
        {
            string seen = null;
            using (TestSite site = new TestSite((request, body, response) =>
            {
                seen = string.Join("|", request.HttpMethod, request.ContentType, request.Headers["Authorization"], request.UrlReferrer, body);
                return "{\"Result\":0,\"message\":\"成功\"}";
            }))
            {
                // The token key and value are static and are sent on later requests, so they are
                // cleared in finally to leave the other tests unaffected.
                HttpHelper.BetsTokenKey = "Authorization";
                HttpHelper.BetsTokenValue = "Bearer abc";
                try
                {
                    string result = "old";
                    // The reply body replaces the "old" text in result, and the token, the JSON
                    // content type and the referer all reach the server.
                    HttpStatusCode status = HttpHelper.GetJsonResponse(ref result, site.Url + "/api/bet", "POST", "{\"money\":\"2\"}", site.Url + "/", 5000, "UTF-8", true, "");
                    Assert.Equal(HttpStatusCode.OK, status);
                    Assert.Equal("{\"Result\":0,\"message\":\"成功\"}", result);
                    Assert.Equal("POST|application/json; charset=UTF-8|Bearer abc|" + site.Url + "/|{\"money\":\"2\"}", seen);

                    // A login request does not carry the old token.
                    HttpHelper.GetResponse(ref result, site.Url + "/Token", "POST", "username=a", "", 5000, "UTF-8", true, true, "a");
                    // The empty field between the two bars shows that no token value was sent in
                    // the Authorization header.
                    Assert.StartsWith("POST|application/x-www-form-urlencoded; charset=UTF-8||", seen);
                }
                finally
                {
                    HttpHelper.BetsTokenKey = HttpHelper.BetsTokenValue = "";
                }
            }
        }

        [Fact]
        public void HttpHelperReturnsErrorBodyInsteadOfThrowing()
        {
            using (TestSite site = new TestSite((request, body, response) =>
            {
                response.StatusCode = 401;
                return "{\"message\":\"令牌已过期\"}";
            }))
            {
                string result = "";
                // A 401 comes back as the returned status, with the server's error body in result
                // instead of an exception.
                HttpStatusCode status = HttpHelper.GetJsonResponse(ref result, site.Url + "/api/member", "GET", "", site.Url, 5000);
                Assert.Equal(HttpStatusCode.Unauthorized, status);
                Assert.Equal("{\"message\":\"令牌已过期\"}", result);
            }
            string none = "old";
            // Nothing listens on a freshly freed port, so the connection fails; the call returns a
            // status other than OK and clears result.
            Assert.NotEqual(HttpStatusCode.OK, HttpHelper.GetResponse(ref none, "http://127.0.0.1:" + FreePort() + "/", "GET", "", "", 2000));
            Assert.Equal("", none);
        }

        [Fact]
        public void HttpHelperKeepsCookiesOfThePage()
        {
            using (TestSite site = new TestSite((request, body, response) =>
            {
                if (request.Url.AbsolutePath == "/auth")
                {
                    response.Headers.Add("Set-Cookie", "sid=s123; path=/");
                    return "<html></html>";
                }
                // Every other path echoes back the Cookie header it received, so the reply shows
                // which cookies the helper sent.
                return request.Headers["Cookie"] ?? "";
            }))
            {
                string result = "";
                HttpHelper.GetPageResponse(ref result, site.Url + "/auth?url=%2F", "GET", string.Empty, "");
                // The cookie set by the page request is sent along with the next request to the
                // same host.
                HttpHelper.GetResponse(ref result, site.Url + "/Home/Index", "GET", string.Empty, site.Url);
                Assert.Contains("sid=s123", result);
                Assert.Contains(HttpHelper.GetAllCookies(HttpHelper.CookieContainers), t => t.Domain == "127.0.0.1" && t.Name == "sid" && t.Value == "s123");
                // The cookie was set with path=/, so it also applies to other paths on the host.
                Assert.Contains("sid=s123", HttpHelper.GetCookieString(site.Url + "/x"));
            }
        }

        [Fact]
        public void FollowPlanHelperReportsAndReadsLoginCounts()
        {
            VendorService vendor = new VendorService();
            // The count of 1 asserted below relies on this service instance having received no
            // earlier reports.
            vendor.Start(FreePort());
            try
            {
                FollowPlanHelper.ServiceBaseUrl = string.Format("http://127.0.0.1:{0}/share", vendor.Port);
                Assert.True(FollowPlanHelper.UpdatePTLoginCount("演示平台"));
                Assert.Equal(1, FollowPlanHelper.GetPTLoginCounts()["演示平台"]);
                // Handle is called directly on the share handler, which records a lottery login
                // without going over HTTP.
                vendor.Share.Handle("addFNPH", "{\"UserID\":\"test\",\"PTName\":\"演示平台\",\"LotteryName\":\"腾讯分分彩\"}");
                Assert.Equal(1, FollowPlanHelper.GetLotteryLoginCounts("演示平台")["腾讯分分彩"]);
            }
            finally
            {
                vendor.Stop();
            }
        }
    }
}
