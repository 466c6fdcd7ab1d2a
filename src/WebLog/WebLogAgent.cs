/*
 * Sends log messages as JSON to a remote endpoint without blocking the caller. Error, Info and
 * Warn tag a message with its level, and SendLog starts one background thread per message. That
 * thread builds the entry, serializes it with Json.NET and posts it.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using IntelligentPlanning;
using Newtonsoft.Json;

namespace WebLog
{
    public class WebLogAgent
    {
        private const string LOG_URL = "https://weblog.example";
        private const string PROJECT_NAME = "pcbot";
        private const string TAG = "pcbot-{0}";

        public static string ProductName { get; set; }

        public static void Error(string message)
        {
            SendLog("error", message);
        }

        public static void Info(string message)
        {
            SendLog("info", message);
        }

        /// <summary>
        /// 后台线程发送日志
        /// </summary>
        public static void SendLog(string level, string sMessage)
        {
            LogSender sender = new LogSender();
            sender.Message = sMessage;
            sender.Level = level;
            // A background thread does not keep the process alive, so entries still in flight at
            // exit may not be sent.
            Thread thread = new Thread(sender.Send) { IsBackground = true };
            thread.Start();
        }

        public static void Warn(string message)
        {
            SendLog("warn", message);
        }

        private sealed class LogSender
        {
            public string Message;
            public string Level;

            internal void Send()
            {
                // Null or empty messages are dropped before any entry is built.
                if (string.IsNullOrEmpty(Message))
                {
                    return;
                }
                // The text sent is prefixed with AppInfo.AppVer and AppState.AccountData.PTID, and
                // the tag embeds ProductName; a null ProductName gives just "pcbot-".
                LogEntry<string, string, string, string> entry = new LogEntry<string, string, string, string>(
                    PROJECT_NAME,
                    Level,
                    string.Format(TAG, WebLogAgent.ProductName),
                    "v" + AppInfo.AppVer + " " + AppState.AccountData.PTID + " " + Message);
                // Serialization and upload errors are caught and discarded, and the entry is not
                // retried.
                try
                {
                    string json = JsonConvert.SerializeObject(entry);
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        client.Headers.Add("User-Agent", "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/45.0.2454.101 Safari/537.36");
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        client.UploadString(LOG_URL, json);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
