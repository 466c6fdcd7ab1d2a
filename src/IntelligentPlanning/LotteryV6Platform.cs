/*
 * Drives one betting website through its JSON HTTP API: login and token refresh, balance lookup,
 * prize calculation, play-number formatting and bet submission. A successful WebLoginMain stores
 * the auth header in HttpHelper's static token fields, which the other requests rely on, and sets
 * ExpireTime and RefreshToken, which DoRefreshToken later uses to renew the token. GetPrize pulls
 * the lottery list, agent rate and game rules, caches results in PrizeStorage and fills the static
 * V6LotteryMapping and SoloDic. GetBetsLotteryID and BetsMain then read those two maps. BetsMain
 * turns plans into V6BetContent items with GetPlayMethodID, GetNumberString, GetRXWZString and
 * GetPrize, and posts them together in one request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Models.V6YL;
using Newtonsoft.Json;
using Utility;
using WebLog;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning
{
    /// <summary>
    /// Platform adapter built on PTBase that overrides its URL builders and its login, balance,
    /// prize and bet methods. Every field below is static, so all instances in the process share
    /// one token, one expiry time and one set of cached lottery and solo data.
    /// </summary>
    public class LotteryV6Platform : PTBase
    {
        /// <summary>
        /// Sent as auto_type in every bet request built by BetsMain; being virtual, a derived
        /// platform can send a different value without touching BetsMain.
        /// </summary>
        public virtual string AutoType => "v6";


        /// <summary>
        /// Keyed as "PTID_type_play", the same format as the prize cache key, with the rule's
        /// solo_bets as value. GetPrize writes it and BetsMain reads it; a missing key yields 0,
        /// which makes a bet non-solo.
        /// </summary>
        static Dictionary<string, int> SoloDic = new Dictionary<string, int>();
        /// <summary>
        /// Local time after which DoRefreshToken renews the token. Before the first login it holds
        /// default(DateTime), so an early DoRefreshToken call goes straight on to post a refresh
        /// request.
        /// </summary>
        static DateTime ExpireTime { get; set; }

        /// <summary>
        /// refresh_token from the latest successful login or refresh response; DoRefreshToken posts
        /// it to get a new token pair.
        /// </summary>
        static string RefreshToken { get; set; }

        /// <summary>
        /// Token lifetime in seconds, 3 * 60 * 60 = 10800, so three hours. It is a local constant;
        /// the expiry is never read from the server response.
        /// </summary>
        static int TokenExpireTime { get; set; } = 3 * 60 * 60;

        /// <summary>
        /// Translates a configured lottery name into the name the server's lottery list uses, e.g.
        /// "波场1分彩03开奖" to "波场一分彩". The getter builds a new dictionary on every access, so callers
        /// should read it once per lookup.
        /// </summary>
        static Dictionary<string, string> LotteryNameMapping
        {
            get
            {
                return new Dictionary<string, string>
                {
                    {"波场极速彩00区块", "哈希极速彩"},
                    {"波场1分彩00区块", "哈希一分彩"},
                    {"波场3分彩00区块", "哈希三分彩"},
                    {"波场5分彩00区块", "哈希五分彩"},
                    {"波场极速彩03开奖", "波场极速彩"},
                    {"波场1分彩03开奖", "波场一分彩"},
                    {"波场3分彩03开奖", "波场三分彩"},
                    {"波场5分彩03开奖", "波场五分彩"}
                };
            }
        }

        /// <summary>
        /// Server lottery name to game id, built from the /api/games/new_lott list the first time
        /// GetPrize runs. After that it stays as it is for the life of the process, because
        /// GetPrize only fills it while it is null.
        /// </summary>
        static Dictionary<string, string> V6LotteryMapping { get; set; }

        /// <summary>
        /// Login endpoint used by WebLoginMain for both the first post and the Google-code retry.
        /// </summary>
        public override string GetLoginLine()
        {
            return GetLine() + "/auth/login";
        }

        /// <summary>
        /// The member info endpoint is the same for every lottery type; pType plays no part in the
        /// URL.
        /// </summary>
        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/api/users/i/info";
        }

        /// <summary>
        /// All bets go to one endpoint whatever the lottery type, which is why BetsMain can take
        /// the line from only the first plan.
        /// </summary>
        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/api/web_bets/lott";
        }

        /// <summary>
        /// Builds the draw-history URL from a base log name chosen by the configured lottery name,
        /// plus a suffix chosen by type or open interval. Example: a name containing "以太" but
        /// neither special ethereum name, with V6HASH3FC, gives "eth_lottery_log3", so the URL ends
        /// "/api/eth_lottery_log3s?limit=30&amp;page=1".
        /// </summary>
        public override string GetIndexCode(LotteryType pType)
        {
            var indexCode = "lottery_log";
            // The two specific ethereum names are checked before the general "以太" test because
            // they also contain "以太"; swapping the order would send them to eth_lottery_log
            // instead of eth_block_log.
            if (AppState.Config.Lottery.Name.Contains("以太坊极速彩") || AppState.Config.Lottery.Name.Contains("以太极速赛车"))
            {
                indexCode = "eth_block_log";
            }
            else if (AppState.Config.Lottery.Name.Contains("以太"))
            {
                indexCode = "eth_lottery_log";
            }
            else if (AppState.Config.Lottery.Name.Contains("币安"))
            {
                indexCode = "bsc_lottery_log";
            }

            // An explicit V6 lottery type fixes the suffix regardless of name; only other types
            // fall to the default branch, which derives the suffix from the name and the draw
            // interval.
            switch (pType)
            {
                case ConfigurationStatus.LotteryType.V6HASHHFC:
                    indexCode += "05";
                    break;
                case ConfigurationStatus.LotteryType.V6HASHFFC:
                    // V6HASHFFC deliberately adds nothing, so it uses the bare base log name.
                    indexCode += "";
                    break;
                case ConfigurationStatus.LotteryType.V6HASH3FC:
                    indexCode += "3";
                    break;
                case ConfigurationStatus.LotteryType.V6HASH5FC:
                    indexCode += "5";
                    break;
                case ConfigurationStatus.LotteryType.V6TRXHFC:
                    indexCode += "033";
                    break;
                case ConfigurationStatus.LotteryType.V6TRXFFC:
                    indexCode += "103";
                    break;
                case ConfigurationStatus.LotteryType.V6TRX3FC:
                    indexCode += "303";
                    break;
                case ConfigurationStatus.LotteryType.V6TRX5FC:
                    indexCode += "503";
                    break;
                default:
                {
                    // OpenInterval is compared for exact equality, so only the listed values pick
                    // a suffix. Any other interval, say 2, leaves the base log name unchanged.
                    var openInterval = AppState.Config.Lottery.OpenInterval;
                    // The "波场" suffixes match those of the V6TRX types above, so a 1-minute "波场"
                    // lottery gets "103", just like V6TRXFFC.
                    if (AppState.Config.Lottery.Name.Contains("波场"))
                    {
                        if (openInterval == 0.5)
                        {
                            indexCode += "033";
                        }
                        else if (openInterval == 1)
                        {
                            indexCode += "103";
                        }
                        else if (openInterval == 3)
                        {
                            indexCode += "303";
                        }
                        else if (openInterval == 5)
                        {
                            indexCode += "503";
                        }
                    }
                    else if (AppState.Config.Lottery.Name.Contains("以太") ||
                             AppState.Config.Lottery.Name.Contains("币安"))
                    {
                        if (openInterval == 3)
                        {
                            indexCode += "3";
                        }
                        else if (openInterval == 5)
                        {
                            indexCode += "5";
                        }
                    }
                    break;
                }
            }

            // The code is pluralised with "s" and the request asks for the first page of 30
            // records.
            return GetLine() + $"/api/{indexCode}s?limit=30&page=1";
        }

        /// <summary>
        /// The keys are the string values AppStatus.BalanceType can hold. GetAccountsMem switches
        /// on them to pick a balance field, and BetsMain parses the same value into the bet's
        /// currency number.
        /// </summary>
        public override Dictionary<string, string> GetBalanceTypeDic()
        {
            return new Dictionary<string, string>
            {
                {"0", "USDT"},
                {"1", "TRX"},
                {"3", "CNY"}
            };
        }

        /// <summary>
        /// Logs in by first probing the site info endpoint to decide whether payloads are
        /// encrypted, then posting the credentials, and posting again with a Google code when the
        /// server asks for one. On success it stores the auth header, sets the expiry and refresh
        /// token, and starts the websocket. Any failure sets pHint and returns false rather than
        /// throwing.
        /// </summary>
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            try
            {
                var responseText = "";
                // The probe's errors are swallowed, so an unreachable or unparsable site info
                // response just leaves V6Helper.IsEncrypt as it was. The flag is only ever set to
                // true here, never reset to false.
                try
                {
                    var uri = new Uri(GetLine());
                    var siteInfoUrl = GetLine() + $"/api/sites/info/{uri.Host}";
                    var siteInfoStatus = HttpHelper.GetJsonResponse(ref responseText, siteInfoUrl, "GET", "",
                        GetLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                    var header = JsonConvert.DeserializeObject<V6CheckResult>(responseText);
                    // A non-empty x_data in the site info response is the only trigger for
                    // switching V6Helper into encrypted mode for later requests.
                    if (!string.IsNullOrEmpty(header.x_data))
                        V6Helper.IsEncrypt = true;
                }
                catch
                {
                }


                var input = new LoginRequest<string, string>(pID, pW);
                var referer = "";
                var url = GetLoginLine();
                // This status is replaced by the Google-code retry when one happens, so the status
                // check further down always judges the last request sent.
                var statusCode =
                    HttpHelper.GetJsonResponse(ref responseText, url, "POST", V6Helper.EncodeData(input.ToJson()),
                        referer, AppState.DefaultTimeout, "UTF-8", true, "", false);

                V6LoginResult result;
                try
                {
                    // A response that cannot be decoded ends the login at once; the hint is
                    // generic and the raw response is logged along with the username.
                    result = V6Helper.DecodeResult<V6LoginResult>(responseText);
                }
                catch
                {
                    pHint = "登录失败";
                    WebLogAgent.Warn("登录失败, " + input.username + " - " + responseText);
                    return false;
                }

                var googleCode = "";
                // Server code "40045" means a second factor is required. The user is asked for a
                // Google code and the login is reposted with google_code, username and password.
                if (result.code == "40045")
                {
                    googleCode = HelperUtils.ShowInput("请输入谷歌验证码", "", "", false, "");

                    var info = new V6LoginInput
                    {
                        google_code = googleCode,
                        username = pID,
                        password = pW
                    };
                    statusCode =
                        HttpHelper.GetJsonResponse(ref responseText, url, "POST", V6Helper.EncodeData(info.ToJson()),
                            referer, AppState.DefaultTimeout, "UTF-8", true, "", false);
                }

                // Decodes again because the retry overwrote responseText. Without a retry this
                // just decodes the same text a second time.
                try
                {
                    result = V6Helper.DecodeResult<V6LoginResult>(responseText);
                }
                catch
                {
                    pHint = "登录失败";
                    WebLogAgent.Warn("登录失败, " + input.username + " - " + responseText);
                    return false;
                }

                // A non-OK HTTP status shows the server's message when one was decoded, or the
                // generic hint otherwise.
                if (statusCode != HttpStatusCode.OK)
                {
                    var messageTag = "登录失败";
                    if (result != null)
                        messageTag = result.message;
                    pHint = messageTag;
                    return false;
                }

                // Even with HTTP 200, any non-empty code counts as failure, so success requires
                // the server to return an empty code.
                if (!string.IsNullOrEmpty(result.code))
                {
                    pHint = "登录失败 - " + result.message;
                    return false;
                }

                // The header value joins type and token with a space; token_type "Bearer" and
                // token "abc" give "Authorization: Bearer abc". The bare token is kept separately
                // in BetsToken.
                HttpHelper.BetsTokenKey = "Authorization";
                HttpHelper.BetsTokenValue = result.data.token_type + " " + result.data.token;
                HttpHelper.BetsToken = result.data.token;
                // The expiry counts from the local clock at login time, so DoRefreshToken renews
                // three hours after this point.
                ExpireTime = DateTime.Now.AddSeconds(TokenExpireTime);
                RefreshToken = result.data.refresh_token;
                // The websocket is started after every successful login and every token refresh,
                // against the same base line.
                WebSocketHelper.Start(GetLine());
                return true;
            }
            catch (Exception e)
            {
                // Any unexpected exception, including a null data object in the result, is
                // reported as a network error.
                pHint = "登录失败 - 网络异常";
                return false;
            }
        }

        /// <summary>
        /// Renews the token only once the local expiry has passed; earlier calls return at once.
        /// Every failure only writes a warning and leaves the old token, refresh token and expiry
        /// in place, so the next call after expiry tries again.
        /// </summary>
        public override void DoRefreshToken()
        {
            if (DateTime.Now < ExpireTime)
            {
                return;
            }

            var url = GetLine() + "/auth/refresh/token";
            var input = new V6RefreshToken()
            {
                refresh_token = RefreshToken
            };
            var referer = "";
            var responseText = "";
            var statusCode =
                HttpHelper.GetJsonResponse(ref responseText, url, "POST", V6Helper.EncodeData(input.ToJson()),
                    referer, AppState.DefaultTimeout, "UTF-8", true, "", false);

            // Starting from an empty result means a decode failure leaves data null, and the null
            // check below then stops the update.
            var result = new V6LoginResult();
            try
            {
                result = V6Helper.DecodeResult<V6LoginResult>(responseText);
            }
            catch
            {
                WebLogAgent.Warn("刷新登入失败");
            }

            // A non-OK status or missing data ends the refresh before success is checked, so a
            // failed decode never reaches the token assignments.
            if (statusCode != HttpStatusCode.OK || result?.data == null)
            {
                WebLogAgent.Warn("刷新登入失败");
                return;
            }
            // Even a decoded response with data is rejected when success is false, and the whole
            // result is logged as JSON.
            if (!result.success)
            {
                WebLogAgent.Warn("刷新登入失败 - " + JsonConvert.SerializeObject(result));
                return;
            }

            // The stored values are the same ones WebLoginMain sets, so a refresh fully replaces
            // the previous token and pushes the expiry three hours forward.
            HttpHelper.BetsTokenKey = "Authorization";
            HttpHelper.BetsTokenValue = result.data.token_type + " " + result.data.token;
            HttpHelper.BetsToken = result.data.token;
            ExpireTime = DateTime.Now.AddSeconds(TokenExpireTime);
            RefreshToken = result.data.refresh_token;
            WebSocketHelper.Start(GetLine());
        }

        /// <summary>
        /// Reads the member info and copies the balance for the currency chosen in
        /// AppStatus.BalanceType into AppState.AccountData.BankBalance. Every exception is
        /// swallowed, so a failed request leaves the previous balance untouched.
        /// </summary>
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string responseText = "";
                var text = GetAccountsMemLine(pType);
                var indexLine = GetIndexLine();
                // The index line is sent as the referer, as in the other GET requests of this
                // class.
                var statusCode = HttpHelper.GetJsonResponse(ref responseText, text, "GET", string.Empty, indexLine, AppState.DefaultTimeout, "UTF-8", true, "", false);
                var result = V6Helper.DecodeResult<V6MemberInfo>(responseText);
                // Stays 0 when BalanceType is none of "0", "1" or "3", and that 0 is still written
                // to BankBalance.
                decimal balance = default;
                switch (AppStatus.BalanceType)
                {
                    case "0":
                        balance = result.account.balance;
                        break;
                    case "1":
                        balance = result.account.balance_trx;
                        break;
                    case "3":
                        balance = result.account.balance_cny;
                        break;
                }

                // The decimal balance is narrowed to double for the account data.
                AppState.AccountData.BankBalance = (double)balance;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the prize for a play, served from PrizeStorage when cached. Otherwise it fetches
        /// the lottery list, the agent rate and the game rules, finds the rule whose id equals
        /// GetPlayMethodID's result, and scales a base prize by that rule's odds. It also records
        /// the rule's solo_bets in SoloDic. When no rule matches or any step throws, it falls back
        /// to base.GetPrize, and that result is not cached.
        /// </summary>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            try
            {
                // Same key format as SoloDic and BetsMain's soloKey, so prizes and solo limits are
                // tracked per account, lottery type and play.
                var key = $"{AppState.AccountData.PTID}_{pType}_{playName}";
                if (PrizeStorage.TryGetValue(key, out var prize))
                {
                    return prize;
                }

                string responseText = string.Empty;
                // Asks for up to 299 lotteries in one page; the whole list both fills
                // V6LotteryMapping and supplies the selected lottery's pump_rate.
                var url = GetLine() + "/api/games/new_lott?limit=299&page=1";
                var statusCode = HttpHelper.GetJsonResponse(ref responseText, url, "GET", string.Empty, GetIndexLine(),
                    AppState.DefaultTimeout, "UTF-8", true, "", false);

                var lotteryResult = V6Helper.DecodeResult<V6NewLottery>(responseText);

                // Filled only on the first call, so later calls with different lottery data do not
                // change the name-to-id map.
                if (V6LotteryMapping == null)
                    V6LotteryMapping = lotteryResult.data.ToDictionary(t => t.name, l => l.id);
                // Despite the variable's name this holds the game id, since it is compared with
                // t.id. If no entry matches, lottery is null and the formula below throws, which
                // ends in the fallback.
                var lotteryName = GetBetsLotteryID(pType);

                var lottery = lotteryResult.data.FirstOrDefault(t => t.id.Equals(lotteryName));

                url = GetLine() + "/api/agents/i/real/rate";
                statusCode = HttpHelper.GetJsonResponse(ref responseText, url, "GET", string.Empty, GetIndexLine(), AppState.DefaultTimeout,
                    "UTF-8", true, "", false);
                var rateResult = V6Helper.DecodeResult<V6RateResult>(responseText);
                // Base prize = 2000 * (0.98 - pump_rate) - (1960 - lott_odds). With pump_rate 0.02
                // and lott_odds 1950: 2000 * 0.96 = 1920, minus 10 gives 1910. The result is kept
                // as a string in Prize and parsed back for each rule below.
                Prize = ((2000m * (0.98m - lottery.pump_rate))  - (1960 - rateResult.data.lott_odds)).ToString();

                url = GetLine() + "/api/games/rules";
                statusCode = HttpHelper.GetJsonResponse(ref responseText, url, "GET", string.Empty, GetIndexLine(), AppState.DefaultTimeout,
                    "UTF-8", true, "", false);
                var roomResult = V6Helper.DecodeResult<V6Rules>(responseText);

                // An empty id, returned for plays GetPlayMethodID does not know, matches no rule,
                // so the loops finish and the method falls back to the base prize.
                var gameId = GetPlayMethodID(pType, playName);


                // Rooms and their teams are scanned in order, and the first rule with a matching
                // id decides the result and returns from the method.
                foreach (var l in roomResult.data)
                {
                    foreach (var t in l.team)
                    {
                        var rule = t.rule.FirstOrDefault(r => r.id.Equals(gameId));
                        if (rule != null)
                        {
                            // Inserts or overwrites, so the newest solo_bets value from the server
                            // always replaces an earlier one for this key.
                            if (!SoloDic.TryGetValue(key, out _))
                                SoloDic.Add(key, rule.solo_bets);
                            else
                                SoloDic[key] = rule.solo_bets;

                            // Multi-odds rules ("a|b") produce one prize per odds value joined
                            // with ":". Each is Prize * odds / 1000, so base 1910 with odds
                            // "1000|2000" gives 1910 and 3820.
                            if (rule.odds.Contains("|"))
                            {
                                var odds = rule.odds.Split('|');
                                var openPrizeArray = new List<string>();
                                foreach (var rOdds in odds)
                                {
                                    // With allow_extra_pump the rule's extra_pump_rate is also
                                    // taken off before the 2000 factor; with extra 0.01 the
                                    // example base becomes 2000 * 0.95 - 10 = 1890. It is
                                    // recomputed on every loop pass, but the value never changes
                                    // between passes.
                                    if (rule.allow_extra_pump)
                                    {
                                        Prize = (((2000m *
                                                  (0.98m - lottery.pump_rate -
                                                   rule.extra_pump_rate)) - (1960 - rateResult.data.lott_odds)))
                                            .ToString();
                                    }

                                    var v = (decimal.Parse(Prize) * (decimal.Parse(rOdds) / 1000));
                                    openPrizeArray.Add(v.ToString());
                                }

                                // GetMixPrize may reshape the joined list before it is cached, so
                                // the cache holds the reshaped form.
                                var prizeTemp = string.Join(":", openPrizeArray.ToArray());
                                prizeTemp = GetMixPrize(pType, playName, prizeTemp);
                                // Add throws on an existing key; the cache check at the top
                                // returns first in that case, and any throw would land in the
                                // catch and return the base prize.
                                PrizeStorage.Add(key, prizeTemp);
                                return prizeTemp;
                            }
                            else
                            {
                                // Single-odds rules divide by 2000 instead of 1000, so odds "2000"
                                // with base 1910 gives a prize of 1910.
                                if (rule.allow_extra_pump)
                                {
                                    Prize = (((2000m *
                                              (0.98m - lottery.pump_rate -
                                               rule.extra_pump_rate)) - (1960 - rateResult.data.lott_odds)))
                                        .ToString();
                                }

                                var newPrize = (decimal.Parse(Prize) * (decimal.Parse(rule.odds) / 2000));
                                PrizeStorage.Add(key, newPrize.ToString());
                                return newPrize.ToString();
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached after any exception, including a failed request, an unparsable response or a
            // missing lottery, and when no rule matches the play id.
            return base.GetPrize(pType, playName);
        }

        /// <summary>
        /// For SSC plays whose name contains "龙虎" but not "新", the first prize is repeated:
        /// "1910:3820" becomes "1910:1910:3820". Such a prize must hold at least two ":" parts;
        /// with fewer, the indexing throws and GetPrize falls back to the base prize. All other
        /// plays get the string back unchanged.
        /// </summary>
        private string GetMixPrize(LotteryType pType, string playName, string prize)
        {
            var s = string.Empty;
            if (AppState.Config.Lottery.Group == LotteryGroup.SSC && playName.Contains("龙虎") &&
                !playName.Contains("新"))
            {
                var array = prize.Split(':');
                return array[0] + ":" + array[0] + ":" + array[1];
            }

            return prize;
        }

        /// <summary>
        /// Turns position indexes 0 to 4 into position characters in list order; [0, 2, 4] gives
        /// "万百个". An index outside 0 to 4 throws KeyNotFoundException.
        /// </summary>
        public override string GetRXWZString(List<int> pRXWZ)
        {
            var mapping = new Dictionary<int, string>
            {
                {0, "万"},
                {1, "千"},
                {2, "百"},
                {3, "十"},
                {4, "个"}
            };
            return string.Join("", pRXWZ.Select(t => mapping[t]).ToArray());
        }

        /// <summary>
        /// The raw response text is returned as is; BetsMain decodes responses itself.
        /// </summary>
        public override string ParseBetResponse(string pResponseText)
        {
            return pResponseText;
        }

        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            // Wraps a single plan in a list so both overloads share one submission path.
            return BetsMain(new List<ConfigurationStatus.SCPlan>() { plan }, ref pHint);
        }

        /// <summary>
        /// Collects the bet items of every plan not flagged IsMNBets into one request and posts it.
        /// Returns true when the server message contains "下注成功", and also when nothing was left to
        /// bet. A 401 triggers a re-login and returns false. Other failures set pHint and return
        /// false; exceptions are caught, logged and turned into the hint.
        /// </summary>
        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            // Only an empty list returns here. A null list passes this check and throws at
            // planList[0], which ends in the catch with the exception message as the hint.
            if (planList != null && planList.Count == 0)
                return false;

            try
            {
                // The first plan's type only chooses the bets line, which is the same endpoint for
                // every type.
                var plan = planList[0];
                var betsLine = GetBetsLine(plan.Type);
                HttpStatusCode statusCode;
                var lotteryId = string.Empty;
                var betContents = new List<V6BetContent>();
                decimal betTotal = default;
                var numberCount = 0;
                foreach (var p in planList)
                {
                    if (!p.IsMNBets)
                    {
                        // Reassigned for each plan processed, so the posted game_id comes from the
                        // last non-IsMNBets plan. On the very first call V6LotteryMapping is still
                        // null here, because GetPrize runs later in the loop, so the id comes from
                        // the configuration mapping.
                        lotteryId = GetBetsLotteryID(p.Type);

                        var planNumbers = p.PTNumberListDic;
                        foreach (var key in planNumbers.Keys)
                        {
                            var dictionary = planNumbers[key];
                            foreach (var groupKey in dictionary.Keys)
                            {
                                if (!p.SkipBets(groupKey, true))
                                {
                                    var gameId = this.GetPlayMethodID(p.Type, p.Play);
                                    var numberList = p.GetPTNumberList(dictionary[groupKey]);
                                    var betCount =
                                        HelperUtils.GetBetsCodeCount(p.GetPTNumberList(dictionary[groupKey]), p.Play, p.RXWZ);
                                    // A multiple of 2, a bet count of 5 and a unit money of 2 give
                                    // a cost of 2 * 5 * 2 = 20, which is also added to betTotal.
                                    var times = (decimal)p.AutoTimes(groupKey, true);
                                    var unitMoney = GetUnitMoney(p.UnitType);
                                    var costMoney = times * betCount * unitMoney;
                                    var soloCount = 0;
                                    
                                    var soloKey = $"{AppState.AccountData.PTID}_{p.Type}_{p.Play}";
                                    // SoloDic is read before GetPrize runs for this item, so it
                                    // only holds a value when an earlier GetPrize call filled it
                                    // for the same key; otherwise soloCount stays 0.
                                    SoloDic.TryGetValue(soloKey, out soloCount);
                                    var isSolo = false;
                                    // Solo applies only when the server gave a positive limit and
                                    // the bet count is within it; with solo_bets 10, 8 bets is
                                    // solo and 12 is not.
                                    if (soloCount > 0)
                                    {
                                        if (betCount <= soloCount)
                                            isSolo = true;
                                    }

                                    var content = GetNumberString(numberList, p.Play);
                                    // SSC plays containing "任" get their position list in front of
                                    // the numbers, e.g. "万百个|" before the content. Plays
                                    // containing "直选复式" are left without this prefix.
                                    if (AppState.Config.Lottery.Group == LotteryGroup.SSC &&
                                        p.Play.Contains("任") && !p.Play.Contains("直选复式"))
                                    {
                                        content = GetRXWZString(p.RXWZ) + "|" + content;
                                    }
                                   

                                    var prizeStr = GetPrize(p.Type, p.Play);
                                   
                                    decimal prizeNumber = default;

                                    // For multi-prize plays the lowest prize becomes
                                    // min_single_bet_bonus; "1910:1910:3820" gives 1910.
                                    if (prizeStr.Contains(":"))
                                    {
                                        var array = prizeStr.Split(':');
                                        prizeNumber = array.Select(t => decimal.Parse(t)).Min();
                                    }
                                    else
                                    {
                                        prizeNumber = decimal.Parse(prizeStr);
                                    }
                                    
                                    var input = new V6BetContent
                                    {
                                        rule_id = gameId,
                                        bet_content = content,
                                        amount_unit = unitMoney,
                                        bets_nums = betCount,
                                        multiple = times.ToString(),
                                        bet_amount = costMoney,
                                        solo = isSolo,
                                        min_single_bet_bonus = prizeNumber
                                    };
                                    betTotal += costMoney;
                                    numberCount += betCount;
                                    betContents.Add(input);
                                }
                            }
                        }
                    }
                }

                // When every group was skipped or every plan was IsMNBets, nothing is posted and
                // success is reported.
                if (betContents.Count == 0)
                {
                    pHint = "投注成功";
                    return true;
                }

                var betInput = new V6BetInput
                {
                    auto_type = AutoType,
                    game_id = int.Parse(lotteryId),
                    currency = int.Parse(AppStatus.BalanceType),
                    bet_contents = betContents,
                    bet_multiple = new List<V6BetMultiple>()
                };
                var responseText = "";
                // Bets use the bets line as referer and the longer BetsTimeout instead of
                // DefaultTimeout.
                statusCode =
                    HttpHelper.GetJsonResponse(ref responseText, betsLine, "POST", V6Helper.EncodeData(betInput.ToJson()),
                        betsLine, AppState.BetsTimeout, "UTF-8", true, "", true);
                // A failed decode leaves result null; the status checks below allow for that, but
                // the success-message check needs a decoded result.
                V6BetResult result = null;
                try
                {
                    result = V6Helper.DecodeResult<V6BetResult>(responseText);
                }
                catch (Exception e)
                {
                }

                // On 401 a re-login is started and false is returned; the bet is not resent here,
                // so the caller must submit it again.
                if (statusCode == HttpStatusCode.Unauthorized)
                {
                    AgainLoginMain(AppState.Config.Lottery.Type, responseText, 10, false);
                    return false;
                }

                if (statusCode != HttpStatusCode.OK)
                {
                    var message = "";
                    if (result != null)
                        message = result.message;
                    pHint = message;
                    WebLogAgent.Error("投注报错: " + AppState.CurrentPT.Expect + " " + responseText);
                    return false;
                }

                // Success depends on the message text, not a code. If result is null at this
                // point, the null access ends in the catch.
                if (!result.message.Contains("下注成功"))
                {
                    pHint = result.message;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                ErrorLogger.LogError(e.ToString(), "");
                WebLogAgent.Error("投注报错: " + e.Message + " " + e.StackTrace);
                pHint = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Formats a number list into the bet_content string expected for the current lottery group
        /// and play. Groups or plays not covered below return an empty string.
        /// </summary>
        public override string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            var value = "";
            if (AppState.Config.Lottery.Group == LotteryGroup.SSC)
            {
                // SSC compound plays split each number into characters and join them again, which
                // gives back the same text. After the list is joined, every "*" is removed from
                // the result.
                if (HelperUtils.IsCompoundPlay(playName))
                {
                    var list = new List<string>();
                    for (var i = 0; i < pNumberList.Count; i++)
                    {
                        var number = pNumberList[i];
                        number = string.Join("", number.ToCharArray().Select(t => t.ToString()).ToArray());
                        list.Add(number);
                    }

                    value = HelperUtils.JoinList(list, ",");
                    value = value.Replace("*", "");
                }
                else if (playName.Contains("定位胆"))
                {
                    if (playName.Contains("万"))
                    {
                        value = string.Join("", pNumberList.ToArray()) + ",,,,";
                    }
                    else if (playName.Contains("千"))
                    {
                        value = "," + string.Join("", pNumberList.ToArray()) + ",,,";
                    }
                    else if (playName.Contains("百"))
                    {
                        value = ",," + string.Join("", pNumberList.ToArray()) + ",,";
                    }
                    else if (playName.Contains("十"))
                    {
                        value = ",,," + string.Join("", pNumberList.ToArray()) + ",";
                    }
                    else if (playName.Contains("个"))
                    {
                        value = ",,,," + string.Join("", pNumberList.ToArray());
                    }
                }
                else
                {
                    // Other SSC plays join the numbers with commas, unchanged.
                    value = string.Join(",", pNumberList.ToArray());
                }
            }
            else if (AppState.Config.Lottery.Group == LotteryGroup.GP11X5)
            {
                // 11X5 single plays drop spaces inside each number before joining; compound plays
                // join unchanged; any other 11X5 play leaves the value empty.
                if (HelperUtils.IsSinglePlay(playName))
                {
                    var c = pNumberList.Select(t => t.Replace(" ", ""));
                    value = string.Join(",", c.ToArray());
                }
                else if (HelperUtils.IsCompoundPlay(playName))
                {
                    value = string.Join(",", pNumberList.ToArray());
                }
            }
            else if (AppState.Config.Lottery.Group == LotteryGroup.GPPK10)
            {
                // All three PK10 branches do the same thing: spaces are removed and the numbers
                // joined with commas.
                if (HelperUtils.IsSinglePlay(playName))
                {
                    var c = pNumberList.Select(t => t.Replace(" ", ""));
                    value = string.Join(",", c.ToArray());
                }
                else if (HelperUtils.IsCompoundPlay(playName))
                {
                    var c = pNumberList.Select(t => t.Replace(" ", ""));
                    value = string.Join(",", c.ToArray());
                }
                else
                {
                    var c = pNumberList.Select(t => t.Replace(" ", ""));
                    value = string.Join(",", c.ToArray());
                }
            }
            else if (AppState.Config.Lottery.Group == LotteryGroup.GP3D)
            {
                value = string.Join(",", pNumberList.ToArray());
            }

            return value;
        }

        /// <summary>
        /// Maps a play name to the server's rule id for the current lottery group; unknown names
        /// give "". The id is sent as rule_id in BetsMain and matched against rule.id in GetPrize,
        /// so an unmapped play cannot be priced from the rules.
        /// </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            var text = "";
            if (AppState.Config.Lottery.Group == LotteryGroup.SSC)
            {
                switch (playName)
                {
                    case "前三直选复式":
                        text = "1";
                        break;
                    case "前三直选单式":
                        text = "2";
                        break;
                    case "前三组三复式":
                        text = "6";
                        break;
                    case "前三组六复式":
                        text = "7";
                        break;
                    case "前三组选包胆":
                        text = "9";
                        break;
                    case "前三混合组选":
                        text = "10";
                        break;
                    case "中三直选复式":
                        text = "14";
                        break;
                    case "中三直选单式":
                        text = "15";
                        break;
                    case "中三组三复式":
                        text = "19";
                        break;
                    case "中三组六复式":
                        text = "20";
                        break;
                    case "中三组选包胆":
                        text = "22";
                        break;
                    case "中三混合组选":
                        text = "23";
                        break;
                    case "后三直选复式":
                        text = "26";
                        break;
                    case "后三直选单式":
                        text = "27";
                        break;
                    case "后三组三复式":
                        text = "31";
                        break;
                    case "后三组六复式":
                        text = "32";
                        break;
                    case "后三组选包胆":
                        text = "34";
                        break;
                    case "后三混合组选":
                        text = "35";
                        break;
                    case "前二直选复式":
                        text = "38";
                        break;
                    case "前二直选单式":
                        text = "39";
                        break;
                    case "前二组选复式":
                        text = "42";
                        break;
                    case "前二组选单式":
                        text = "43";
                        break;
                    case "前二组选包胆":
                        text = "45";
                        break;
                    case "后二直选复式":
                        text = "46";
                        break;
                    case "后二直选单式":
                        text = "47";
                        break;
                    case "后二组选复式":
                        text = "50";
                        break;
                    case "后二组选单式":
                        text = "51";
                        break;
                    case "后二组选包胆":
                        text = "53";
                        break;
                    case "不定位前三一码":
                        text = "113";
                        break;
                    case "不定位前三二码":
                        text = "114";
                        break;
                    case "不定位中三一码":
                        text = "115";
                        break;
                    case "不定位中三二码":
                        text = "116";
                        break;
                    case "不定位后三一码":
                        text = "117";
                        break;
                    case "不定位后三二码":
                        text = "118";
                        break;
                    case "后四直选单式":
                        text = "128";
                        break;
                    case "后四直选复式":
                        text = "127";
                        break;
                    case "后四组选24":
                        text = "130";
                        break;
                    case "后四组选12":
                        text = "131";
                        break;
                    case "后四组选6":
                        text = "132";
                        break;
                    case "后四组选4":
                        text = "133";
                        break;
                    case "五星直选单式":
                        text = "154";
                        break;
                    case "五星直选复式":
                        text = "153";
                        break;
                    case "五星组选120":
                        text = "156";
                        break;
                    case "不定位前四一码":
                        text = "146";
                        break;
                    case "不定位前四二码":
                        text = "147";
                        break;
                    case "不定位后四一码":
                        text = "148";
                        break;
                    case "不定位后四二码":
                        text = "149";
                        break;
                    case "不定位五星一码":
                        text = "150";
                        break;
                    case "不定位五星二码":
                        text = "151";
                        break;
                    case "不定位五星三码":
                        text = "152";
                        break;
                    case "龙虎万千":
                        text = "54";
                        break;
                    case "龙虎万百":
                        text = "55";
                        break;
                    case "龙虎万十":
                        text = "56";
                        break;
                    case "龙虎万个":
                        text = "57";
                        break;
                    case "龙虎千百":
                        text = "58";
                        break;
                    case "龙虎千十":
                        text = "59";
                        break;
                    case "龙虎千个":
                        text = "60";
                        break;
                    case "龙虎百十":
                        text = "61";
                        break;
                    case "龙虎百个":
                        text = "62";
                        break;
                    case "龙虎十个":
                        text = "63";
                        break;
                    case "新龙虎万千":
                        text = "64";
                        break;
                    case "新龙虎万百":
                        text = "65";
                        break;
                    case "新龙虎万十":
                        text = "66";
                        break;
                    case "新龙虎万个":
                        text = "67";
                        break;
                    case "新龙虎千百":
                        text = "68";
                        break;
                    case "新龙虎千十":
                        text = "69";
                        break;
                    case "新龙虎千个":
                        text = "70";
                        break;
                    case "新龙虎百十":
                        text = "71";
                        break;
                    case "新龙虎百个":
                        text = "72";
                        break;
                    case "新龙虎十个":
                        text = "73";
                        break;
                    case "任二直选复式":
                        text = "74";
                        break;
                    case "任二直选单式":
                        text = "75";
                        break;
                    case "任二直选和值":
                        text = "76";
                        break;
                    case "任二组选复式":
                        text = "77";
                        break;
                    case "任二组选单式":
                        text = "78";
                        break;
                    case "任二组选和值":
                        text = "79";
                        break;
                    case "任三直选复式":
                        text = "80";
                        break;
                    case "任三直选单式":
                        text = "81";
                        break;
                    case "任三直选和值":
                        text = "82";
                        break;
                    case "任三组三复式":
                        text = "83";
                        break;
                    case "任三组三单式":
                        text = "84";
                        break;
                    case "任三组六复式":
                        text = "85";
                        break;
                    case "任三组六单式":
                        text = "86";
                        break;
                    case "任三混合组选":
                        text = "87";
                        break;
                    case "任三组选和值":
                        text = "88";
                        break;
                    case "任四直选单式":
                        text = "142";
                        break;
                    case "任四直选复式":
                        text = "141";
                        break;
                    case "趣味一帆风顺":
                        text = "162";
                        break;
                    case "趣味好事成双":
                        text = "163";
                        break;
                    case "任四组选6":
                        text = "145";
                        break;
                    case "任四组选12":
                        text = "144";
                        break;
                    case "任四组选24":
                        text = "143";
                        break;
                    case "五星组选60":
                        text = "157";
                        break;
                }

                // Checked after the switch, so for SSC every play name containing "定位胆" maps to
                // "13" whatever the switch set.
                if (playName.Contains("定位胆"))
                {
                    text = "13";
                }
            }
            else if (AppState.Config.Lottery.Group == LotteryGroup.GP11X5)
            {
                switch (playName)
                {
                    // 11X5 matches only the exact name "定位胆定位胆"; there is no Contains override
                    // here, unlike SSC and PK10.
                    case "定位胆定位胆":
                        text = "174";
                        break;
                    case "前三直选单式":
                        text = "167";
                        break;
                    case "前二直选单式":
                        text = "171";
                        break;
                    case "任选复式一中一":
                        text = "176";
                        break;
                    case "任选复式二中二":
                        text = "177";
                        break;
                    case "任选复式三中三":
                        text = "178";
                        break;
                    case "任选复式四中四":
                        text = "179";
                        break;
                    case "任选复式五中五":
                        text = "180";
                        break;
                    case "任选单式一中一":
                        text = "184";
                        break;
                    case "任选单式二中二":
                        text = "185";
                        break;
                    case "任选单式三中三":
                        text = "186";
                        break;
                    case "任选单式四中四":
                        text = "187";
                        break;
                    case "任选单式五中五":
                        text = "188";
                        break;
                }
            }
            else if (AppState.Config.Lottery.Group == LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    case "猜前三单式":
                        text = "196";
                        break;
                    case "猜前三复式":
                        text = "195";
                        break;
                    case "猜前二单式":
                        text = "194";
                        break;
                    case "猜前二复式":
                        text = "193";
                        break;
                    case "猜前四单式":
                        text = "198";
                        break;
                    case "猜前四复式":
                        text = "197";
                        break;
                    case "猜前五单式":
                        text = "200";
                        break;
                    case "猜前五复式":
                        text = "199";
                        break;
                }

                // For PK10 every name containing "定位胆" maps to "201", overriding the switch
                // result.
                if (playName.Contains("定位胆"))
                {
                    text = "201";
                }
            }
            else if (AppState.Config.Lottery.Group == LotteryGroup.GP3D)
            {
                // GP3D names are matched exactly; each listed name already contains its sub-play.
                switch (playName)
                {
                    case "和值和值":
                        text = "224";
                        break;
                    case "三同号单选三同号单选":
                        text = "228";
                        break;
                    case "三不同号标准":
                        text = "229";
                        break;
                    case "二同号复选二同号复选":
                        text = "226";
                        break;
                    case "二不同号标准":
                        text = "227";
                        break;
                    case "单号复选单号复选":
                        text = "232";
                        break;
                }
            }

            return text;
        }

        /// <summary>
        /// Resolves the game id in three steps. A name found in LotteryNameMapping is translated
        /// and looked up in V6LotteryMapping; an untranslated name is looked up there directly.
        /// Otherwise it falls back to the account's LotteryPlatformMapping keyed by
        /// pType.ToString(). Example: "波场1分彩03开奖" becomes "波场一分彩", whose id comes from the server
        /// list.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            var lotteryName = AppState.Config.Lottery.Name;

            if (!LotteryNameMapping.TryGetValue(lotteryName, out var s))
            {
                if (V6LotteryMapping != null && V6LotteryMapping.TryGetValue(lotteryName, out var id))
                    return id;
            }
            else if (V6LotteryMapping != null && V6LotteryMapping.TryGetValue(s, out var mappedId))
                return mappedId;

            // Used when V6LotteryMapping is still null or lacks the name. If this mapping has no
            // entry either, TryGetValue leaves text null and null is returned.
            AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out var text);
            return text;
        }
    }
}
