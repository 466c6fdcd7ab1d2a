/*
 * Acts as the client for one lottery site's REST API: it builds endpoint URLs from GetLine(), logs
 * in, reads the wallet balance, works out prize values and places bets. WebLoginMain first checks
 * whether the account needs a Google TOTP code, then posts the credentials and copies the session
 * cookie for the site's host into HttpHelper.BetsTokenKey and BetsTokenValue. GetPrize combines
 * the platform's maximum bonus, the user's first commission and the per-play award fractions, and
 * caches each result in PrizeStorage. BetsMain turns plans into bet items through GetPlayMethodID,
 * GetNumberString and GetRXWZString, then posts them all in one request for the first plan's
 * issue. For the UpDown group, prize lookup and betting go to Games.CgHelper instead, and a
 * lottery name containing 涨跌 adds a CgHelper login step after the main login.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
    /// <summary>
    /// Every URL here is built from GetLine(), and most requests send GetLoginLine() or GetLine()
    /// as the referer. Prize is set by WebLoginMain and, for UpDown, by GetPrize, and UpDown
    /// betting reads it back.
    /// </summary>
    public class LotteryBettingPlatform : PTBase
    {
        /// <summary>
        /// Sent as the password field of every bet request. It holds whatever was last typed into
        /// the prompt that BetsMain shows when the server answers with code 888.007.422, and it is
        /// null until that first happens.
        /// </summary>
        public string BetPassword { get; set; }
        /// <summary>
        /// Login endpoint. It is also the referer for the OTP check, the login POST and the three
        /// lookups in GetPrize.
        /// </summary>
        public override string GetLoginLine()
        {
            return GetLine() + "/api/v1/login";
        }
        public override string GetIndexLine()
        {
            return GetLine() + "/";
        }
        /// <summary>
        /// Drawings endpoint for one lottery. If the type has no mapping, GetBetsLotteryID gives
        /// null or empty and string.Format leaves the id after "id=" blank.
        /// </summary>
        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            return string.Format("{0}/api/v1/lotteries/id={1}/drawings", GetLine(), GetBetsLotteryID(pType));
        }
        /// <summary>
        /// Same wallet URL for every lottery type; the type argument has no effect on it.
        /// </summary>
        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/api/v1/wallets";
        }
        /// <summary>
        /// The "#" in the path is a placeholder that BetsMain replaces with the plan's
        /// CurrentExpect issue number before posting.
        /// </summary>
        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/api/v1/lotteries/id=" + GetBetsLotteryID(pType) + "/drawings/issue=#/bettings";
        }
        /// <summary>
        /// The server response is passed back unchanged.
        /// </summary>
        public override string GetReturn(string pResponseText)
        {
            return pResponseText;
        }
        /// <summary>
        /// Reads the wallet list and stores the balance of the wallet whose code is "100" in
        /// AppState.AccountData.BankBalance. The pInfo argument is not read.
        /// </summary>
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                // 账户信息
                string accountsMemLine = GetAccountsMemLine(pType);
                var refer = GetIndexLine();
                string pResponseText = "";

                // The index URL is the referer. The response JSON is expected to be an array of
                // wallets.
                HttpHelper.GetJsonResponse(ref pResponseText, accountsMemLine, "GET", string.Empty, refer, AppState.DefaultTimeout, "UTF-8", true, "", false);
                List<TalledexWallet> walletList = JsonConvert.DeserializeObject<List<TalledexWallet>>(pResponseText);
                // If no wallet has code "100", FirstOrDefault gives null and reading balance
                // throws. The catch below then only writes to the console, so the balance keeps
                // its old value.
                AppState.AccountData.BankBalance = walletList.FirstOrDefault(t => t.code.Equals("100")).balance;
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("GetAccountsMem ex: {0}", ex));
            }
        }

        /// <summary>
        /// For UpDown, the prize comes from CgHelper and is returned at once, without caching. For
        /// every other group the result is a string: one decimal, or two or three decimals joined
        /// by ":" for plays with several awards. It is cached per PTID, lottery type and play name.
        /// On a cache miss the method makes three GETs: the platform bonus, the user's commissions,
        /// and the lottery's plays with their awards.
        /// </summary>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            // Every award value below is divided by this 1000. The local named denominator halves
            // the result for group-choice and dragon-tiger plays; it is not the same as an award's
            // denominator field.
            int rebate = 1000;
            int denominator = 2;
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // Prize is also read by BetsMain, which passes it to CgHelper.Bet for UpDown
                // lotteries.
                Prize = Games.CgHelper.GetCgPrize(GetBetsLotteryID(pType));
                return Prize;
            }
            // The key includes PTID, so two accounts or platforms never share a cached prize for
            // the same play.
            var cacheKey = string.Format("{0}_{1}_{2}", AppState.AccountData.PTID, pType, playName);
            var result = string.Empty;
            try
            {
                // This object only holds the gameId used to find the play in the odds list; it is
                // never sent.
                var param = new
                {
                    gameId = GetPlayMethodID(pType, playName)
                };

                // An empty cached string does not count as a hit, so a failed earlier calculation
                // is done again on the next call.
                if (PrizeStorage.TryGetValue(cacheKey, out string content) && !string.IsNullOrEmpty(content))
                {
                    return content;
                }
                // 获取最大奖金数(整数)
                content = string.Empty;
                var requestUrl = GetLine() + "/api/v1/platform";
                HttpHelper.GetJsonResponse(ref content, requestUrl, "GET", string.Empty, GetLoginLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                var platformInfo = JsonConvert.DeserializeObject<PlatformResponse>(content);
                // Because of the ?. chain, max is nullable. A missing bonus makes every sum below
                // null, and calling ToString on a null decimal gives an empty string, so result
                // stays empty.
                var max = platformInfo?.bonus?.max;
                content = string.Empty;
                var requestLoginUrl = GetLine() + "/api/v1/users/id=me";
                HttpHelper.GetJsonResponse(ref content, requestLoginUrl, "GET", string.Empty, GetLoginLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                var loginInfo = JsonConvert.DeserializeObject<FdUser>(content);
                // Only the first commission is used. decimal.Parse throws on a null or non-numeric
                // value; the catch logs it, and an empty result is then cached.
                decimal loginCommission = decimal.Parse(loginInfo?.commissions?.FirstOrDefault()?.value);
                //赔率
                content = string.Empty;
                string lotteryId = GetBetsLotteryID(pType);
                HttpHelper.GetJsonResponse(ref content, GetLine() + $"/api/v1/lotteries/id={lotteryId}/plays", "GET", string.Empty, GetLoginLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                var oddsRes = JsonConvert.DeserializeObject<List<TalledexOdds>>(content);
                // The play is found by comparing its id string with gameId. An unknown play name
                // gives an empty gameId, no match and a null currentGame, so the award lookups
                // throw and the catch leaves result empty.
                var currentGame = oddsRes.FirstOrDefault(t => t.id.Equals(param.gameId));

                // PK6 大小单双 takes its value from the "大" award alone and is not halved.
                if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6 && playName.Contains("大小单双"))
                {
                    if (currentGame.awards.TryGetValue("大", out var award))
                    {
                        // Formula used by every branch: (max + commission + deltaBonus) / 1000 *
                        // award.denominator / award.numerator. For example, max 1900, commission
                        // 50, deltaBonus 0, denominator 1 and numerator 1 give 1950 / 1000 = 1.95.
                        var winInfoPrize = ((max + loginCommission) + decimal.Parse(award.deltaBonus)) / rebate * decimal.Parse(award.denominator) / decimal.Parse(award.numerator);
                        result = winInfoPrize.ToString();
                    }
                }
                else if (playName.Contains("混合组选") || playName.Contains("三组选包胆"))
                {
                    // 混合组选 and the 三组选包胆 plays get two values, the 组三 prize and the 组六 prize, each
                    // halved and written with four decimals.
                    var zu3Prize = "";
                    var zu6Prize = "";
                    if (currentGame.awards.TryGetValue("组三", out var zu3Award))
                    {
                        // Halved: with max 1900, commission 0, deltaBonus 0 and a 1/1 award, this
                        // gives 1.9 / 2 = 0.95, written as "0.9500".
                        var winInfoPrize = ((max + loginCommission) + decimal.Parse(zu3Award.deltaBonus)) / rebate * decimal.Parse(zu3Award.denominator) / decimal.Parse(zu3Award.numerator) / denominator;
                        zu3Prize = winInfoPrize?.ToString("F4");
                    }
                    if (currentGame.awards.TryGetValue("组六", out var zu6Award))
                    {
                        var winInfoPrize = ((max + loginCommission) + decimal.Parse(zu6Award.deltaBonus)) / rebate * decimal.Parse(zu6Award.denominator) / decimal.Parse(zu6Award.numerator) / denominator;
                        zu6Prize = winInfoPrize?.ToString("F4");
                    }
                    // A "zu3:zu6" pair is returned only when both awards exist; otherwise result
                    // keeps whatever was set before.
                    if (!string.IsNullOrEmpty(zu3Prize) && !string.IsNullOrEmpty(zu6Prize))
                        result = zu3Prize + ":" + zu6Prize;
                }
                //龙虎
                if (playName.Contains("龙虎"))
                    if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
                    {
                        // PK6 dragon-tiger uses only the "龙" award, halved, and returns one value.
                        if (currentGame.awards.TryGetValue("龙", out var award))
                        {
                            var winInfoPrize = ((max + loginCommission) + decimal.Parse(award.deltaBonus)) / rebate * decimal.Parse(award.denominator) / decimal.Parse(award.numerator) / denominator;
                            result = winInfoPrize.ToString();
                        }
                    }
                    else
                    {
                        // In other groups, dragon-tiger returns "龙:虎:和" in that order, each
                        // halved. The triple is set only when all three awards were found.
                        var huPrize = "";
                        var longPrize = "";
                        var hePrize = "";
                        if (currentGame.awards.TryGetValue("龙", out var longAward))
                        {
                            var winInfoPrize = ((max + loginCommission) + decimal.Parse(longAward.deltaBonus)) / rebate * decimal.Parse(longAward.denominator) / decimal.Parse(longAward.numerator) / denominator;
                            longPrize = winInfoPrize.ToString();
                        }
                        if (currentGame.awards.TryGetValue("虎", out var huAward))
                        {
                            var winInfoPrize = ((max + loginCommission) + decimal.Parse(huAward.deltaBonus)) / rebate * decimal.Parse(huAward.denominator) / decimal.Parse(huAward.numerator) / denominator;
                            huPrize = winInfoPrize.ToString();
                        }
                        if (currentGame.awards.TryGetValue("和", out var heAward))
                        {
                            var winInfoPrize = ((max + loginCommission) + decimal.Parse(heAward.deltaBonus)) / rebate * decimal.Parse(heAward.denominator) / decimal.Parse(heAward.numerator) / denominator;
                            hePrize = winInfoPrize.ToString();
                        }
                        if (!string.IsNullOrEmpty(huPrize) && !string.IsNullOrEmpty(longPrize) && !string.IsNullOrEmpty(hePrize)) result = longPrize + ":" + huPrize + ":" + hePrize;
                    }
                else if (playName.Contains("三组选和值"))
                {
                    // By C# dangling-else binding, this branch and the two after it belong to the
                    // else of the 龙虎 check. They are therefore tested for every non-dragon-tiger
                    // play, including plays the first chain above has already handled.
                    var zu3Prize = "";
                    var zu6Prize = "";
                    // The match is on a key containing 组三, not an exact key. When no key matches,
                    // FirstOrDefault returns a default pair whose Value is null, and the null
                    // check skips this part.
                    var zu3Award = currentGame.awards.Where(t => t.Key.Contains("组三"))?.FirstOrDefault().Value;
                    if (zu3Award != null)
                    {
                        var winInfoPrize = ((max + loginCommission) + decimal.Parse(zu3Award.deltaBonus)) / rebate * decimal.Parse(zu3Award.denominator) / decimal.Parse(zu3Award.numerator) / denominator;
                        zu3Prize = winInfoPrize?.ToString("F4");
                    }
                    var zu6Award = currentGame.awards.Where(t => t.Key.Contains("组六"))?.FirstOrDefault().Value;
                    if (zu6Award != null)
                    {
                        var winInfoPrize = ((max + loginCommission) + decimal.Parse(zu6Award.deltaBonus)) / rebate * decimal.Parse(zu6Award.denominator) / decimal.Parse(zu6Award.numerator) / denominator;
                        zu6Prize = winInfoPrize?.ToString("F4");
                    }
                    if (!string.IsNullOrEmpty(zu3Prize) && !string.IsNullOrEmpty(zu6Prize))
                        result = zu3Prize + ":" + zu6Prize;
                }
                else if (playName.Contains("组选和值") || playName.Contains("直选和值"))
                {
                    // Sum plays take the first award in the dictionary, whatever its key, without
                    // halving.
                    var award = currentGame.awards.FirstOrDefault().Value;
                    if (award != null)
                    {
                        var winInfoPrize = ((max + loginCommission) + decimal.Parse(award.deltaBonus)) / rebate * decimal.Parse(award.denominator) / decimal.Parse(award.numerator);
                        result = winInfoPrize?.ToString();
                    }
                }
                else
                {
                    // This last else is reached by every play that is not dragon-tiger and not a
                    // sum play, including PK6 大小单双 and 混合组选. Whenever a "中奖" award exists, it
                    // replaces the result set by those branches.
                    if (currentGame.awards.TryGetValue("中奖", out var award))
                    {
                        var winInfoPrize = ((max + loginCommission) + decimal.Parse(award.deltaBonus)) / rebate * decimal.Parse(award.denominator) / decimal.Parse(award.numerator);
                        var winInfoPrizeFinal = winInfoPrize.ToString();
                        if (!string.IsNullOrEmpty(winInfoPrizeFinal))
                            result = winInfoPrizeFinal;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the three requests or the parsing is only logged, and the empty
                // result is still cached below.
                ErrorLogger.LogError(ex.ToString(), "");
            }
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown) return string.Empty;
            // An empty result is cached too, but the cache check above ignores empty values.
            PrizeStorage.Add(cacheKey, result);
            return result;
        }
        //运行登录
        private string DoLogin(string account, string password, string otp = "")
        {
            // The JSON body always has userName and loginPassword. securityCode is added only when
            // an OTP was entered, so accounts without TOTP never send that field.
            string postData;
            if (string.IsNullOrEmpty(otp))
            {
                postData = JsonConvert.SerializeObject(new { userName = account, loginPassword = password });
            }
            else
            {
                postData = JsonConvert.SerializeObject(new { userName = account, loginPassword = password, securityCode = otp });
            }
            var responseContent = string.Empty;
            // POSTs to the login URL with the same URL as referer and returns the raw response
            // text for WebLoginMain to inspect.
            HttpHelper.GetJsonResponse(ref responseContent, GetLoginLine(), "POST", postData, GetLoginLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
            return responseContent;
        }
        //登录
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            // Returns true only after a login response with a session marker and, for 涨跌
            // lotteries, a successful CG landing login. On failure pHint gets the server's message
            // or a fixed text, and it can stay unchanged.
            var responseText = string.Empty;

            //检查账号是否需要otp认证
            string otpStatusUrl = GetLine() + "/api/v1/guests/username=" + pID;

            // The guests lookup runs before login to learn whether the username has TOTP enabled.
            HttpHelper.GetJsonResponse(ref responseText, otpStatusUrl, "GET", null, GetLoginLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
            string code = string.Empty;
            // If this response can't be parsed, the exception is ignored and login goes ahead
            // without a code.
            try
            {
                var loginStatus = JsonConvert.DeserializeObject<TalledexLoginStatus>(responseText);
                if (loginStatus.isEnableLoginGoogleTOTPValidation)
                {
                    string title = "请输入谷歌验证码";
                    code = HelperUtils.ShowInput(title, "", "", false, "");
                }
            }
            catch { }
            // Login is attempted even when the user leaves the TOTP prompt empty; DoLogin then
            // sends no securityCode.
            responseText = DoLogin(pID, pW, code);
            // These two error types are treated as a definite failure; the message field becomes
            // the hint when it can be parsed.
            if (responseText.Contains("AuthenticationError") || responseText.Contains("RequestValidationError"))
            {
                try
                {
                    var loginError = JsonConvert.DeserializeObject<LoginError>(responseText);
                    pHint = loginError.message;
                }
                catch { }
                return false;
            }
            //你已成功登录
            if (responseText.Contains("loginAt") || responseText.Contains("loginPassword"))
            {
                // Success is recognised by the substrings "loginAt" or "loginPassword" in the raw
                // text. The cookie whose Domain equals the host of GetLine() is then used as the
                // bet token.
                var cookies = HttpHelper.GetAllCookies(HttpHelper.CookieContainers);
                var cookie = cookies.FirstOrDefault(t => t.Domain.Equals(new Uri(GetLine()).Host));
                HttpHelper.BetsTokenKey = "cookie";
                HttpHelper.BetsTokenValue = cookie.Name + "=" + cookie.Value;
                try
                {
                    // The login response is parsed before responseText is reused for the platform
                    // request; doing it the other way round would lose the commission data.
                    var loginResult = JsonConvert.DeserializeObject<TalledexLoginResult>(responseText);
                    HttpHelper.GetJsonResponse(ref responseText, GetLine() + "/api/v1/platform", "GET", "", GetLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                    var platformBonus = JsonConvert.DeserializeObject<TalledexBonus>(responseText);
                    // Prize here is the bonus max plus the first commission parsed as an int. Any
                    // failure, including a commission with a fraction, is swallowed and Prize
                    // keeps its earlier value.
                    Prize = (platformBonus.bonus.max + int.Parse(loginResult.commissions.FirstOrDefault().value)).ToString();
                }
                catch { }

                // Lotteries named with 涨跌 also need a third-platform landing URL, which
                // CgHelper.DoCgLogin then opens.
                if (AppState.Config.Lottery.Name.Contains("涨跌"))
                {
                    responseText = string.Empty;
                    HttpHelper.GetJsonResponse(ref responseText, GetLine() + "/api/v1/3rd-platforms/id=5003/3rd-games/code=" + GetBetsLotteryID(AppState.Config.Lottery.Type) + "/landing", "GET", null, GetLine(), AppState.DefaultTimeout, "UTF-8", true, "", false);
                    FdCgLoginResponse cgRes = JsonConvert.DeserializeObject<FdCgLoginResponse>(responseText);

                    if (!string.IsNullOrEmpty(cgRes?.url))
                        Games.CgHelper.DoCgLogin(cgRes?.url, true);
                    else
                    {
                        // The main site login has succeeded by this point, yet the method reports
                        // failure because the CG login can't start without a URL.
                        pHint = "CG游戏登入失败，请确认";
                        return false;
                    }
                }
                return true;
            }
            // A response with neither error type nor success marker returns false and leaves pHint
            // as it was.
            return false;
        }
        /// <summary>
        /// Turns a raw bet response into a hint. "投注成功" means success, and any other text is the
        /// server's message or the raw response.
        /// </summary>
        public override string ParseBetResponse(string pResponseText)
        {
            if (pResponseText.Contains("{") && AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
                return HelperUtils.UnescapeUnicode(HelperUtils.GetBetween(pResponseText, "\"message\":\"", "\"", 0));
            else if ("投注成功".Equals(pResponseText)) return pResponseText;
            try
            {
                // When deserialisation fails, for example on plain text, the catch falls through
                // and the raw response is returned.
                var betResult = JsonConvert.DeserializeObject<TalledexBetResult>(pResponseText);

                // A JSON reply with no message counts as success.
                if (string.IsNullOrEmpty(betResult.message))
                    return "投注成功";
                else
                    return betResult.message;
            }
            catch
            {
            }

            return pResponseText;
        }
        /// <summary>
        /// Success means exactly the string ParseBetResponse gives for success; pIsChange is not
        /// read.
        /// </summary>
        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            return pResponseText.Equals("投注成功");
        }
        /// <summary>
        /// A hint asking the user to log in again is treated as a lost connection.
        /// </summary>
        public override bool CheckBreakConnect(string pHint)
        {
            return pHint.Contains("立即登录");
        }
        /// <summary>
        /// Single-plan bets go through the list overload, so both follow the same rules.
        /// </summary>
        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            return BetsMain(new List<ConfigurationStatus.SCPlan> { plan }, ref pHint);
        }

        /// <summary>
        /// Collects bet items from all plans and posts them in one request. The URL, lottery type
        /// and issue come from planList[0] alone, so every plan in the list is sent for the first
        /// plan's issue. Returns true when the server gives back a print id, or when there is
        /// nothing to send.
        /// </summary>
        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            // UpDown bets go straight to CgHelper with the current Prize, so GetPrize or
            // WebLoginMain must have set Prize first.
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
                return Games.CgHelper.Bet(GetBetsLotteryID(AppState.Config.Lottery.Type), Prize, planList, ref pHint);
            bool result = false;
            List<object> betItems = new List<object>();
            try
            {
                // An empty list throws ArgumentOutOfRangeException here; the catch logs it and the
                // method returns false with pHint unchanged.
                ConfigurationStatus.SCPlan current = planList[0];
                var betsLine = GetBetsLine(current.Type);
                var lineReferer = GetLine();
                string responseContent = "";
                //收集所有注单
                foreach (ConfigurationStatus.SCPlan plan in planList)
                {
                    // Plans flagged IsMNBets add no items.
                    if (!plan.IsMNBets)
                    {
                        // Each plan's numbers are grouped twice, by fn and then by number key, and
                        // each key that SkipBets does not filter becomes one bet item.
                        Dictionary<string, Dictionary<string, List<string>>> numberGroups = plan.PTNumberListDic;
                        foreach(var fn in numberGroups.Keys)
                        {
                            var numList = numberGroups[fn];
                            foreach(var numberKey in numList.Keys)
                            {
                                if (!plan.SkipBets(numberKey, true))
                                {
                                    //下注时, 按每玩法指定投注
                                    var betNumbers = plan.GetPTNumberList(numList[numberKey]); 
                                    plan.FNNumber(numberKey);
                                    // wz is the comma-separated position names for any-position
                                    // plays; it is empty when RXWZ is null.
                                    string wz = GetRXWZString(plan.RXWZ);
                                    if(AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
                                    {
                                        // SSC dragon-tiger plays take their positions from the
                                        // play name. For 龙虎万千, the suffix 万千 becomes "万,千". All
                                        // ten pairs share gameId 119, so wz is the only thing that
                                        // tells them apart.
                                        if (plan.Play.StartsWith("龙虎"))
                                        {
                                            var wzStr = plan.Play.Replace("龙虎","");
                                            wz = string.Join(",", wzStr.Select(t=>t.ToString()).ToArray());
                                        }
                                    }
                                    // One item per number key: gameId, the formatted numbers,
                                    // positions, a whole-number multiplier, the stake from
                                    // plan.Money, and a fixed mode of 0.
                                    var param = new
                                    {
                                        gameId = GetPlayMethodID(plan.Type, plan.Play),
                                        numbers = GetNumberString(betNumbers, plan.Play, null),
                                        wz = wz,
                                        times = Convert.ToInt32(plan.AutoTimes(numberKey, true)),
                                        amount = plan.Money,
                                        mode = 0,
                                    };
                                    betItems.Add(param);
                                }
                            }
                        }
                    }
                }
                // When every key was skipped or every plan was IsMNBets, nothing is posted and the
                // call counts as a success.
                if (betItems.Count == 0)
                {
                    result = true;
                    pHint = "投注成功";
                    return result;
                }
                // BetPassword is null until the user has entered one after a server rejection.
                var request = new
                {
                    serial = 100, 
                    items = betItems,
                    password = BetPassword
                };
                // The "#" in the bets URL becomes the first plan's issue number.
                HttpHelper.GetJsonResponse(ref responseContent, betsLine.Replace("#", current.CurrentExpect), "POST", JsonConvert.SerializeObject(request), lineReferer, AppState.DefaultTimeout, "UTF-8", true, "", true);
                var betResult = JsonConvert.DeserializeObject<TalledexBetResult>(responseContent);
                // This validation type and code together make the method ask for a bet password
                // and store the reply. It returns false without retrying, so the next BetsMain
                // call sends the new password; pHint is not changed.
                if ("RequestValidationError".Equals(betResult.type) && "888.007.422".Equals(betResult.code))
                {
                    BetPassword = HelperUtils.ShowInput("请输入投注密码, " + betResult.message, "", "", false, "");
                    return false;
                }
                // Success depends only on a non-empty print id, while the hint comes separately
                // from ParseBetResponse. If print exists but its id is null, this line throws and
                // the catch leaves result false.
                result = betResult.print != null && betResult.print.id.Length > 0;
                pHint = ParseBetResponse(responseContent);
            }
            catch (Exception ex)
            {
                // Failures are logged with the serialised items so the rejected bet can be rebuilt
                // from the log.
                WebLog.WebLogAgent.Error("投注报错:"+ JsonConvert.SerializeObject(betItems) + " " + ex.StackTrace);
                ErrorLogger.LogError(ex.ToString(), "");
            }
            return result;
        }
        /// <summary>
        /// Formats one bet's numbers in the layout each lottery group expects: comma- or
        /// space-joined lists, strings joined without a separator, or fixed position slots in which
        /// unused positions are left empty. Groups or plays with no branch give an empty string;
        /// pRXWZ is not read.
        /// </summary>
        public override string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            string result = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                if (HelperUtils.IsCompoundPlay(playName))
                {
                    // For compound plays, any "*" placeholders are removed after joining, so empty
                    // positions stay as empty fields between the commas.
                    result = HelperUtils.JoinList(pNumberList, ",");
                    result = result.Replace("*", "");
                }
                else if (playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                {
                    result = string.Join(",", pNumberList.ToArray());
                }
                else if (playName.Contains("二大小单双"))
                {
                    // Only the first entry is used, with its "-" turned into a comma. An empty
                    // list gives null here, and the Replace then throws.
                    result = pNumberList.FirstOrDefault();
                    result = result.Replace("-", ",");
                }
                else if (((playName.Contains("组三") || playName.Contains("组六") || playName.Contains("组选")) && playName.Contains("复式")) || playName.Contains("不定位"))
                {
                    // Group 复式 plays and all 不定位 plays are comma-joined. This branch is tested
                    // before the later branches that also check for group and 复式.
                    result = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (!playName.Contains("定位胆"))
                    if (HelperUtils.IsDragonTigerPlay(playName))
                    {
                        // This inner chain runs only for names without 定位胆; its last else still
                        // belongs to the inner chain.
                        result = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else if (HelperUtils.IsConcatCodePlay(playName))
                    {
                        result = HelperUtils.ConcatList(pNumberList);
                    }
                    else if (HelperUtils.IsListedCodePlay(playName))
                    {
                        result = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else if (!HelperUtils.IsGroupPlay(playName))
                    {
                        result = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else if (!playName.Contains("复式"))
                    {
                        // Group plays that are not 复式 are comma-joined.
                        result = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else
                    {
                        // Only group 复式 plays that slipped past the earlier branch reach this
                        // point; their numbers are joined with no separator.
                        result = HelperUtils.ConcatList(pNumberList);
                    }
                else
                {
                    // For 定位胆, the fourth character of the play name is looked up in
                    // PositionIndexMap to pick one of five slots. A shorter name or a character
                    // not in the map throws.
                    int num = AppState.PositionIndexMap[playName[3].ToString()];
                    List<string> list2 = new List<string>();
                    for (int j = 0; j < 5; j++)
                    {
                        string text = "*";
                        if (j == num)
                        {
                            text = HelperUtils.ConcatList(pNumberList);
                        }
                        list2.Add(text);
                    }
                    // For position 2, the five slots joined with commas read *,*,X,*,*, and once
                    // the stars are removed they read ,,X,, where X is the selected numbers with
                    // no separator.
                    result = HelperUtils.JoinList(list2, ",");
                    result = result.Replace("*", "");
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // For 11x5, single plays are joined with commas and compound plays with spaces;
                // other plays give an empty string.
                if (HelperUtils.IsSinglePlay(playName))
                {
                    result = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (HelperUtils.IsCompoundPlay(playName))
                {
                    result = HelperUtils.JoinList(pNumberList, " ");
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                if (HelperUtils.IsSinglePlay(playName))
                {
                    result = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (HelperUtils.IsCompoundPlay(playName))
                {
                    result = HelperUtils.JoinList(pNumberList, ",");
                    result = result.Replace("*", "");
                }
                else if (HelperUtils.IsSumPlay(playName))
                {
                    result = HelperUtils.JoinList(pNumberList, ",");
                }
                else
                {
                    // Positional PK10 play: 冠军 is slot 0, 亚军 is slot 1, and any other name uses
                    // GetRank minus one. A position outside the slot range leaves every slot
                    // empty.
                    int position = -1;
                    if (playName.Contains("冠军"))
                    {
                        position = 0;
                    }
                    else if (playName.Contains("亚军"))
                    {
                        position = 1;
                    }
                    else
                    {
                        position = HelperUtils.GetRank(playName) - 1;
                    }
                    List<string> list3 = new List<string>();
                    // 猜冠军猜冠军 has a single slot, so its result is just the numbers joined with
                    // spaces.
                    int slotCount = (playName == "猜冠军猜冠军") ? 1 : 10;
                    for (int k = 0; k < slotCount; k++)
                    {
                        string slot = "*";
                        if (k == position)
                        {
                            slot = HelperUtils.JoinList(pNumberList, " ");
                        }
                        list3.Add(slot);
                    }
                    // For 亚军 with numbers 03 and 07, the ten slots give ",03 07,,,,,,,," once the
                    // stars are removed.
                    result = HelperUtils.JoinList(list3, ",");
                    result = result.Replace("*", "");
                }

            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                if (HelperUtils.IsSinglePlay(playName))
                {
                    result = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (playName.Contains("大小单双"))
                {
                    result = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (playName.Contains("龙虎"))
                {
                    result = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (HelperUtils.IsCompoundPlay(playName) || playName.Equals("定位胆定位胆"))
                {
                    result = HelperUtils.JoinList(pNumberList, ",");
                    result = result.Replace("*", "");
                }
                else
                {
                    int position = -1;
                    if (playName.Contains("冠军"))
                    {
                        position = 0;
                    }
                    else if (playName.Contains("亚军"))
                    {
                        position = 1;
                    }
                    else
                    {
                        position = HelperUtils.GetRank(playName) - 1;
                    }
                    List<string> list3 = new List<string>();
                    // PK6 works like the PK10 branch but with six slots; 猜冠军猜冠军 again has one.
                    int slotCount = (playName == "猜冠军猜冠军") ? 1 : 6;
                    for (int k = 0; k < slotCount; k++)
                    {
                        string slot = "*";
                        if (k == position)
                        {
                            slot = HelperUtils.JoinList(pNumberList, " ");
                        }
                        list3.Add(slot);
                    }
                    result = HelperUtils.JoinList(list3, ",");
                    result = result.Replace("*", "");
                }

            }
            return result;
        }

        /// <summary>
        /// Turns zero-based position indexes into the site's position names. For [0, 2, 4], adding
        /// one gives "1,3,5", and the replacements then give "万,百,个". A null list gives an empty
        /// string.
        /// </summary>
        public override string GetRXWZString(List<int> pRXWZ)
        {
            string result = "";
            if (pRXWZ != null)
            {
                List<int> list = new List<int>();
                for (int i = 0; i < pRXWZ.Count; i++)
                {
                    // Adding one moves the indexes to 1 through 5, the only digits replaced below.
                    // Each digit is replaced on its own, so an index of 9 or more produces mixed
                    // text.
                    list.Add(pRXWZ[i] + 1);
                }
                result = HelperUtils.JoinInts(list, ",");
            }
            result = result.Replace("1", "万");
            result = result.Replace("2", "千");
            result = result.Replace("3", "百");
            result = result.Replace("4", "十");
            result = result.Replace("5", "个");
            return result;
        }
        /// <summary>
        /// Maps the lottery type, by its enum name, to the site's lottery id through the account's
        /// LotteryPlatformMapping.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            var lotteryId = string.Empty;
            // For a standard dictionary, a missing key sets lotteryId to null, replacing the
            // initial empty string. Callers that concatenate it into URLs then get nothing in its
            // place.
            AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out lotteryId);
            return lotteryId;
        }
        /// <summary>
        /// Maps a play name to the site's gameId string for the active lottery group. SSC, 11x5 and
        /// PK10 use exact names with few fallbacks, PK6 checks substrings in a fixed order, and
        /// UpDown always gives "1". An unmatched name gives an empty string, which makes the odds
        /// lookup in GetPrize find no play.
        /// </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            string result = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                // Exact, case-sensitive match on the full play name; any other name falls to the
                // default branch.
                switch (playName)
                {
                    case "前三直选单式":
                        result = "50";
                        break;
                    case "前三直选复式":
                        result = "49";
                        break;
                    case "前三组三复式":
                        result = "54";
                        break;
                    case "前三组三单式":
                        result = "55";
                        break;
                    case "前三组六复式":
                        result = "56";
                        break;
                    case "前三组六单式":
                        result = "57";
                        break;
                    case "前三混合组选":
                        result = "58";
                        break;

                    case "后三直选单式":
                        result = "22";
                        break;
                    case "后三直选复式":
                        result = "21";
                        break;
                    case "后三组三复式":
                        result = "26";
                        break;
                    case "后三组三单式":
                        result = "27";
                        break;
                    case "后三组六复式":
                        result = "28";
                        break;
                    case "后三组六单式":
                        result = "29";
                        break;
                    case "后三混合组选":
                        result = "30";
                        break;


                    case "中三直选单式":
                        result = "36";
                        break;
                    case "中三直选复式":
                        result = "35";
                        break;
                    case "中三组三复式":
                        result = "40";
                        break;
                    case "中三组三单式":
                        result = "41";
                        break;
                    case "中三组六复式":
                        result = "42";
                        break;
                    case "中三组六单式":
                        result = "43";
                        break;
                    case "中三混合组选":
                        result = "44";
                        break;

                    case "前二直选单式":
                        result = "72";
                        break;
                    case "前二直选复式":
                        result = "71";
                        break;
                    case "前二组选单式":
                        result = "76";
                        break;
                    case "前二组选复式":
                        result = "75";
                        break;

                    case "后二直选单式":
                        result = "64";
                        break;
                    case "后二直选复式":
                        result = "63";
                        break;
                    case "后二组选单式":
                        result = "68";
                        break;
                    case "后二组选复式":
                        result = "67";
                        break;

                    case "后四直选单式":
                        result = "15";
                        break;
                    case "后四直选复式":
                        result = "14";
                        break;

                    case "五星直选单式":
                        result = "2";
                        break;
                    case "五星直选复式":
                        result = "1";
                        break;

                    case "任三直选单式":
                        result = "99";
                        break;
                    case "任三直选复式":
                        result = "98";
                        break;
                    case "任三组三单式":
                        result = "102";
                        break;
                    case "任三组三复式":
                        result = "101";
                        break;
                    case "任三组六单式":
                        result = "104";
                        break;
                    case "任三组六复式":
                        result = "103";
                        break;
                    case "任三混合组选":
                        result = "105";
                        break;
                    case "任二直选单式":
                        result = "93";
                        break;
                    case "任二直选复式":
                        result = "92";
                        break;
                    case "任二组选单式":
                        result = "96";
                        break;
                    case "任二组选复式":
                        result = "95";
                        break;
                    case "任四直选单式":
                        result = "108";
                        break;
                    case "任四直选复式":
                        result = "107";
                        break;

                    case "不定位前四一码":
                        result = "51002";
                        break;
                    case "不定位前四二码":
                        result = "51003";
                        break;
                    case "不定位后四一码":
                        result = "84";
                        break;
                    case "不定位后四二码":
                        result = "85";
                        break;
                    case "不定位五星二码":
                        result = "86";
                        break;
                    case "不定位五星三码":
                        result = "87";
                        break;
                    case "不定位前三一码":
                        result = "81";
                        break;
                    case "不定位前三二码":
                        result = "83";
                        break;
                    case "不定位后三一码":
                        result = "80";
                        break;
                    case "不定位后三二码":
                        result = "82";
                        break;
                    case "不定位中三一码":
                        result = "51004";
                        break;
                    case "不定位中三二码":
                        result = "51005";
                        break;

                    case "前三组选包胆":
                        result = "60";
                        break;
                    case "中三组选包胆":
                        result = "46";
                        break;
                    case "后三组选包胆":
                        result = "32";
                        break;
                    case "前二组选包胆":
                        result = "78";
                        break;
                    case "后二组选包胆":
                        result = "70";
                        break;

                    case "任二直选和值":
                        result = "94";
                        break;
                    case "任三直选和值":
                        result = "100";
                        break;
                    case "任二组选和值":
                        result = "97";
                        break;
                    case "任三组选和值":
                        result = "106";
                        break;

                    case "趣味一帆风顺":
                        result = "10";
                        break;
                    case "趣味好事成双":
                        result = "11";
                        break;
                    case "大小单双前二大小单双":
                        result = "88";
                        break;
                    case "大小单双后二大小单双":
                        result = "89";
                        break;
                    case "前四直选单式":
                        result = "121";
                        break;
                    case "前四直选复式":
                        result = "120";
                        break;
                    // All ten dragon-tiger pairs share one id; BetsMain tells them apart by
                    // sending the pair in wz.
                    case "龙虎万千":
                        result = "119";
                        break;
                    case "龙虎万百":
                        result = "119";
                        break;
                    case "龙虎万十":
                        result = "119";
                        break;
                    case "龙虎万个":
                        result = "119";
                        break;
                    case "龙虎千百":
                        result = "119";
                        break;
                    case "龙虎千十":
                        result = "119";
                        break;
                    case "龙虎千个":
                        result = "119";
                        break;
                    case "龙虎百十":
                        result = "119";
                        break;
                    case "龙虎百个":
                        result = "119";
                        break;
                    case "龙虎十个":
                        result = "119";
                        break;
                    case "前四组选24":
                        result = "123";
                        break;
                    case "前四组选4":
                        result = "126";
                        break;
                    case "前四组选6":
                        result = "125";
                        break;
                    case "前四组选12":
                        result = "124";
                        break;
                    case "后四组选4":
                        result = "20";
                        break;
                    case "后四组选6":
                        result = "19";
                        break;
                    case "后四组选12":
                        result = "18";
                        break;
                    case "后四组选24":
                        result = "17";
                        break;
                    case "任四组选4":
                        result = "112";
                        break;
                    case "任四组选6":
                        result = "111";
                        break;
                    case "任四组选12":
                        result = "110";
                        break;
                    case "任四组选24":
                        result = "109";
                        break;
                    case "五星组选60":
                        result = "5";
                        break;
                    default:
                        // Any remaining SSC name containing 定位胆 maps to one id for all positions;
                        // the position is carried by the slot layout from GetNumberString.
                        if (playName.Contains("定位胆"))
                        {
                            result = "79";
                        }
                        break;
                }

            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // Only these 11x5 names are mapped; any other name gives an empty string.
                switch (playName)
                {
                    case "前三直选单式":
                        result = "202";
                        break;
                    case "前二直选单式":
                        result = "207";
                        break;

                    case "任选复式一中一":
                        result = "215";
                        break;
                    case "任选复式二中二":
                        result = "216";
                        break;
                    case "任选复式三中三":
                        result = "217";
                        break;
                    case "任选复式四中四":
                        result = "218";
                        break;
                    case "任选复式五中五":
                        result = "219";
                        break;
                    case "任选单式一中一":
                        result = "223";
                        break;
                    case "任选单式二中二":
                        result = "224";
                        break;
                    case "任选单式三中三":
                        result = "225";
                        break;
                    case "任选单式四中四":
                        result = "226";
                        break;
                    case "任选单式五中五":
                        result = "227";
                        break;
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    case "猜前三单式":
                        result = "606";
                        break;
                    case "猜前三复式":
                        result = "605";
                        break;
                    case "猜前二单式":
                        result = "604";
                        break;
                    case "猜前二复式":
                        result = "603";
                        break;

                    case "猜前四单式":
                        result = "608";
                        break;
                    case "猜前四复式":
                        result = "607";
                        break;
                    case "猜前五单式":
                        result = "610";
                        break;
                    case "猜前五复式":
                        result = "609";
                        break;
                    case "猜冠军猜冠军":
                        result = "602";
                        break;

                    default:
                        // As in SSC, every PK10 定位胆 position shares one id.
                        if (playName.Contains("定位胆"))
                        {
                            result = "601";
                        }
                        break;
                }

            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                // Checked in order, so a name containing 定位胆 never reaches the later tests. The 单式
                // variants return at once, and the compound id is used otherwise.
                if (playName.Contains("定位胆"))
                {
                    result = "160001";
                }
                else if (playName.Contains("猜冠亚"))
                {
                    if (playName.Contains("单式"))
                        return "160003";
                    result = "160002";
                }
                else if (playName.Contains("猜前三"))
                {
                    if (playName.Contains("单式"))
                        return "160005";
                    result = "160004";
                }
                else if (playName.Contains("猜前四"))
                {
                    if (playName.Contains("单式"))
                        return "160007";
                    result = "160006";
                }
                else if (playName.Contains("猜前五"))
                {
                    if (playName.Contains("单式"))
                        return "160009";
                    result = "160008";
                }
                else if (playName.Contains("大小单双") && playName.Contains("冠军"))
                {
                    result = "160010";
                }
                else if (playName.Contains("大小单双") && playName.Contains("亚军"))
                {
                    result = "160011";
                }
                else if (playName.Contains("大小单双") && playName.Contains("第三名"))
                {
                    result = "160012";
                }
                else if (playName.Contains("大小单双") && playName.Contains("第四名"))
                {
                    result = "160013";
                }
                else if (playName.Contains("大小单双") && playName.Contains("第五名"))
                {
                    result = "160014";
                }
                else if (playName.Contains("大小单双") && playName.Contains("第六名"))
                {
                    result = "160015";
                }
                else if (playName.Contains("龙虎") && playName.Contains("1vs6"))
                {
                    result = "160016";
                }
                else if (playName.Contains("龙虎") && playName.Contains("2vs5"))
                {
                    result = "160017";
                }
                else if (playName.Contains("龙虎") && playName.Contains("3vs4"))
                {
                    result = "160018";
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // UpDown lotteries use the same id for every play.
                result = "1";
            }
            return result;
        }
    }
}
