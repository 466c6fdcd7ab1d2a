/*
 * Implements one lottery platform's client on top of PTBase: it builds endpoint URLs, logs in
 * through a token endpoint, keeps the bearer token fresh, opens an optional VR session, reads
 * prize data, formats bet numbers and posts bets. Most behaviour forks on
 * AppState.Config.Lottery.Group. The UpDown group sends prize lookup, login follow-up and betting
 * through CgHelper, while the other groups use the platform's own JSON award and bet endpoints.
 * State is shared across calls: InputWeb and DoRefreshToken put the bearer header on HttpHelper,
 * ValidateVRLogin stores Token for QuitPT, and GetPrize leaves Prize for the UpDown path of
 * BetsMain. The expected order is WebLoginMain, then VRWebLoginMain for VR lotteries, then
 * GetPrize and BetsMain, with DoRefreshToken called as needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Newtonsoft.Json;
using System.Net;
using WebLog;
using Games;

namespace IntelligentPlanning
{
    /// <summary>
    /// Every platform URL is built from GetLine() or, for VR lotteries, from VRBaseLine(). The play
    /// and lottery IDs sent in bets come from the lookup tables near the end of the class, so
    /// adding a play or lottery means adding a mapping there.
    /// </summary>
    public class KeyLookupPlatformBase : PTBase
    {
        /// <summary>
        /// Refresh token taken from the login response and sent by DoRefreshToken. Only InputWeb
        /// writes it; a successful refresh keeps the old value.
        /// </summary>
        public string RefreshToken { get; set; }
        /// <summary>
        /// Local clock time after which DoRefreshToken asks for a new access token. It is set to
        /// now plus 2599 seconds, so a login at 10:00:00 expires at 10:43:19. Before any login it
        /// holds DateTime.MinValue, so a refresh call proceeds at once.
        /// </summary>
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// 获取单个奖金
        /// </summary>
        /// <param name="pType">彩种 如CQSSC</param>
        /// <param name="playName">玩法 如任三直选复式</param>
        /// <returns></returns>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            // UpDown lotteries take their prize from CgHelper by platform lottery ID. The value is
            // kept in Prize because BetsMain passes it to CgHelper.Bet, and it is never cached in
            // PrizeStorage.
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                this.Prize = CgHelper.GetCgPrize(GetBetsLotteryID(pType));
                return this.Prize;
            }
            // The cache key joins account PTID, lottery type and play name. The same play on
            // another account or lottery gets its own entry; for example PTID 7, CQSSC and 任三直选复式
            // give "7_CQSSC_任三直选复式".
            string key = string.Format("{0}_{1}_{2}", AppState.AccountData.PTID, pType, playName);
            try
            {
                string storedPrize;
                if (AppState.Config.Lottery.Group != ConfigurationStatus.LotteryGroup.UpDown
                    && PrizeStorage.TryGetValue(key, out storedPrize))
                {
                    // A cached prize returns without any network request.
                    return storedPrize;
                }
                string line = string.Format("{0}/AwardDetail/GetAllAwardData", GetLine());
                string refererLine = GetIndexLine();
                string responseText = "";
                // Posts an empty body with the index page as referer. An empty response skips all
                // parsing and ends at base.GetPrize.
                HttpHelper.GetResponse(ref responseText, line, "POST", "", refererLine);
                if (responseText != "")
                {
                    AllAward all = JsonConvert.DeserializeObject<AllAward>(responseText);
                    {
                        // Picks which award category to read. The lottery-name substring test is
                        // checked before the group tests, so it wins even for SSC lotteries.
                        // Groups not listed keep 0, which only matches an entry whose CategoryID
                        // is 0.
                        int CategoryID = 0;
                        if (AppState.Config.Lottery.Name.Contains("币安"))
                        {
                            CategoryID = 85;
                        }
                        else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
                        {
                            CategoryID = 1;
                        }
                        else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
                        {
                            CategoryID = 2;
                        }
                        else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
                        {
                            CategoryID = 4;
                        }
                        else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
                        {
                            CategoryID = 5;
                        }
                        // Takes the first award entry for that category. If none exists, temp is
                        // null: the derived prize below is skipped and reading temp.BetTypes
                        // raises an exception that the inner catch discards, so the method ends at
                        // base.GetPrize.
                        var temp = all.AwardData.lotteryAwardDetail.FirstOrDefault(t => t.CategoryID == CategoryID);
                        decimal backWater = 0;
                        if (temp != null)
                        {
                            // Rebate is published as the raw ReturnPoint, before the discount is
                            // subtracted.
                            Rebate = temp.ReturnPoint.ToString();
                            backWater = temp.ReturnPoint - temp.PrizeDiscount;
                            // The category-level prize is the floor odds plus twenty times the net
                            // return point. For example, floor odds 1800, ReturnPoint 8 and
                            // PrizeDiscount 0 give 1800 + 8 × 2 × 10 = 1960. This value is only a
                            // fallback in Prize and is not cached.
                            this.Prize = (temp.CategoryFloorOdds + backWater * 2.0M * 10.0M).ToString();
                        }
                        try
                        {
                            // The play's method ID is the key into BetTypes. An unmapped play
                            // gives an empty string, so no bet type matches and the category value
                            // stays.
                            string playMethodID = GetPlayMethodID(pType, playName);
                            BetType betType;
                            if (temp.BetTypes.TryGetValue(playMethodID, out betType))
                            {
                                // A bet type with exactly one award uses that award's prize as is,
                                // and it is cached under the key for later calls.
                                if (betType.Awards.Count == 1)
                                {
                                    this.Prize = betType.Awards.FirstOrDefault().Value.Prize.ToString();
                                    PrizeStorage.Add(key, Prize);
                                    return this.Prize;
                                }
                                // With several awards, only plays whose name contains an entry of
                                // the group's mix-prize list are combined by GetMixPrize. Any
                                // other multi-award play falls through to base.GetPrize.
                                if (AppInfo.GetMixPrizeMethodList(AppState.Config.Lottery.Group).Exists(t => playName.Contains(t)))
                                {
                                    string p;
                                    if (GetMixPrize(pType, playName, betType.Awards, out p))
                                    {
                                        PrizeStorage.Add(key, p);
                                        this.Prize = p;
                                        return this.Prize;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached on an empty response, any swallowed exception, or a play that matched
            // neither case above. Prize may still hold the category-derived value from the step
            // above.
            return base.GetPrize(pType, playName);
        }
        /// <summary>
        /// Builds a colon-separated prize string from several awards of one SSC bet type, halving
        /// each award's prize. It returns false, leaving mixPrize empty, for any other group or
        /// play name. Each named award has to be present: a missing one throws, and the caller's
        /// catch absorbs it.
        /// </summary>
        private bool GetMixPrize(ConfigurationStatus.LotteryType pType, string playName, Dictionary<string, NewGdAward> prize, out string mixPrize)
        {
            mixPrize = string.Empty;
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                // Dragon-tiger plays whose name contains 新 are left out here and end up at the
                // base prize.
                if (playName.Contains("龙虎") && !playName.Contains("新"))
                {
                    decimal longPrize = prize.Values.FirstOrDefault(t => t.Name.Contains("龙")).Prize / 2;
                    decimal huPrize = prize.Values.FirstOrDefault(t => t.Name.Contains("虎")).Prize / 2;
                    decimal hePrize = prize.Values.FirstOrDefault(t => t.Name.Contains("和")).Prize / 2;
                    // Order is 龙, 虎, 和. For example, awards of 4.4, 4.4 and 36 give "2.2:2.2:18".
                    mixPrize = string.Format("{0}:{1}:{2}", longPrize, huPrize, hePrize);
                    return true;
                }
                else if (playName.Contains("混合组选") || playName.Contains("三组选包胆"))
                {
                    decimal zu3Prize = prize.Values.FirstOrDefault(t => t.Name.Contains("组三")).Prize / 2;
                    decimal zu6Prize = prize.Values.FirstOrDefault(t => t.Name.Contains("组六")).Prize / 2;
                    // Order is 组三 then 组六. For example, awards of 640 and 320 give "320:160".
                    mixPrize = string.Format("{0}:{1}", zu3Prize, zu6Prize);
                    return true;
                }
            }
            return false;
        }

        public string HTLotteryLine1 = "";
        public string HTLotteryLine2 = "";
        public override string GetLoginLine()
        {
            // Login page URL. Here it only serves as the referer for the token request in
            // InputWeb.
            return GetLine() + "/Account/Login"; ;
        }
        public override string GetIndexLine()
        {
            return GetLine() + "/";
        }
        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            // Non-VR lotteries use the platform's game info endpoint. VR lotteries return their VR
            // bet page instead.
            string lineString = GetLine() + "/Bet/GameInfo";
            if (CheckLotteryIsVR(pType))
            {
                lineString = GetLotteryLine(pType);
            }
            return lineString;
        }
        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            // Balance endpoint; it is the same for every lottery type.
            return GetLine() + "/Home/GetWalletAmount";
        }
        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            string lineString = string.Format("{0}/Bet/Confirm", GetLine());
            if (CheckLotteryIsVR(pType))
            {
                // VR bets go to the same path under the VR base address instead of the platform
                // line.
                lineString = string.Format("{0}/Bet/Confirm", VRBaseLine());
            }
            return lineString;
        }
        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            // The lottery's bet page, built from GetBetsLotteryID. It is also used as the referer
            // when posting bets.
            string lineString = string.Format("{0}/Bet/Index/{1}", GetLine(), GetBetsLotteryID(pType));
            if (CheckLotteryIsVR(pType))
            {
                lineString = string.Format("{0}/Bet/Index/{1}", VRBaseLine(), GetBetsLotteryID(pType));
            }
            return lineString;
        }
        public override string GetQuitPTLine()
        {
            return GetLine() + "/Account/LogOff";
        }
        public override string VRBaseLine()
        {
            // Fixed absolute base address for all VR URLs. VR lotteries also use it as the host
            // when cookies are copied in VRWebLoginMain.
            return "https://gd.vrbetapi.com";
        }
        //登出平台
        public override void QuitPT()
        {
            string line = this.GetQuitPTLine();
            string refererLine = this.GetIndexLine();
            string responseText = "";
            // Logs off by posting the Token captured by ValidateVRLogin as the anti-forgery field.
            // The response is not inspected.
            string postData = string.Format("__RequestVerificationToken={0}", Token);
            HttpHelper.GetResponse(ref responseText, line, "POST", postData, refererLine);
        }

        // 下注得到响应检查是否成功
        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            // A bet counts as accepted when the JSON reports ErrorMessageCode 0, or when the text
            // is exactly the success phrase that the early-return path of BetsMain and
            // ParseBetResponse also use.
            return (pResponseText.Contains("\"ErrorMessageCode\":0") || pResponseText == "投注成功");
        }
        // 获取投注结果描述文字
        public override string GetReturn(string pResponseText)
        {
            // The raw platform response is passed through unchanged as the hint text.
            return pResponseText;
        }
        public override bool CheckBreakConnect(string pHint)
        {
            // Any hint containing the word for login is taken as a lost session. BetsMain then
            // sets NeedsRelogin.
            return pHint.Contains("登录");
        }
        // 获取平台返回到的信息
        public override string ParseBetResponse(string pResponseText)
        {
            // UpDown JSON responses carry their text in a message field with escaped Unicode, so
            // that field is extracted and unescaped.
            if (pResponseText.Contains("{") && AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                return pResponseText.GetMidString("\"message\":\"", "\"").UnescapeUnicode();
            }
            // A successful platform response is reduced to the fixed success phrase. Any other
            // response yields the text of its ErrorMessage field.
            if (CheckReturn(pResponseText, false))
            {
                return "投注成功";
            }
            return pResponseText.GetMidString("\"ErrorMessage\":\"", "\"");
        }
        public override string GetPTLotteryName(ConfigurationStatus.LotteryType pType)
        {
            // Uses the lottery type's Chinese display name as the platform's name for it.
            return pType.ToZH();
        }
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string line = GetAccountsMemLine(pType);
                string refererLine = GetIndexLine();
                string responseText = "";
                // Posts an empty body. The response body is expected to be the bare balance
                // number.
                HttpHelper.GetResponse(ref responseText, line, "POST", "", refererLine);
                // Any failure, whether a network error or non-numeric text, is swallowed and
                // leaves BankBalance as it was.
                AppState.AccountData.BankBalance = Convert.ToDouble(responseText);
            }
            catch
            {
            }
        }
        public virtual string GetKey(string pUrl)
        {
            // Returns the key that is mixed into the login authCode. A different configured key is
            // used when the token URL contains a particular host marker. The method is virtual so
            // a derived platform can supply its own key.
            string d = "YOUR_AUTH_KEY";
            if (pUrl.Contains("gdtest1"))
            {
                d = "YOUR_TEST_AUTH_KEY";
            }
            return d;
        }
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            // The auth page has to be opened first so that its cookies exist before the token
            // request.
            if (!OpenAuthPage())
            {
                return false;
            }
            if (!InputWeb(pID, pW, ref pHint))
            {
                return false;
            }
            // Clearing IsLoginVR makes the next VRWebLoginMain build a fresh VR session after
            // every main login.
            IsLoginVR = false;
            return true;
        }
        public bool OpenAuthPage()
        {
            string d = "";
            // The auth page is requested with an empty referer, and its body is ignored.
            string b = GetLine() + "/auth?url=%2F";
            string c = "";
            HttpHelper.GetPageResponse(ref c, b, "GET", string.Empty, d);
            // Copies cookies received on the auth URL over to the host line, so that later
            // requests to the host carry them.
            HttpHelper.ConvertCookie(b, GetHostLine());
            // Always reports success; request failures here surface only in the token step that
            // follows.
            return true;
        }
        public bool InputWeb(string pID, string pW, ref string pHint)
        {
            bool result = false;
            try
            {
                string refererLine = this.GetLoginLine();
                string lineString = GetLine() + "/Token";
                string responseText = "";
                string authKey = GetKey(lineString);
                // The login proof is the MD5 of the lower-cased account ID, the password and the
                // key from GetKey, joined in that order. The same lower-cased ID is sent as the
                // username, so the two stay consistent.
                string authCode = (pID.ToLower() + pW + authKey).MD5();
                string postData = string.Format("username={0}&Password={1}&authCode={2}&grant_type=password", WebUtility.UrlEncode(pID.ToLower()), WebUtility.UrlEncode(pW), authCode);
                HttpHelper.GetResponse(ref responseText, lineString, "POST", postData, refererLine, AppState.DefaultTimeout, "UTF-8", true, true, pID);
                // Success is judged only by an access_token field appearing in the response.
                result = responseText.Contains("\"access_token\":\"");
                if (!result)
                {
                    // Only these three error codes set a hint. Other failures return false and
                    // leave pHint unchanged.
                    if (responseText.Contains("forbidden_client") || responseText.Contains("invalid_password") || responseText.Contains("invalid_data"))
                    {
                        pHint = "帐号密码输入错误";
                    }
                }
                else
                {
                    // Puts the bearer token on HttpHelper as an Authorization header name and
                    // value; DoRefreshToken later replaces the same pair.
                    HttpHelper.BetsTokenKey = "Authorization";
                    HttpHelper.BetsTokenValue = string.Format("Bearer {0}", responseText.GetMidString("\"access_token\":\"", "\""));
                    // Token lifetime is counted locally from now, not read from the response.
                    this.ExpireTime = DateTime.Now.AddSeconds(2599);
                    this.RefreshToken = responseText.GetMidString("\"refresh_token\":\"", "\"");
                    if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
                    {
                        // UpDown accounts also have to open the external game session. The game
                        // code comes from GetCgGameId, which is empty for lottery types it does
                        // not list, and the game type is fixed at 59.
                        string cgPostData = "gameCode=" + GetCgGameId(AppState.Config.Lottery.Type) + "&gameType=59";
                        responseText = string.Empty;
                        HttpHelper.GetResponse(ref responseText, GetLine() + "/ExternalGame/CreateOrLogin", "POST", cgPostData, refererLine);
                        var cgResponse = JsonConvert.DeserializeObject<CgLoginResponse>(responseText);
                        // A false state overturns the successful token login, so the whole login
                        // fails with a hint.
                        if (cgResponse.state)
                        {
                            CgHelper.DoCgLogin(cgResponse.url, false);
                        }
                        else
                        {
                            result = false;
                            pHint = "CG游戏登入失败，请确认";
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as a null CG response, makes the login fail without changing
                // pHint.
                result = false;
            }
            return result;
        }
        public override void DoRefreshToken()
        {
            // Does nothing until the local expiry time has passed, so calling it often is cheap.
            if (DateTime.Now < ExpireTime)
            {
                return;
            }
            try
            {
                string line = GetLine() + "/Token", responseText = string.Empty, postData;
                // Uses a raw HttpWebRequest rather than HttpHelper, so this request sends no
                // cookies or stored headers from HttpHelper.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(line);
                postData = "refresh_token=" + this.RefreshToken + "&grant_type=refresh_token";
                request.Method = "POST";
                byte[] postBytes = Encoding.UTF8.GetBytes(postData);
                request.ContentLength = postBytes.Length;
                request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
                // The request stream has to be written and closed before GetResponse sends the
                // form body.
                requestStream.Close();
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream stream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    responseText = reader.ReadToEnd();
                }
                request.Abort();
                response.Close();
                // Only a response with a new access token updates the header and the expiry. The
                // refresh token is kept. On any failure ExpireTime stays in the past, so every
                // later call tries again.
                if (responseText.Contains("\"access_token\":\""))
                {
                    HttpHelper.BetsTokenKey = "Authorization";
                    HttpHelper.BetsTokenValue = string.Format("Bearer {0}", responseText.GetMidString("\"access_token\":\"", "\""));
                    this.ExpireTime = DateTime.Now.AddSeconds(2599);
                }
            }
            catch (Exception)
            {
            }
        }
        public override bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
        {
            // Non-VR lotteries need no extra session and report success at once. VR lotteries only
            // log in once per main login, until WebLoginMain clears IsLoginVR.
            if (CheckLotteryIsVR(pType))
            {
                if (!IsLoginVR)
                {
                    string pVRData = "";
                    // The VR data blob has to come from the main platform before the VR site can
                    // validate it.
                    if (!FetchVRData(pType, ref pVRData))
                    {
                        return false;
                    }
                    // Copies the platform's cookies to the VR host before validation, so the VR
                    // request carries the same session.
                    string cookies = HttpHelper.GetCookieString(GetUrlLine(), null);
                    HttpHelper.SaveCookies(cookies, GetVRHostLine());
                    if (!ValidateVRLogin(pType, pVRData))
                    {
                        return false;
                    }
                    // Set only after both steps succeed, so a failed attempt is retried on the
                    // next call.
                    IsLoginVR = true;
                }
            }
            return true;
        }
        public bool FetchVRData(ConfigurationStatus.LotteryType pType, ref string pVRData)
        {
            string refererLine = GetIndexLine();
            string line = GetLine() + "/Home/VR?id=" + GetBetsLotteryID(pType);
            string responseText = "";
            HttpHelper.GetResponse(ref responseText, line, "GET", string.Empty, refererLine, AppState.LongTimeout);
            // Success means the page contains a data= parameter. The blob is the text up to the
            // next quote; for example, a page with data=abc123" yields "abc123".
            bool result = responseText.Contains("data=");
            if (result)
            {
                pVRData = responseText.GetMidString("data=", "\"");
            }
            return result;
        }
        public bool ValidateVRLogin(ConfigurationStatus.LotteryType pType, string pVRData)
        {
            string refererLine = "";
            // Sends the blob unchanged as the data query value, with a fixed version and id and no
            // referer.
            string url = VRBaseLine() + "/Account/LoginValidate?version=1.0&id=GD&data=" + pVRData;
            string responseText = "";
            HttpHelper.GetResponse(ref responseText, url, "GET", string.Empty, refererLine, AppState.LongTimeout);
            // Validation is judged by the page title text, not by a status code.
            bool result = (responseText.Contains("竞速娱乐 VR") || responseText.Contains("<title> VR"));
            if (result)
            {
                // Reads the anti-forgery token value by searching for value=" from the position of
                // the __RequestVerificationToken field. QuitPT later posts this value.
                Token = responseText.GetMidString("value=\"", "\"", responseText.IndexOf("__RequestVerificationToken"));
            }
            return result;
        }
        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            // A single plan is wrapped in a one-element list, so both overloads share one bet
            // path.
            return this.BetsMain(new List<ConfigurationStatus.SCPlan> { plan }, ref pHint);
        }

        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // UpDown bets go through CgHelper with the Prize left by GetPrize, so GetPrize has
                // to run before betting for these lotteries.
                return CgHelper.Bet(GetBetsLotteryID(AppState.Config.Lottery.Type), this.Prize, planList, ref pHint);
            }
            else
            {
                List<object> plays = new List<object>();
                try
                {
                    // The first plan fixes the bet URL, the referer and the issue code for the
                    // whole batch. An empty list throws here, and the catch below returns false.
                    var firstPlan = planList[0];
                    string betsLine = GetBetsLine(firstPlan.Type);
                    string referUrl = GetLotteryLine(firstPlan.Type, true);
                    string responseText = "";
                    string lotteryID = string.Empty;
                    string gameType = string.Empty;
                    foreach (ConfigurationStatus.SCPlan plan in planList)
                    {
                        // Plans flagged IsMNBets add neither plays nor a lottery ID.
                        if (plan.IsMNBets)
                        {
                            continue;
                        }
                        var numberGroups = plan.PTNumberListDic;
                        foreach (string key in numberGroups.Keys)
                        {
                            var numberDic = numberGroups[key];
                            foreach (string numberKey in numberDic.Keys)
                            {
                                // SkipBets can drop single number keys within a plan while the
                                // other keys are still posted.
                                if (plan.SkipBets(numberKey, true))
                                {
                                    continue;
                                }
                                List<string> pNumberList = plan.GetPTNumberList(numberDic[numberKey]);
                                // Builds one play per number key. OrderNumber is left empty and
                                // the formatted numbers go in OrderValue. CombinationID holds the
                                // one-based positions from GetRXWZString, and BetCount is the
                                // per-key multiple from AutoTimes.
                                var play = new
                                {
                                    PlayMethodID = GetPlayMethodID(plan.Type, plan.Play), //玩法ID
                                    OrderNumber = "",    //号码
                                    OrderValue = GetNumberString(pNumberList, plan.Play),   //实际下注号码
                                    CombinationID = GetRXWZString(plan.RXWZ),//组合方式
                                    TotalCost = plan.Money,  //金额   
                                    BetCount = Convert.ToInt32(plan.AutoTimes(numberKey)), //下注注数
                                    BetMode = 0,
                                    IsCheckCode = false,
                                    Code = ""
                                };
                                plays.Add(play);
                            }
                        }
                        // Each plan overwrites lotteryID, so the last non-skipped plan decides it;
                        // all plans in one batch are expected to share a lottery.
                        lotteryID = GetBetsLotteryID(plan.Type);
                    }
                    // When every plan or key was skipped, nothing is posted and the call reports
                    // success with the success phrase.
                    if (plays.Count == 0)
                    {
                        pHint = "投注成功";
                        return true;
                    }
                    var betRequest = new
                    {
                        LotteryID = lotteryID,
                        IssueCode = firstPlan.CurrentExpect,
                        RequestVerificationToken = Guid.NewGuid().ToString(),
                        IsTrace = false,
                        Plays = plays
                    };
                    var postData = JsonConvert.SerializeObject(betRequest);
                    // The bet URL itself is used as the referer for the JSON post.
                    HttpHelper.GetJsonResponse(ref responseText, betsLine, "POST", postData, betsLine, AppState.LongTimeout, "UTF-8", true, "");
                    bool result = CheckReturn(responseText, true);
                    // The hint is always the raw response, whether the bet succeeded or failed.
                    pHint = GetReturn(responseText);
                    if (!result)
                    {
                        if (CheckBreakConnect(responseText))
                        {
                            // Only failures that mention login mark the current platform for
                            // relogin; other rejections just return false.
                            AppState.CurrentPT.NeedsRelogin = true;
                        }
                    }
                    return result;
                }
                catch (Exception ex)
                {
                    // Logs the serialized plays and stack trace to the web log and the full
                    // exception locally, then reports failure.
                    WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(plays) + " " + ex.StackTrace);
                    ErrorLogger.LogError(ex.ToString(), "");
                    return false;
                }
            }
        }

        /// <summary>
        /// Formats a plan's number list into the OrderValue string the platform expects, choosing
        /// the format by lottery group and then by play name. Branches are tested in order and the
        /// first match wins. Groups and plays that match nothing return an empty string.
        /// </summary>
        public override string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            string numberString = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                if (playName.Contains("组选24") || playName.Contains("组选120"))
                {
                    // Group-24 and group-120 plays send their digits run together with no
                    // separator, for example ["1","2","3","4"] gives "1234".
                    numberString = string.Join("", pNumberList.ToArray());
                    return numberString;
                }
                else if (playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                {
                    numberString = pNumberList.ConcatNumbers();
                }
                else if (playName.Contains("二大小单双"))
                {
                    // Only the first entry is used, with its dashes turned into commas; for
                    // example "大-单" becomes "大,单".
                    numberString = pNumberList.FirstOrDefault();
                    numberString = numberString.Replace('-', ',');
                }
                else if (playName.IsCompoundPlay())
                {
                    // Compound plays join positions with commas and drop "*" placeholders, for
                    // example ["12","*","5"] gives "12,,5".
                    numberString = string.Join(",", pNumberList.ToArray());
                    numberString = numberString.Replace("*", "");
                }

                else if (!playName.Contains("定位胆"))
                {
                    // Order matters here: a name matching several play tests takes the first
                    // branch that matches.
                    if (playName.IsDragonTigerPlay())
                    {
                        numberString = string.Join(",", pNumberList.ToArray());
                    }
                    else if (playName.IsConcatCodePlay())
                    {
                        numberString = pNumberList.ConcatNumbers();
                    }
                    else if (playName.IsListedCodePlay())
                    {
                        numberString = string.Join(",", pNumberList.ToArray());
                    }
                    else if (playName.IsGroupPlay())
                    {
                        // Group plays send compound selections concatenated and single entries
                        // comma-separated.
                        if (playName.Contains("复式"))
                        {
                            numberString = pNumberList.ConcatNumbers();
                        }
                        else
                        {
                            numberString = string.Join(",", pNumberList.ToArray());
                        }
                    }
                    else
                    {
                        numberString = string.Join(",", pNumberList.ToArray());
                    }
                }
                else
                {
                    //定位胆
                    int bitIndex = AppState.PositionIndexMap[playName[3].ToString()];
                    // Positional plays fill five slots, placing the concatenated numbers at the
                    // slot whose index PositionIndexMap gives for the fourth character of the play
                    // name. For example, index 2 with digits 1, 3 and 5 gives "*,*,135,*,*", and
                    // removing the stars gives ",,135,,".
                    List<string> tempList = new List<string>();
                    for (int i = 0; i < 5; i++)
                    {
                        string temps = "*";
                        if (i == bitIndex)
                        {
                            temps = pNumberList.ConcatNumbers();
                        }
                        tempList.Add(temps);
                    }
                    numberString = string.Join(",", tempList.ToArray());
                    numberString = numberString.Replace("*", "");
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // 11-choose-5 single plays are comma-separated and compound plays are
                // space-separated. Other 11-choose-5 plays return an empty string.
                if (playName.IsSinglePlay())
                {
                    numberString = string.Join(",", pNumberList.ToArray());
                }
                else if (playName.IsCompoundPlay())
                {
                    numberString = string.Join(" ", pNumberList.ToArray());
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                if (playName.IsSinglePlay())
                {
                    numberString = string.Join(",", pNumberList.ToArray());
                }
                else if (playName.IsCompoundPlay())
                {
                    // PK10 compound plays are comma-joined with "*" placeholders removed, in the
                    // same way as SSC compound plays.
                    numberString = string.Join(",", pNumberList.ToArray());
                    numberString = numberString.Replace("*", "");
                }
                else if (playName.IsSumPlay())
                {
                    numberString = string.Join(",", pNumberList.ToArray());
                }
                else
                {
                    // The remaining PK10 plays are positional. Champion and runner-up are fixed at
                    // slots 0 and 1, and any other rank comes from GetRank minus one.
                    int bitIndex = -1;
                    if (playName.Contains("冠军"))
                    {
                        bitIndex = 0;
                    }
                    else if (playName.Contains("亚军"))
                    {
                        bitIndex = 1;
                    }
                    else
                    {
                        bitIndex = playName.GetRank() - 1;
                    }
                    List<string> tempList = new List<string>();
                    // The champion-guess play sends a single slot, and every other positional play
                    // sends ten.
                    int length = playName == "猜冠军猜冠军" ? 1 : 10;
                    for (int i = 0; i < length; i++)
                    {
                        string temp = "*";
                        if (i == bitIndex)
                        {
                            temp = string.Join(" ", pNumberList.ToArray());
                        }
                        tempList.Add(temp);
                    }
                    // For example, slot 1 with ["03","07"] gives "*,03 07,*,*,*,*,*,*,*,*", which
                    // becomes ",03 07,,,,,,,," once the stars are removed.
                    numberString = string.Join(",", tempList.ToArray());
                    numberString = numberString.Replace("*", "");
                }
            }
            return numberString;
        }
        public override string GetRXWZString(List<int> pRXWZ)
        {
            // A null position list gives an empty CombinationID.
            string rxwzString = "";
            if (pRXWZ != null)
            {
                List<int> tempList = new List<int>();
                for (int i = 0; i < pRXWZ.Count; i++)
                {
                    // Positions are stored zero-based but sent one-based, so [0,2,4] is sent as
                    // "1,3,5".
                    tempList.Add(pRXWZ[i] + 1);
                }
                rxwzString = tempList.JoinInts(",");
            }
            return rxwzString;
        }
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            // Maps a group and play name to the platform's play method ID. Any name not listed
            // yields an empty string, which GetPrize cannot find in BetTypes and which BetsMain
            // sends unchanged.
            string ruleIDString = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                switch (playName)
                {
                    case "前二组选单式":
                        ruleIDString = "51";
                        break;
                    case "前二组选复式":
                        ruleIDString = "50";
                        break;
                    case "后二组选单式":
                        ruleIDString = "53";
                        break;
                    case "后二组选复式":
                        ruleIDString = "52";
                        break;
                    case "前四直选单式":
                        ruleIDString = "269";
                        break;
                    case "前四直选复式":
                        ruleIDString = "268";
                        break;
                    case "前四组选24":
                        ruleIDString = "389";
                        break;
                    case "任二组选复式":
                        ruleIDString = "131";
                        break;
                    case "前三直选单式":
                        ruleIDString = "6";
                        break;
                    case "前三直选复式":
                        ruleIDString = "5";
                        break;
                    case "前三组三复式":
                        ruleIDString = "54";
                        break;
                    case "前三组三单式":
                        ruleIDString = "55";
                        break;
                    case "前三组六复式":
                        ruleIDString = "56";
                        break;
                    case "前三组六单式":
                        ruleIDString = "57";
                        break;
                    case "前三混合组选":
                        ruleIDString = "66";
                        break;
                    case "后三直选单式":
                        ruleIDString = "10";
                        break;
                    case "后三直选复式":
                        ruleIDString = "9";
                        break;
                    case "后三组三复式":
                        ruleIDString = "62";
                        break;
                    case "后三组三单式":
                        ruleIDString = "63";
                        break;
                    case "后三组六复式":
                        ruleIDString = "64";
                        break;
                    case "后三组六单式":
                        ruleIDString = "65";
                        break;
                    case "后三混合组选":
                        ruleIDString = "68";
                        break;
                    case "中三直选单式":
                        ruleIDString = "8";
                        break;
                    case "中三直选复式":
                        ruleIDString = "7";
                        break;
                    case "中三组三复式":
                        ruleIDString = "58";
                        break;
                    case "中三组三单式":
                        ruleIDString = "59";
                        break;
                    case "中三组六复式":
                        ruleIDString = "60";
                        break;
                    case "中三组六单式":
                        ruleIDString = "61";
                        break;
                    case "中三混合组选":
                        ruleIDString = "67";
                        break;
                    case "前二直选单式":
                        ruleIDString = "12";
                        break;
                    case "前二直选复式":
                        ruleIDString = "11";
                        break;
                    case "后二直选单式":
                        ruleIDString = "14";
                        break;
                    case "后二直选复式":
                        ruleIDString = "13";
                        break;
                    case "后四直选单式":
                        ruleIDString = "4";
                        break;
                    case "后四直选复式":
                        ruleIDString = "3";
                        break;
                    case "五星直选单式":
                        ruleIDString = "2";
                        break;
                    case "五星直选复式":
                        ruleIDString = "1";
                        break;
                    case "任三直选单式":
                        ruleIDString = "18";
                        break;
                    case "任三直选复式":
                        ruleIDString = "17";
                        break;
                    case "任三组三单式":
                        ruleIDString = "125";
                        break;
                    case "任三组三复式":
                        ruleIDString = "124";
                        break;
                    case "任三组六单式":
                        ruleIDString = "127";
                        break;
                    case "任三组六复式":
                        ruleIDString = "126";
                        break;
                    case "任三混合组选":
                        ruleIDString = "128";
                        break;
                    case "任二直选单式":
                        ruleIDString = "20";
                        break;
                    case "任二直选复式":
                        ruleIDString = "19";
                        break;
                    case "任二直选和值":
                        ruleIDString = "133";
                        break;
                    case "任四直选单式":
                        ruleIDString = "16";
                        break;
                    case "任四直选复式":
                        ruleIDString = "15";
                        break;
                    case "前三组选包胆":
                        ruleIDString = "80";
                        break;
                    case "中三组选包胆":
                        ruleIDString = "81";
                        break;
                    case "后三组选包胆":
                        ruleIDString = "82";
                        break;
                    case "前二组选包胆":
                        ruleIDString = "83";
                        break;
                    case "后二组选包胆":
                        ruleIDString = "84";
                        break;
                    case "五星组选120":
                        ruleIDString = "40";
                        break;
                    case "后四组选24":
                        ruleIDString = "46";
                        break;
                    case "趣味一帆风顺":
                        ruleIDString = "116";
                        break;
                    case "趣味好事成双":
                        ruleIDString = "117";
                        break;
                    case "大小单双前二大小单双":
                        ruleIDString = "114";
                        break;
                    case "大小单双后二大小单双":
                        ruleIDString = "115";
                        break;
                    default:
                        // Every SSC positional play shares one ID whatever its position; the
                        // position itself travels in the formatted number string.
                        if (playName.Contains("定位胆"))
                        {
                            ruleIDString = "21";
                        }
                        else if (playName.Contains("龙虎"))
                        {
                            // VR lotteries use a separate block of dragon-tiger IDs for the same
                            // play names.
                            if (CheckLotteryIsVR(pType))
                            {
                                switch (playName)
                                {
                                    case "龙虎万千": ruleIDString = "184"; break;
                                    case "龙虎万百": ruleIDString = "185"; break;
                                    case "龙虎万十": ruleIDString = "186"; break;
                                    case "龙虎万个": ruleIDString = "187"; break;
                                    case "龙虎千百": ruleIDString = "188"; break;
                                    case "龙虎千十": ruleIDString = "189"; break;
                                    case "龙虎千个": ruleIDString = "190"; break;
                                    case "龙虎百十": ruleIDString = "191"; break;
                                    case "龙虎百个": ruleIDString = "192"; break;
                                    case "龙虎十个": ruleIDString = "193"; break;
                                }
                            }
                            else
                            {
                                // Both switches run on the same name. Plain names only match the
                                // first and names with 新 only match the second, so at most one
                                // assignment happens.
                                switch (playName)
                                {
                                    case "龙虎万千": ruleIDString = "149"; break;
                                    case "龙虎万百": ruleIDString = "150"; break;
                                    case "龙虎万十": ruleIDString = "151"; break;
                                    case "龙虎万个": ruleIDString = "152"; break;
                                    case "龙虎千百": ruleIDString = "153"; break;
                                    case "龙虎千十": ruleIDString = "154"; break;
                                    case "龙虎千个": ruleIDString = "155"; break;
                                    case "龙虎百十": ruleIDString = "156"; break;
                                    case "龙虎百个": ruleIDString = "157"; break;
                                    case "龙虎十个": ruleIDString = "158"; break;
                                }
                                switch (playName)
                                {
                                    case "新龙虎万千": ruleIDString = "306"; break;
                                    case "新龙虎万百": ruleIDString = "307"; break;
                                    case "新龙虎万十": ruleIDString = "308"; break;
                                    case "新龙虎万个": ruleIDString = "309"; break;
                                    case "新龙虎千百": ruleIDString = "310"; break;
                                    case "新龙虎千十": ruleIDString = "311"; break;
                                    case "新龙虎千个": ruleIDString = "312"; break;
                                    case "新龙虎百十": ruleIDString = "313"; break;
                                    case "新龙虎百个": ruleIDString = "314"; break;
                                    case "新龙虎十个": ruleIDString = "315"; break;
                                }
                            }
                        }
                        else
                        {
                            // Not-positioned plays. Any other SSC name reaching here stays empty.
                            switch (playName)
                            {
                                case "不定位后三一码":
                                    ruleIDString = "110";
                                    break;
                                case "不定位后三二码":
                                    ruleIDString = "111";
                                    break;
                                case "不定位前三一码":
                                    ruleIDString = "108";
                                    break;
                                case "不定位前三二码":
                                    ruleIDString = "109";
                                    break;
                                case "不定位中三一码":
                                    ruleIDString = "147";
                                    break;
                                case "不定位中三二码":
                                    ruleIDString = "148";
                                    break;
                                case "不定位后四一码":
                                    ruleIDString = "106";
                                    break;
                                case "不定位后四二码":
                                    ruleIDString = "107";
                                    break;
                                case "不定位前四一码":
                                    ruleIDString = "104";
                                    break;
                                case "不定位前四二码":
                                    ruleIDString = "105";
                                    break;
                                case "不定位五星一码":
                                    ruleIDString = "101";
                                    break;
                                case "不定位五星二码":
                                    ruleIDString = "102";
                                    break;
                                case "不定位五星三码":
                                    ruleIDString = "103";
                                    break;
                            }
                        }
                        break;
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // Only the 11-choose-5 plays listed here are mapped; all others give an empty ID.
                switch (playName)
                {
                    case "前三直选单式":
                        ruleIDString = "1002";
                        break;
                    case "前二直选单式":
                        ruleIDString = "1008";
                        break;
                    case "任选复式一中一":
                        ruleIDString = "1037";
                        break;
                    case "任选单式一中一":
                        ruleIDString = "1038";
                        break;
                    case "任选复式二中二":
                        ruleIDString = "1039";
                        break;
                    case "任选单式二中二":
                        ruleIDString = "1040";
                        break;
                    case "任选复式三中三":
                        ruleIDString = "1041";
                        break;
                    case "任选单式三中三":
                        ruleIDString = "1042";
                        break;
                    case "任选复式四中四":
                        ruleIDString = "1043";
                        break;
                    case "任选单式四中四":
                        ruleIDString = "1044";
                        break;
                    case "任选复式五中五":
                        ruleIDString = "1045";
                        break;
                    case "任选单式五中五":
                        ruleIDString = "1046";
                        break;
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // PK10 plays are matched by exact name, except positional plays, which share one
                // ID.
                switch (playName)
                {
                    case "猜前三单式":
                        ruleIDString = "3002";
                        break;
                    case "猜前三复式":
                        ruleIDString = "3001";
                        break;
                    case "猜前三和值":
                        ruleIDString = "3028";
                        break;
                    case "猜前二单式":
                        ruleIDString = "3004";
                        break;
                    case "猜前二复式":
                        ruleIDString = "3003";
                        break;
                    case "猜前二和值":
                        ruleIDString = "3023";
                        break;
                    case "猜前四单式":
                        ruleIDString = "3010";
                        break;
                    case "猜前四复式":
                        ruleIDString = "3009";
                        break;
                    case "猜前五单式":
                        ruleIDString = "3012";
                        break;
                    case "猜前五复式":
                        ruleIDString = "3011";
                        break;
                    case "猜冠军猜冠军":
                        ruleIDString = "3005";
                        break;
                    default:
                        if (playName.Contains("定位胆")) ruleIDString = "3007";
                        break;
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // Every UpDown play uses the same method ID.
                ruleIDString = "1";
            }
            return ruleIDString;
        }
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string lotteryIDString = string.Empty;
            // A per-account platform mapping, looked up by the enum name, takes precedence over
            // the built-in table.
            if (AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out lotteryIDString))
            {
                return lotteryIDString;
            }
            // Built-in IDs. Some values repeat across types, such as CQSSC and VRSSC both being
            // "1", because VR lotteries are sent to the VR base address instead of the platform
            // line.
            switch (pType)
            {
                //时时彩
                case ConfigurationStatus.LotteryType.CQSSC: lotteryIDString = "1"; break;
                case ConfigurationStatus.LotteryType.XJSSC: lotteryIDString = "4"; break;
                case ConfigurationStatus.LotteryType.TJSSC: lotteryIDString = "5"; break;
                case ConfigurationStatus.LotteryType.YNSSC: lotteryIDString = "25"; break;
                case ConfigurationStatus.LotteryType.TXFFC: lotteryIDString = "60"; break;
                case ConfigurationStatus.LotteryType.TX5FC: lotteryIDString = "127"; break;
                case ConfigurationStatus.LotteryType.TXTFC: lotteryIDString = "128"; break;
                case ConfigurationStatus.LotteryType.GDYLFFC: lotteryIDString = "6"; break;
                case ConfigurationStatus.LotteryType.GDYL3FC: lotteryIDString = "16"; break;
                case ConfigurationStatus.LotteryType.LFDJSSC: lotteryIDString = "55"; break;
                case ConfigurationStatus.LotteryType.MD2FC: lotteryIDString = "56"; break;
                case ConfigurationStatus.LotteryType.Lottery145: lotteryIDString = "145"; break;
                case ConfigurationStatus.LotteryType.QQFFC: lotteryIDString = "59"; break;
                case ConfigurationStatus.LotteryType.HN5FC: lotteryIDString = "129"; break;
                case ConfigurationStatus.LotteryType.BJSSC: lotteryIDString = "31"; break;
                case ConfigurationStatus.LotteryType.TWSSC: lotteryIDString = "32"; break;
                case ConfigurationStatus.LotteryType.JNDSSC: lotteryIDString = "42"; break;
                case ConfigurationStatus.LotteryType.SUNDGGFFC: lotteryIDString = "150"; break;
                case ConfigurationStatus.LotteryType.SUNDSGFFC: lotteryIDString = "151"; break;
                case ConfigurationStatus.LotteryType.GDYLZSFFC: lotteryIDString = "149"; break;
                //11选5
                case ConfigurationStatus.LotteryType.SD11X5: lotteryIDString = "13"; break;
                case ConfigurationStatus.LotteryType.GD11X5: lotteryIDString = "10"; break;
                case ConfigurationStatus.LotteryType.JX11X5: lotteryIDString = "11"; break;
                case ConfigurationStatus.LotteryType.SH11X5: lotteryIDString = "12"; break;
                case ConfigurationStatus.LotteryType.XJ11X5: lotteryIDString = "38"; break;
                case ConfigurationStatus.LotteryType.JS11X5: lotteryIDString = "51"; break;
                case ConfigurationStatus.LotteryType.LN11X5: lotteryIDString = "53"; break;
                case ConfigurationStatus.LotteryType.HEB11X5: lotteryIDString = "54"; break;
                case ConfigurationStatus.LotteryType.HLJ11X5: lotteryIDString = "65"; break;
                case ConfigurationStatus.LotteryType.GDYLFF11X5: lotteryIDString = "14"; break;
                case ConfigurationStatus.LotteryType.GDYL3F11X5: lotteryIDString = "17"; break;
                //PK10
                case ConfigurationStatus.LotteryType.PK10: lotteryIDString = "19"; break;
                case ConfigurationStatus.LotteryType.XYFTPK10: lotteryIDString = "158"; break;
                case ConfigurationStatus.LotteryType.GDYLPK10: lotteryIDString = "20"; break;
                //VR
                case ConfigurationStatus.LotteryType.VRSSC: lotteryIDString = "1"; break;
                case ConfigurationStatus.LotteryType.VRSXFFC: lotteryIDString = "34"; break; //vr分分彩
                case ConfigurationStatus.LotteryType.VR3FC: lotteryIDString = "11"; break;
                case ConfigurationStatus.LotteryType.VRPK10: lotteryIDString = "2"; break;
                case ConfigurationStatus.LotteryType.SUNDCA5: lotteryIDString = "85"; break;
                case ConfigurationStatus.LotteryType.SUNDMLT5: lotteryIDString = "179"; break;
                case ConfigurationStatus.LotteryType.SUNDUS4: lotteryIDString = "163"; break;
                case ConfigurationStatus.LotteryType.SUNDSL5: lotteryIDString = "178"; break;
                case ConfigurationStatus.LotteryType.SUNDGR5: lotteryIDString = "157"; break;
                case ConfigurationStatus.LotteryType.SUNDMXG: lotteryIDString = "161"; break;
                case ConfigurationStatus.LotteryType.SUNDKT4: lotteryIDString = "159"; break;
                case ConfigurationStatus.LotteryType.SUNDAZ3: lotteryIDString = "181"; break;
            }
            // A type missing from both the mapping and the table gives an empty ID.
            return lotteryIDString;
        }

        private static string GetCgGameId(ConfigurationStatus.LotteryType type)
        {
            // Only these four types have a CG game code. Every other type yields an empty code,
            // which InputWeb still sends.
            switch (type)
            {
                case ConfigurationStatus.LotteryType.BABTLINE1FC: return "bakline1fc";
                case ConfigurationStatus.LotteryType.BAETHLINE1FC: return "baethkline1fc";
                case ConfigurationStatus.LotteryType.BABTLINE5FC: return "bakline5fc";
                case ConfigurationStatus.LotteryType.BAETHLINE5FC: return "baethkline5fc";
            }
            return "";
        }
    }
}
