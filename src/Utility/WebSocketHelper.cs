/*
 * Keeps one shared WebSocket on a host derived from a given address and turns each lottery
 * broadcast into per-type maps of drawn period, next period and draw digits, keyed by lottery type
 * name. Start resets the current and next expects, closes an open socket, builds the URI with
 * HttpHelper.BetsToken, attaches the handlers, then connects. Each lottery message updates
 * expectDic under _lock. When the message carries the configured type, it starts a worker that
 * hands that type's result to the open-data feed. It also starts another worker that saves
 * expectDic to v6.txt. Errors trigger up to 20 reconnect attempts 3 seconds apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Models.V6YL;
using WebSocketSharp;
using WebSocketSharp.Net;
using Newtonsoft.Json;
using System.Security.Authentication;
using IntelligentPlanning;
using System.ComponentModel;

namespace Utility
{
    public class WebSocketHelper
    {
        /// <summary>
        /// Replaced on each Start call. The error handler reads this field rather than the socket
        /// that raised the error, so after a later Start it acts on the newest socket.
        /// </summary>
        public static WebSocket Socket = null;

        /// <summary>
        /// Together with maxRetries this bounds the reconnect loop to about 20 × 3 s = 60 s of
        /// waiting.
        /// </summary>
        private static readonly int retryInterval = 3000; // 每次重連間隔（毫秒）
        /// <summary>
        /// Used only by the error handler; the two message workers declare their own local
        /// maxRetries of 100, which hides this field inside them.
        /// </summary>
        private static readonly int maxRetries = 20; // 最大重連次數
        /// <summary>
        /// Maps a lottery type name to the latest next-period string stored for it. Entries are
        /// overwritten but never removed, and the whole map is serialized to v6.txt after each
        /// lottery message.
        /// </summary>
        private static Dictionary<string, string> expectDic = new Dictionary<string, string>();
        /// <summary>
        /// Guards every read and write of expectDic, including the serialization in the save
        /// worker, because message handling and the workers run on different threads.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// Last write wins: a repeated key replaces the stored next period, so expectDic holds at
        /// most one entry per type.
        /// </summary>
        public static void AddOrUpdate(string key, string value)
        {
            lock (_lock)
            {
                if (expectDic.ContainsKey(key))
                {
                    expectDic[key] = value; // 更新值
                    return;
                }
                expectDic.Add(key, value); // 新增項目
            }
        }

        /// <summary>
        /// Reads under the same lock as the writes, so it never sees the dictionary mid-update. It
        /// returns false, with value set to null, when the type has not been stored.
        /// </summary>
        public static bool TryGetValue(string key, out string value)
        {
            lock (_lock)
            {
                return expectDic.TryGetValue(key, out value);
            }
        }

        /// <summary>
        /// Call after HttpHelper.BetsToken is set, since the token is read once here into the URI.
        /// Both expects are blanked first, so nothing uses a period from the previous connection
        /// until a new broadcast arrives.
        /// </summary>
        public static void Start(string line)
        {
            AppState.CurrentPT.Expect = string.Empty;
            HelperUtils.NextExpect = string.Empty;
            // Only an open socket is closed. One that is still connecting or closing is simply
            // dropped when the field is replaced below.
            if (Socket != null)
            {
                if (Socket.ReadyState == WebSocketState.Open)
                    Socket.Close();
            }

            // The first dot-separated label of the address is swapped for a WebSocket host label:
            // "a.dev.b" becomes "hash-game-v8-ws.dev.b" and "a.x.b" becomes "ws.x.b". The
            // wind-api-v8-01 test runs last, so any address containing that text gets it as the
            // first label. All three tests look at the whole address, not at one label.
            string[] hostLabels = line.Split('.');
            hostLabels[0] = "hash-game-v8-ws";
            if (!line.Contains("dev"))
                hostLabels[0] = "ws";
            if (line.Contains("wind-api-v8-01"))
                hostLabels[0] = "wind-api-v8-01";
            // Rejoining with dots leaves every label after the first unchanged.
            string wsHost = string.Join(".", hostLabels);

            // The bets token travels in the query string, and the wss scheme means the SSL
            // protocol settings below apply.
            string uri = $@"wss://{wsHost}/?token={HttpHelper.BetsToken}";
            Socket = new WebSocket(uri);

            // 設定 WebSocket 的 SSL 設定
            Socket.SslConfiguration.EnabledSslProtocols =
                SslProtocols.Tls |
                SslProtocols.Tls11 |
                SslProtocols.Tls12;

            // Runs for each incoming frame. Each call fills its own local maps, which the workers
            // it starts capture, so a later message cannot change the data an earlier worker is
            // writing.
            Socket.OnMessage += (sender, e) =>
            {

                var socketMessage = JsonConvert.DeserializeObject<V6WebSocketMessage>(e.Data);
                // Only types containing "lottery" go on, which includes the three v2 broadcast
                // types and the lottery1_wsds, lottery3_wsds and lottery5_wsds types handled
                // further down.
                if (!socketMessage.message.type.Contains("lottery"))
                    return;

                // expects lists the types this message carries. periods holds each type's drawn
                // period, next_periods its next period and codeDoc its draw digits, all keyed by
                // the type's ToString name.
                List<string> expects = new List<string>();
                Dictionary<string, string> periods = new Dictionary<string, string>();
                Dictionary<string, string> next_periods = new Dictionary<string, string>();
                Dictionary<string, string> codeDoc = new Dictionary<string, string>();

                // In the TRX broadcast, the result field present picks the game family and each
                // lottery_logNNN present picks one interval's periods. One log can therefore feed
                // several types: lottery_log033 feeds both TRXHF3D and TRXPK10 when both result
                // fields are set.
                if (socketMessage.message.type.Equals("lottery_v2_broadcast"))
                {
                    // The 3D branches all use last_k3_num and differ only in which log is present:
                    // 033, 103, 303 and 503 give TRXHF3D, TRX1F3D, TRX3F3D and TRX5F3D.
                    if (socketMessage.message.last_k3_num != null)
                    {
                        if (socketMessage.message.lottery_log033 != null)
                        {
                            var type = ConfigurationStatus.LotteryType.TRXHF3D.ToString();
                            expects.Add(type);
                            // AddOrUpdate stores the next period in the shared map, while periods
                            // and next_periods keep this message's own copies for the worker.
                            AddOrUpdate(type, socketMessage.message.lottery_log033.next_periods);
                            periods[type] = socketMessage.message.lottery_log033.periods;
                            next_periods[type] = socketMessage.message.lottery_log033.next_periods;
                            // Commas are removed for 3D draws, so "1,2,3" becomes "123"; the PK10
                            // and 11X5 draws below keep their separators.
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.lottery_log103 != null)
                        {
                            var type = ConfigurationStatus.LotteryType.TRX1F3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.lottery_log103.next_periods);
                            periods[type] = socketMessage.message.lottery_log103.periods;
                            next_periods[type] = socketMessage.message.lottery_log103.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.lottery_log303 != null)
                        {
                            var type = ConfigurationStatus.LotteryType.TRX3F3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.lottery_log303.next_periods);
                            periods[type] = socketMessage.message.lottery_log303.periods;
                            next_periods[type] = socketMessage.message.lottery_log303.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.lottery_log503 != null)
                        {
                            var type = ConfigurationStatus.LotteryType.TRX5F3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.lottery_log503.next_periods);
                            periods[type] = socketMessage.message.lottery_log503.periods;
                            next_periods[type] = socketMessage.message.lottery_log503.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }
                    }

                    if (socketMessage.message.last_pk10_num != null)
                    {
                        if (socketMessage.message.lottery_log033 != null)
                        {
                            // TRXPK10
                            var type = ConfigurationStatus.LotteryType.TRXPK10.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.lottery_log033.next_periods);
                            periods[type] = socketMessage.message.lottery_log033.periods;
                            next_periods[type] = socketMessage.message.lottery_log033.next_periods;
                            // The PK10 draw is stored exactly as sent, commas included.
                            codeDoc[type] = socketMessage.message.last_pk10_num;
                        }
                    }

                    // The TRX 11X5 result uses lottery_log103, 303 and 503, but not
                    // lottery_log033.
                    if (socketMessage.message.last11_5_num != null)
                    {
                        if (socketMessage.message.lottery_log103 != null)
                        {
                            // TRX11X5
                            var type = ConfigurationStatus.LotteryType.TRX11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.lottery_log103.next_periods);
                            periods[type] = socketMessage.message.lottery_log103.periods;
                            next_periods[type] = socketMessage.message.lottery_log103.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }

                        if (socketMessage.message.lottery_log303 != null)
                        {
                            // 3FTRX11X5
                            var type = ConfigurationStatus.LotteryType.TRX3F11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.lottery_log303.next_periods);
                            periods[type] = socketMessage.message.lottery_log303.periods;
                            next_periods[type] = socketMessage.message.lottery_log303.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }

                        if (socketMessage.message.lottery_log503 != null)
                        {
                            // 5FTRX11X5
                            var type = ConfigurationStatus.LotteryType.TRX5F11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.lottery_log503.next_periods);
                            periods[type] = socketMessage.message.lottery_log503.periods;
                            next_periods[type] = socketMessage.message.lottery_log503.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }
                    }
                }

                // The ETH broadcast follows the same pattern with eth_lottery_log and
                // eth_lottery_log01, 03 and 05. eth_lottery_log01 alone can feed NEWETHLFFC,
                // ETHL1FC, ETHL11X5 and ETHLFF3D from one message, one for each result field
                // present.
                if (socketMessage.message.type.Equals("eth_lottery_v2_broadcast"))
                {
                    if (socketMessage.message.last10_6_num != null)
                    {
                        if (socketMessage.message.eth_lottery_log01 != null)
                        {
                            // 1 分快彩
                            var type = ConfigurationStatus.LotteryType.NEWETHLFFC.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log01.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log01.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log01.next_periods;
                            codeDoc[type] = socketMessage.message.last10_6_num.Replace(",", string.Empty);
                        }
                    }

                    // last5_num feeds four types, one per log present (eth_lottery_log, 01, 03,
                    // 05), with the commas stripped from the same digits in each case.
                    if (socketMessage.message.last5_num != null)
                    {
                        if (socketMessage.message.eth_lottery_log != null)
                        {
                            // 5 分快彩
                            var type = ConfigurationStatus.LotteryType.ETHLHFC.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log.next_periods;
                            codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.eth_lottery_log01 != null)
                        {
                            // 1分快彩
                            var type = ConfigurationStatus.LotteryType.ETHL1FC.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log01.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log01.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log01.next_periods;
                            codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.eth_lottery_log03 != null)
                        {
                            // 3分快彩
                            var type = ConfigurationStatus.LotteryType.ETHL3FC.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log03.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log03.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log03.next_periods;
                            codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.eth_lottery_log05 != null)
                        {
                            // 5分快彩
                            var type = ConfigurationStatus.LotteryType.ETHL5FC.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log05.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log05.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log05.next_periods;
                            codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                        }
                    }

                    // 11X5 keeps the draw as sent; logs 01, 03 and 05 give ETHL11X5, ETHL3F11X5
                    // and ETHL5F11X5.
                    if (socketMessage.message.last11_5_num != null)
                    {
                        if (socketMessage.message.eth_lottery_log01 != null)
                        {
                            // 1分快彩 last11_5_num
                            var type = ConfigurationStatus.LotteryType.ETHL11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log01.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log01.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log01.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }

                        if (socketMessage.message.eth_lottery_log03 != null)
                        {
                            // 3分快彩 last11_5_num
                            var type = ConfigurationStatus.LotteryType.ETHL3F11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log03.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log03.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log03.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }

                        if (socketMessage.message.eth_lottery_log05 != null)
                        {
                            // 5分快彩 last11_5_num
                            var type = ConfigurationStatus.LotteryType.ETHL5F11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log05.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log05.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log05.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }
                    }

                    // PK10 here uses only eth_lottery_log and eth_lottery_log05.
                    if (socketMessage.message.last_pk10_num != null)
                    {
                        if (socketMessage.message.eth_lottery_log != null)
                        {
                            // ETHLHFPK10
                            var type = ConfigurationStatus.LotteryType.ETHLHFPK10.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log.next_periods;
                            codeDoc[type] = socketMessage.message.last_pk10_num;
                        }

                        if (socketMessage.message.eth_lottery_log05 != null)
                        {
                            // V8ETHL5FPK10
                            var type = ConfigurationStatus.LotteryType.V8ETHL5FPK10.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log05.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log05.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log05.next_periods;
                            codeDoc[type] = socketMessage.message.last_pk10_num;
                        }
                    }

                    // 3D here uses eth_lottery_log01, 03 and 05, with the commas removed as in the
                    // TRX 3D branches.
                    if (socketMessage.message.last_k3_num != null)
                    {
                        if (socketMessage.message.eth_lottery_log01 != null)
                        {
                            // ETHLFF3D
                            var type = ConfigurationStatus.LotteryType.ETHLFF3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log01.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log01.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log01.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.eth_lottery_log03 != null)
                        {
                            // ETHL3F3D
                            var type = ConfigurationStatus.LotteryType.ETHL3F3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log03.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log03.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log03.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.eth_lottery_log05 != null)
                        {
                            // ETHL5F3D
                            var type = ConfigurationStatus.LotteryType.ETHL5F3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.eth_lottery_log05.next_periods);
                            periods[type] = socketMessage.message.eth_lottery_log05.periods;
                            next_periods[type] = socketMessage.message.eth_lottery_log05.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }
                    }

                }

                // The BSC broadcast repeats the pattern with bsc_lottery_log01, 03 and 05. The
                // type names differ in prefix, such as BAL1FC beside V8BAL3FC and V8BAL5FC.
                if (socketMessage.message.type.Equals("bsc_lottery_v2_broadcast"))
                {
                    if (socketMessage.message.last5_num != null)
                    {
                        if (socketMessage.message.bsc_lottery_log01 != null)
                        {
                            // 1 分快彩
                            var type = ConfigurationStatus.LotteryType.BAL1FC.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log01.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log01.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log01.next_periods;
                            codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.bsc_lottery_log03 != null)
                        {
                            // 3 分快彩
                            var type = ConfigurationStatus.LotteryType.V8BAL3FC.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log03.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log03.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log03.next_periods;
                            codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.bsc_lottery_log05 != null)
                        {
                            // 5 分快彩
                            var type = ConfigurationStatus.LotteryType.V8BAL5FC.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log05.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log05.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log05.next_periods;
                            codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                        }
                    }

                    // 11X5 keeps the draw as sent; logs 01, 03 and 05 give BA11X5, BAL3F11X5 and
                    // BAL5F11X5.
                    if (socketMessage.message.last11_5_num != null)
                    {
                        if (socketMessage.message.bsc_lottery_log01 != null)
                        {
                            // 1 分快彩
                            var type = ConfigurationStatus.LotteryType.BA11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log01.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log01.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log01.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }

                        if (socketMessage.message.bsc_lottery_log03 != null)
                        {
                            // 3 分快彩
                            var type = ConfigurationStatus.LotteryType.BAL3F11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log03.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log03.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log03.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }

                        if (socketMessage.message.bsc_lottery_log05 != null)
                        {
                            // 5 分快彩
                            var type = ConfigurationStatus.LotteryType.BAL5F11X5.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log05.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log05.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log05.next_periods;
                            codeDoc[type] = socketMessage.message.last11_5_num;
                        }
                    }

                    // PK10 here uses only bsc_lottery_log01 and bsc_lottery_log05.
                    if (socketMessage.message.last_pk10_num != null)
                    {
                        if (socketMessage.message.bsc_lottery_log01 != null)
                        {
                            // 1 分快彩 幸運飛艇
                            var type = ConfigurationStatus.LotteryType.BAPK10.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log01.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log01.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log01.next_periods;
                            codeDoc[type] = socketMessage.message.last_pk10_num;
                        }

                        if (socketMessage.message.bsc_lottery_log05 != null)
                        {
                            // 5 分快彩 五分赛车
                            var type = ConfigurationStatus.LotteryType.BA5FPK10.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log05.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log05.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log05.next_periods;
                            codeDoc[type] = socketMessage.message.last_pk10_num;
                        }
                    }

                    // 3D strips commas like the other 3D branches; logs 01, 03 and 05 give
                    // BAL1F3D, BAL3F3D and BAL5F3D.
                    if (socketMessage.message.last_k3_num != null)
                    {
                        if (socketMessage.message.bsc_lottery_log01 != null)
                        {
                            // BAL1F3D
                            var type = ConfigurationStatus.LotteryType.BAL1F3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log01.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log01.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log01.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.bsc_lottery_log03 != null)
                        {
                            // BAL3F3D
                            var type = ConfigurationStatus.LotteryType.BAL3F3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log03.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log03.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log03.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }

                        if (socketMessage.message.bsc_lottery_log05 != null)
                        {
                            // BAL5F3D
                            var type = ConfigurationStatus.LotteryType.BAL5F3D.ToString();
                            expects.Add(type);
                            AddOrUpdate(type, socketMessage.message.bsc_lottery_log05.next_periods);
                            periods[type] = socketMessage.message.bsc_lottery_log05.periods;
                            next_periods[type] = socketMessage.message.bsc_lottery_log05.next_periods;
                            codeDoc[type] = socketMessage.message.last_k3_num.Replace(",", string.Empty);
                        }
                    }
                }

                // A non-empty top-level next_periods is read here, with the switch mapping the
                // three wsds message types to a type name. This branch fills periods, next_periods
                // and expectDic but adds nothing to expects or codeDoc, so on its own it starts no
                // open-code worker.
                if (!string.IsNullOrEmpty(socketMessage.message.next_periods))
                {
                    string type = string.Empty;
                    switch (socketMessage.message.type)
                    {
                        case "lottery1_wsds":
                            type = ConfigurationStatus.LotteryType.V6HASHFFC.ToString();
                            break;
                        case "lottery3_wsds":
                            type = ConfigurationStatus.LotteryType.V6HASH3FC.ToString();
                            break;
                        case "lottery5_wsds":
                            type = ConfigurationStatus.LotteryType.V6HASH5FC.ToString();
                            break;
                        default:
                            break;
                    }
                    AddOrUpdate(type, socketMessage.message.next_periods);
                    periods[type] = socketMessage.message.periods;
                    next_periods[type] = socketMessage.message.next_periods;
                }

                // These checks run after the typed blocks above, whatever the message type. A
                // message with lottery_log033 therefore also records V6TRXHFC, which takes its
                // digits from last5_num rather than from the 3D, PK10 or 11X5 results.
                if (socketMessage.message.lottery_log05 != null)
                {
                    var type = ConfigurationStatus.LotteryType.V6HASHHFC.ToString();
                    expects.Add(type);
                    AddOrUpdate(type, socketMessage.message.lottery_log05.next_periods);
                    periods[type] = socketMessage.message.lottery_log05.periods;
                    next_periods[type] = socketMessage.message.lottery_log05.next_periods;
                    codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                }

                // lottery_log033, 103, 303 and 503 map here to V6TRXHFC, V6TRXFFC, V6TRX3FC and
                // V6TRX5FC, in addition to any TRX types set above from the same logs.
                if (socketMessage.message.lottery_log033 != null)
                {
                    var type = ConfigurationStatus.LotteryType.V6TRXHFC.ToString();
                    expects.Add(type);
                    AddOrUpdate(type, socketMessage.message.lottery_log033.next_periods);
                    periods[type] = socketMessage.message.lottery_log033.periods;
                    next_periods[type] = socketMessage.message.lottery_log033.next_periods;
                    codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                }

                if (socketMessage.message.lottery_log103 != null)
                {
                    var type = ConfigurationStatus.LotteryType.V6TRXFFC.ToString();
                    expects.Add(type);
                    AddOrUpdate(type, socketMessage.message.lottery_log103.next_periods);
                    periods[type] = socketMessage.message.lottery_log103.periods;
                    next_periods[type] = socketMessage.message.lottery_log103.next_periods;
                    codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                }

                if (socketMessage.message.lottery_log303 != null)
                {
                    var type = ConfigurationStatus.LotteryType.V6TRX3FC.ToString();
                    expects.Add(type);
                    AddOrUpdate(type, socketMessage.message.lottery_log303.next_periods);
                    periods[type] = socketMessage.message.lottery_log303.periods;
                    next_periods[type] = socketMessage.message.lottery_log303.next_periods;
                    codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                }

                if (socketMessage.message.lottery_log503 != null)
                {
                    var type = ConfigurationStatus.LotteryType.V6TRX5FC.ToString();
                    expects.Add(type);
                    AddOrUpdate(type, socketMessage.message.lottery_log503.next_periods);
                    periods[type] = socketMessage.message.lottery_log503.periods;
                    next_periods[type] = socketMessage.message.lottery_log503.next_periods;
                    codeDoc[type] = socketMessage.message.last5_num.Replace(",", string.Empty);
                }

                // Keys were built by calling ToString on the LotteryType values, and the
                // configured type is turned into a key the same way. When the message does not
                // carry that type, no result is handed over, though expectDic was still updated
                // and is saved below.
                if (expects.Contains(AppState.Config.Lottery.Type.ToString()))
                {
                    // The retry loop sleeps, so it runs on a background worker instead of the
                    // socket's message thread.
                    BackgroundWorker openCodeWorker = new BackgroundWorker();
                    openCodeWorker.DoWork += (object obj, DoWorkEventArgs args) =>
                    {
                        // The result is handed over only while RecentOpenDataList has no entry for the drawn
                        // period, so a repeated broadcast is not applied twice. While an entry
                        // exists, the check repeats every 500 ms, up to 100 times (about 50 s). An
                        // exception counts as an attempt but retries with no pause.
                        int count = 0;
                        int maxRetries = 100; // 最大重試次數
                        while (count < maxRetries)
                        {
                            try
                            {
                                // 寫開獎號碼
                                var drawnExpect = V6Helper.FormatExpect(periods[AppState.Config.Lottery.Type.ToString()]);

                                if (!AppState.RecentOpenDataList.Any(t => t.Expect.Equals(drawnExpect)))
                                {
                                    // The open-code line is the formatted drawn period, a tab,
                                    // then the draw digits: a period P with digits "123" gives
                                    // "P\t123".
                                    string openCodeLine = drawnExpect + "\t" + codeDoc[AppState.Config.Lottery.Type.ToString()];
                                    string expect = V6Helper.FormatExpect(next_periods[AppState.Config.Lottery.Type.ToString()]);
                                    // The next period is stored in both AppState.CurrentPT.Expect
                                    // and HelperUtils.NextExpect before the line is handed to the
                                    // feed.
                                    AppState.CurrentPT.Expect = expect;
                                    HelperUtils.NextExpect = AppState.CurrentPT.Expect;
                                    AppState.ThreadHolder.OpenDataFeed.SetOpenCode(openCodeLine);

                                    // break ends the worker after one hand-over, so each message
                                    // applies its result at most once.
                                    break;
                                }
                                count++;
                                System.Threading.Thread.Sleep(500);
                            }
                            catch (Exception)
                            {
                                // Only a fixed text is printed; the exception itself is discarded.
                                Console.WriteLine("expect 寫入失敗");
                                count++;
                            }
                        }

                    };
                    openCodeWorker.RunWorkerAsync();
                }

                // 創建一個新的線程來寫入檔案
                BackgroundWorker saveWorker = new BackgroundWorker();
                // Runs after every lottery message, whatever types it carried, so v6.txt is
                // rewritten with every type stored so far.
                saveWorker.DoWork += (object obj, DoWorkEventArgs args) =>
                {
                    int count = 0;
                    int maxRetries = 100; // 最大重試次數
                    // On a failed write it waits 500 ms and tries again, and it gives up quietly
                    // after 100 failures.
                    while (count < maxRetries)
                    {
                        // Holding _lock through serialization keeps AddOrUpdate from changing
                        // expectDic while it is being enumerated, which would make the
                        // serialization throw. It also keeps two save workers from writing the
                        // file at the same time.
                        try
                        {
                            // 寫入當前的狀態到文件
                            lock (_lock) HelperUtils.WriteFileText("v6.txt", JsonConvert.SerializeObject(expectDic));
                            break;  // 寫入成功，退出循環
                        }
                        catch (Exception)
                        {
                            count++;
                            System.Threading.Thread.Sleep(500);
                        }
                    }

                };
                // A save worker starts for each message, so several may wait on _lock at once;
                // they write in whatever order they acquire it.
                saveWorker.RunWorkerAsync();
            };

            // 當 WebSocket 出現錯誤時
            Socket.OnError += (sender, e) =>
            {

                // 嘗試重連
                for (int i = 0; i < maxRetries && (Socket == null || !Socket.IsAlive); i++)
                {
                    // Each pass calls Connect on whatever Socket holds and waits retryInterval
                    // after a failure, thrown or not, so 20 failed attempts take about 60 s. For
                    // that whole time the handler sleeps on the thread that raised the error.
                    try
                    {
                        // 重連前顯示提示
                        Console.WriteLine($"Attempting to connect, attempt {i + 1}/{maxRetries}...");

                        // 嘗試連接
                        Socket.Connect();

                        // 如果連接成功，輸出並跳出循環
                        if (Socket.IsAlive)
                        {
                            // Success breaks out before the wait, so no delay follows a good
                            // reconnect.
                            Console.WriteLine("WebSocket connected successfully.");
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // 如果重連失敗，輸出錯誤訊息
                        Console.WriteLine($"Connection attempt failed: {ex.Message}");
                    }

                    // 等待指定的時間後再重試
                    Thread.Sleep(retryInterval);
                }
            };
            // The handlers are attached before connecting, so the first broadcast and any connect
            // error already reach them.
            Socket.Connect();
        }


        /// <summary>
        /// Returns false before any Start call; otherwise it reports the socket's IsAlive.
        /// </summary>
        public static bool IsConnected()
        {
            if (Socket != null)
                return Socket.IsAlive;
            return false;
        }

    }
}
