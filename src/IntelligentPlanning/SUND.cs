/*
 * Adapts one lottery platform to the shared PTBase betting workflow. It builds the platform's
 * URLs, logs in with a token, reads balance and prize values, turns plans into one JSON bet
 * request and interprets the replies. Two channels exist side by side: most types use openapi
 * endpoints under GetLine(), while types for which CheckLotteryIsVR is true use a separate VR site
 * that needs its own login through VRWebLoginMain. The token LoginWeb puts on HttpHelper and the
 * cookies and Token set during VR login are kept outside the calls that follow, so login runs
 * before balance, prize or bet requests. Number formatting, play labels and method codes branch on
 * AppState.Config.Lottery.Group, not on the type passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
    /// <summary>
    /// Declares no fields of its own; it reads and writes UserID, Token, IsLoginVR and PrizeStorage
    /// and the static HttpHelper token and cookie settings.
    /// </summary>
    public class SUND : PTBase
    {
        public SUND() { }

        /// <summary>
        /// Login, index and quit pages are all the site root, so every Referer built from
        /// GetIndexLine points at the root.
        /// </summary>
        public override string GetLoginLine() { return GetLine() + "/"; }

        public override string GetIndexLine() { return GetLine() + "/"; }

        /// <summary>
        /// 获取平台访问链接
        /// </summary>
        /// <returns></returns>
        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            // Non-VR types query the openapi lottery-number endpoint; VR types instead reuse the
            // VR betting page URL from GetLotteryLine.
            string sLine = GetLine() + "/api/openapi/getLotNum";
            if (CheckLotteryIsVR(pType))
            {
                // For VR types the result depends on GetBetsLotteryID, so a type with no platform
                // code gives a page path with an empty final segment.
                sLine = GetLotteryLine(pType, false);
            }
            return sLine;
        }

        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            // This openapi balance URL is also the one LoginWeb posts to as its token check. VR
            // types read the wallet from the VR site instead, though GetAccountsMem skips VR types
            // entirely.
            string sLine = GetLine() + "/api/openapi/getBalance";
            if (CheckLotteryIsVR(pType))
                sLine = GetVRSiteLine() + "/Home/GetWalletAmount";
            return sLine;
        }

        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            // Bets go to the openapi startBet endpoint, or to the VR site's confirm action;
            // BetsMain uses this URL as both the target and the Referer.
            string sLine = GetLine() + "/api/openapi/startBet";
            if (CheckLotteryIsVR(pType))
                sLine = string.Format("{0}/Bet/Confirm", GetVRSiteLine());
            return sLine;
        }

        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            // Non-VR types get only the site root. For VR types the path ends with the platform
            // lottery code, e.g. CQSSC with its built-in code gives .../Bet/Index/1.
            string sLine = GetLine() + "/";
            if (CheckLotteryIsVR(pType))
            {
                sLine = string.Format("{0}/Bet/Index/{1}", GetVRSiteLine(), GetBetsLotteryID(pType));
            }
            return sLine;
        }

        public override string GetQuitPTLine() { return GetLine() + "/"; }

        /// <summary>
        /// Fixed base address of the VR site, used for its login check, wallet, bet page and bet
        /// confirm URLs.
        /// </summary>
        public override string GetVRSiteLine() { return "http://vr-host.example"; }

        /// <summary>
        /// 退出平台接口
        /// </summary>
        public override void QuitPT() { }

        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            // A reply counts as success when it carries any of four markers: the openapi message
            // 投注成功！ or 投注全部成功！, a JSON ErrorMessage that is null, or the bare text 投注成功. Matching
            // is by substring on the raw text, so spacing must match exactly; a reply written as
            // "message": "投注成功！" with a space after the colon would not match.
            return pResponseText.Contains(@"""message"":""投注成功！""") || pResponseText.Contains(@"""ErrorMessage"":null") ||
                pResponseText == "投注成功" || pResponseText.Contains(@"""message"":""投注全部成功！""");
        }

        public override string GetReturn(string pResponseText)
        {
            // The raw response passes through unchanged, so BetsMain gives callers the full reply
            // text as the hint.
            return pResponseText;
        }

        public override bool CheckBreakConnect(string pHint)
        {
            // A hint containing the 立即登录 prompt is taken to mean the session has ended and a new
            // login is needed.
            return pHint.Contains("立即登录");
        }

        public override string ParseBetResponse(string pResponseText)
        {
            string sMessage = "";
            // Successful replies are reduced to the same bare text that CheckReturn itself accepts
            // as success.
            if (CheckReturn(pResponseText, false)) return "投注成功";
            // Error text comes from the openapi message field first, then from the ErrorMessage
            // field; if neither is present the result is empty.
            sMessage = HelperUtils.GetBetween(pResponseText, "\"message\":\"", "\"");
            if (sMessage == "") sMessage = HelperUtils.GetBetween(pResponseText, "\"ErrorMessage\":\"", "\"");
            // Line-break tags in the platform's message are stripped so the hint shows as one
            // line.
            return sMessage.Replace("<br />", "").Replace("<br/>", "");
        }

        /// <summary>
        /// 访问平台彩种
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public override string LoginLotteryWeb(ConfigurationStatus.LotteryType pType, string pInfo = "")
        {
            string sResponse = "";
            // Opens the lottery page with a GET and the index page as Referer; the page body is
            // returned as is for the caller to inspect.
            string sUrl = GetLotteryLine(pType, true);
            string sReferer = GetIndexLine();
            HttpHelper.GetResponse(ref sResponse, sUrl, "GET", string.Empty, sReferer, AppState.DefaultTimeout, "UTF-8", true, false, "");
            return sResponse;
        }

        /// <summary>
        /// 获取彩种投注类型赔率
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="playName"></param>
        /// <returns></returns>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            try
            {
                // Prize values are cached per account, lottery type and play name, so a
                // combination that was fetched successfully is not requested again while
                // PrizeStorage keeps it.
                string sKey = string.Format("{0}_{1}_{2}", AppState.AccountData.PTID, pType, playName);
                if (PrizeStorage.TryGetValue(sKey, out string sPrize)) return sPrize;
                string sLine = GetLine() + "/api/openapi/getBonus";
                string sReferer = GetLotteryLine(pType);
                string sResponse = "";
                // The payload is written with parentheses and then turned into braces because
                // string.Format would read literal braces as placeholders. The value is
                // lotteryCode-methodCode, e.g. CQSSC with 前三直选复式 gives {"data":"1-49"}. Any
                // parenthesis inside the codes would be converted as well.
                string sRequest = string.Format("(\"data\":\"{0}\")", GetBetsLotteryID(pType) + "-" + GetPlayMethodID(pType, playName)).Replace("(", "{").Replace(")", "}");
                HttpHelper.GetJsonResponse(ref sResponse, sLine, "POST", sRequest, sReferer, AppState.DefaultTimeout, "UTF-8", true, "", false);
                // Only a reply containing the 奖金或赔率 text is treated as a prize answer. Other
                // replies are not cached, so the next call asks the server again.
                if (sResponse.Contains("奖金或赔率"))
                {
                    // The prize is the raw text between "data": and the next comma, stored and
                    // returned without parsing it as a number.
                    string sPrizeValue = HelperUtils.GetBetween(sResponse, "\"data\":", ",");
                    PrizeStorage.Add(sKey, sPrizeValue);
                    return sPrizeValue;
                }
            }
            catch { }
            // Any failure, including a network error, an unmatched reply or a thrown exception,
            // gives an empty string.
            return string.Empty;
        }

        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                // VR types are skipped, so BankBalance stays unchanged for them.
                if (CheckLotteryIsVR(pType) == false)
                {
                    string sLine = GetAccountsMemLine(pType);
                    string sReferer = GetIndexLine();
                    string sResponse = "";
                    // Posts the user ID in the same parenthesis-to-brace payload form used for
                    // prize lookups; the user ID must not contain parentheses, since they would be
                    // replaced too.
                    string sRequest = string.Format("(\"data\":\"{0}\")", UserID).Replace("(", "{").Replace(")", "}");
                    HttpHelper.GetJsonResponse(ref sResponse, sLine, "POST", sRequest, sReferer, AppState.DefaultTimeout, "UTF-8", true, "", false);

                    AppState.AccountData.BankBalance = Convert.ToDouble(HelperUtils.GetBetween(sResponse, "\"data\":", ","));
                }
            }
            catch { }
        }

        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            // Clears any token left from an earlier account before LoginWeb installs the new one.
            HttpHelper.BetsTokenKey = "";
            HttpHelper.BetsTokenValue = "";
            return LoginWeb(pID, pW, ref pHint);
        }

        /// <summary>
        /// Login here is a token check rather than a form post: the password argument is used as
        /// the token value and tested by calling the balance endpoint with the user ID.
        /// </summary>
        public bool LoginWeb(string pID, string pW, ref string pHint)
        {
            string sResponse = "";
            // Fallback hint used when the server's message shows the token could not be parsed or
            // was missing.
            string result = "挂机令牌不正确！";
            string sBetsURL = GetLine() + "/api/openapi/getBalance";
            string sReferer = GetLine();

            string sRequest = string.Format("(\"data\":\"{0}\")", UserID).Replace("(", "{").Replace(")", "}");
            // These are static HttpHelper settings, so the token stays installed after this call
            // whether login succeeds or fails, until WebLoginMain clears it.
            HttpHelper.BetsTokenKey = "token";
            HttpHelper.BetsTokenValue = pW;

            HttpHelper.GetJsonResponse(ref sResponse, sBetsURL, "POST", sRequest, sReferer, AppState.DefaultTimeout, "UTF-8", true, "", false);


            // Success is judged only by the literal "success":true in the reply, and pHint is left
            // unchanged on that path.
            if (sResponse.Contains(@"""success"":true"))
            {
                return true;
            }
            else
            {
                pHint = HelperUtils.GetBetween(sResponse, "\"message\":\"", "\"");
                // Server messages about invalid data, a null value or a JSON parse error are
                // replaced with the wrong-token hint; any other message is shown as the server
                // sent it.
                if (pHint.Contains("不正确的数据") || pHint.Contains("值不能为 null") || pHint.Contains("Unexpected character encountered while parsing value"))
                    pHint = result;
                return false;
            }
        }

        /// <summary>
        /// 平台VR彩种登入
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public override bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
        {
            // Runs the VR login once per instance: non-VR types and an instance already logged in
            // return true at once. The steps run in order: fetch VR data from the main site, copy
            // the main site's cookies to the VR host, then validate on the VR site. IsLoginVR is
            // set only after validation, so a failure at any step leaves it false and the next
            // call starts over.
            if (CheckLotteryIsVR(pType) == true && this.IsLoginVR == false)
            {
                string sVRData = "";
                if (TryGetVRData(pType, ref sVRData) == false) return false;
                string sCookies = HttpHelper.GetCookieString(this.GetUrlLine(), null);
                HttpHelper.SaveCookies(sCookies, this.GetVRHostLine());
                if (ValidateVRLogin(pType, sVRData) == false) return false;
                this.IsLoginVR = true;
            }
            return true;
        }

        /// <summary>
        /// 获取VR彩种投注数据
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="pVRData"></param>
        /// <returns></returns>
        public bool TryGetVRData(ConfigurationStatus.LotteryType pType, ref string pVRData)
        {
            // Posts an empty data field to the main site's VR endpoint. The reply must contain
            // data=, and the value is read up to the next quote, e.g. a reply holding data=ABC"
            // gives ABC.
            string sReferer = GetIndexLine();
            string sUrl = string.Format("{0}/api/vr/vrbet", GetLine());
            string sResponse = "";
            string sRequest = "{\"data\":\"\"}";
            HttpHelper.GetJsonResponse(ref sResponse, sUrl, "POST", sRequest, sReferer, AppState.DefaultTimeout, "UTF-8", true, "", false);
            bool isReturn = sResponse.Contains(@"data=");
            // When data= is absent, pVRData keeps whatever the caller passed and false is
            // returned.
            if (isReturn)
                pVRData = HelperUtils.GetBetween(sResponse, "data=", "\"");
            return isReturn;
        }

        /// <summary>
        /// 获取Tonken
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="pVRData"></param>
        /// <returns></returns>
        public bool ValidateVRLogin(ConfigurationStatus.LotteryType pType, string pVRData)
        {
            string sReferer = "";
            // The VR data is appended to the query string exactly as received, with no URL
            // encoding, and no Referer is sent.
            string sUrl = GetVRSiteLine() + "/Account/LoginValidate?version=1.0&id=WDA" + "&data=" + pVRData;
            string sResponse = "";
            HttpHelper.GetResponse(ref sResponse, sUrl, "GET", string.Empty, sReferer, AppState.DefaultTimeout, "UTF-8", true, false, "");
            bool isReturn = sResponse.Contains(@"竞速娱乐 VR") || sResponse == "";
            if (isReturn)
                Token = HelperUtils.GetBetween(sResponse, "value=\"", "\"", sResponse.IndexOf("__RequestVerificationToken"));
            return isReturn;
        }

        /// <summary>
        /// 投注主程序
        /// </summary>
        /// <param name="plan"></param>
        /// <param name="pHint"></param>
        /// <returns></returns>
        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            // A single plan is wrapped in a one-item list, so both overloads share the same
            // request building and reply handling.
            return BetsMain(new List<ConfigurationStatus.SCPlan>() { plan }, ref pHint);
        }


        /// <summary>
        /// 签单投注(联合投注)
        /// </summary>
        /// <returns></returns>
        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            // Stays false unless nothing needed betting or the server reply passes CheckReturn.
            bool isSuccess = false;
            List<object> content = new List<object>();
            try
            {
                // The first plan decides the URL, lottery code and issue number for the whole
                // request, so every plan in the list is sent under its lottery type and current
                // issue. An empty list throws here and the catch returns false.
                ConfigurationStatus.SCPlan plan = planList[0];
                string sURL = GetBetsLine(plan.Type);
                string sReferer = GetBetsLine(plan.Type);

                string sResponse = "";

                foreach (ConfigurationStatus.SCPlan scplan in planList)
                {
                    // Plans flagged IsMNBets are never sent to the platform.
                    if (scplan.IsMNBets)
                        continue;
                    //转换投注号码格式
                    Dictionary<string, Dictionary<string, List<string>>> dicNumber = scplan.PTNumberListDic;
                    // Each inner key of PTNumberListDic is passed to SkipBets, AutoTimes, FNNumber
                    // and AutoTotalMoney, and each inner entry that is not skipped becomes exactly
                    // one order.
                    foreach (string key in dicNumber.Keys)
                    {
                        Dictionary<string, List<string>> groupNumbers = dicNumber[key];

                        foreach (string number in groupNumbers.Keys)
                        {
                            if (scplan.SkipBets(number, true)) continue;
                            // The plan converts the raw entries into the platform's number list
                            // before GetNumberList formats them into one string.
                            List<string> numberList = scplan.GetPTNumberList(groupNumbers[number]);

                            int nRound = scplan.FNNumber(number);

                            // The property names, including mutli, changci, Local and orderlist,
                            // become the JSON keys sent, so renaming them changes the request.
                            // Local carries the plan's RXWZ positions in the form
                            // GetRXWZStringByType builds for the plan's type.
                            var order = new
                            {
                                playName = GetPlayString(scplan.Play),
                                methodid = GetPlayMethodID(scplan.Type, scplan.Play),
                                mutli = Convert.ToInt32(scplan.AutoTimes(number, true)),
                                money = scplan.Money,
                                Local = GetRXWZStringByType(scplan.Type, scplan.RXWZ),
                                changci = nRound,
                                amount = scplan.AutoTotalMoney(number, true),
                                orderlist = GetNumberList(scplan.Type, numberList, scplan.Play),
                            };
                            content.Add(order);
                        }
                    }
                }
                // If every plan was flagged IsMNBets or every number skipped, no request is made
                // and success is reported with the 投注成功 hint.
                if (content.Count == 0)
                {
                    isSuccess = true;
                    pHint = "投注成功";
                    return isSuccess;
                }

                // The outer flags and the zero top-level amount are fixed values; money goes in
                // each order's amount. The issue comes from GetBetsExpect, which formats it by the
                // configured lottery rather than by the plan's type.
                var request = new
                {
                    isOrder = true,
                    IsNow = false,
                    runType = "1",
                    data = new
                    {
                        lotteryid = GetBetsLotteryID(plan.Type),
                        expect = GetBetsExpect(plan.CurrentExpect),
                        isbuy = true,
                        userid = UserID,
                        amount = 0,
                        orderlist = content,
                        customerBankerOrderLists = new List<string>()
                    }
                };

                string requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                // Bets use AppState.BetsTimeout instead of the default timeout the other calls
                // use.
                HttpHelper.GetJsonResponse(ref sResponse, sURL, "POST", requestStr, sReferer, AppState.BetsTimeout, "UTF-8", true, "", true);
                if (isSuccess = CheckReturn(sResponse, true))
                {
                    // On success the reply's data value, read up to the next comma, becomes the
                    // new balance.
                    string sMoney = HelperUtils.GetBetween(sResponse, "\"data\":", ",");
                    AppState.AccountData.BankBalance = Convert.ToDouble(sMoney);
                }
                // pHint gets the whole raw reply whether the bet succeeded or not;
                // ParseBetResponse can reduce it to a short message.
                pHint = GetReturn(sResponse);
            }
            catch (Exception e)
            {
                // The log entry holds the serialised orders built so far plus the stack trace,
                // while ErrorLogger gets the full exception text.
                WebLog.WebLogAgent.Error("投注报错:" + Newtonsoft.Json.JsonConvert.SerializeObject(content) + " " + e.StackTrace);
                ErrorLogger.LogError(e.ToString(), "");
            }

            return isSuccess;
        }

        /// <summary>
        /// 号码转换
        /// </summary>
        /// <param name="pNumberList"></param>
        /// <returns></returns>
        public string GetNumberList(ConfigurationStatus.LotteryType pType, List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            // Returns an empty string for any play name or group that no branch covers.
            string numbers = "";

            // The format depends on the VR flag of pType and on the configured lottery group, not
            // on which group pType belongs to.
            if (CheckLotteryIsVR(pType))
            {
                if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
                {
                    // For compound SSC plays each entry stays one position field: entries are
                    // joined with commas and placeholder stars dropped, e.g. entries 12, * and 5
                    // give 12,,5.
                    if (HelperUtils.IsCompoundPlay(playName))//三星
                    {
                        List<string> numList = new List<string>();
                        for (int i = 0; i < pNumberList.Count; i++)
                        {
                            numList.Add(pNumberList[i]);
                        }
                        numbers = HelperUtils.JoinList(numList, ",");
                        numbers = numbers.Replace("*", "");
                    }
                    else if (!playName.Contains("定位胆"))
                    {
                        // On the VR site, group compound plays send all numbers run together by
                        // ConcatList; other plays are joined with commas.
                        if (HelperUtils.IsGroupPlay(playName) && playName.Contains("复式")) //两星
                            numbers = HelperUtils.ConcatList(pNumberList);
                        else
                        {
                            numbers = HelperUtils.JoinList(pNumberList, ",");
                        }
                    }
                    else
                    {
                        // The play name's fourth character (index 3) picks the position through
                        // PositionIndexMap; a shorter name or a character missing from the map
                        // throws. Five slots are built with the numbers in the chosen slot and
                        // stars elsewhere; with position 2 that is *,*,X,*,*, which becomes ,,X,,
                        // once stars are removed.
                        int nPosition = AppState.PositionIndexMap[playName[3].ToString()];
                        List<string> numList = new List<string>();
                        for (int i = 0; i < 5; i++)
                        {
                            string sPlace = "*";
                            if (i == nPosition)
                                sPlace = HelperUtils.ConcatList(pNumberList);
                            numList.Add(sPlace);
                        }
                        numbers = HelperUtils.JoinList(numList, ",");
                        numbers = numbers.Replace("*", "");
                    }
                }
                else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
                {
                    // VR 11x5 single plays separate numbers with commas, compound plays with
                    // spaces.
                    if (HelperUtils.IsSinglePlay(playName))
                    {
                        numbers = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else if (HelperUtils.IsCompoundPlay(playName))
                    {
                        numbers = HelperUtils.JoinList(pNumberList, " ");
                    }
                }
                else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
                {
                    if (HelperUtils.IsSinglePlay(playName))
                    {
                        numbers = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else if (HelperUtils.IsCompoundPlay(playName))
                    {
                        numbers = HelperUtils.JoinList(pNumberList, ",");
                        numbers = numbers.Replace("*", "");
                    }
                    else
                    {
                        // The slot is 0 for names containing 冠军, 1 for 亚军, otherwise GetRank minus
                        // one. The 冠军 test comes first, so 猜冠军猜冠军 gets slot 0 when it reaches this
                        // branch, and with k set to 1 only that slot is built, giving just the
                        // space-joined numbers.
                        int num = -1;
                        if (playName.Contains("冠军"))
                            num = 0;
                        else if (playName.Contains("亚军"))
                            num = 1;
                        else
                            num = (HelperUtils.GetRank(playName) - 1);
                        List<string> numList = new List<string>();
                        int k = 10;
                        if (playName == "猜冠军猜冠军")
                            k = 1;
                        // Ten slots are built for PK10 positions; every slot except the chosen one
                        // becomes empty after stars are removed, e.g. slot 1 gives ,X,,,,,,,, with
                        // X the space-joined numbers.
                        for (int i = 0; i < k; i++)
                        {
                            string sPlace = "*";
                            if (i == num)
                                sPlace = HelperUtils.JoinList(pNumberList, " ");
                            numList.Add(sPlace);
                        }
                        numbers = HelperUtils.JoinList(numList, ",");
                        numbers = numbers.Replace("*", "");
                    }
                }
            }
            else
            {
                if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
                {
                    if (HelperUtils.IsCompoundPlay(playName))//三星
                    {
                        // Same compound rule as the VR branch: entries joined with commas and
                        // stars removed.
                        numbers = HelperUtils.JoinList(pNumberList, ",");
                        numbers = numbers.Replace("*", "");
                    }
                    else if (playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                    {
                        // These two plays send the list joined with commas by string.Join
                        // directly.
                        numbers = string.Join(",", pNumberList.ToArray());
                    }
                    else if (playName.Contains("二大小单双"))
                    {
                        // Only the first entry is used, with its dashes turned into commas, e.g.
                        // 1-3 becomes 1,3. The list needs at least one entry, because
                        // FirstOrDefault gives null on an empty list and Replace then throws.
                        numbers = pNumberList.FirstOrDefault();
                        numbers = numbers.Replace("-", ",");
                    }
                    else if (!playName.Contains("定位胆"))
                    {

                        // All three sub-branches produce the same comma-joined string, unlike the
                        // VR side, where group compound plays are run together.
                        if (HelperUtils.IsGroupPlay(playName)) //前二
                            numbers = HelperUtils.JoinList(pNumberList, ",");
                        else if (playName.Contains("复式"))
                        {
                            numbers = HelperUtils.JoinList(pNumberList, ",");
                        }
                        else
                        {
                            numbers = HelperUtils.JoinList(pNumberList, ",");
                        }
                    }
                    else
                    {
                        // Same five-slot layout as the VR 定位胆 case, with the same dependence on
                        // the play name's fourth character.
                        int nPosition = AppState.PositionIndexMap[playName[3].ToString()];
                        List<string> numList = new List<string>();
                        for (int i = 0; i < 5; i++)
                        {
                            string sPlace = "*";
                            if (i == nPosition)
                                sPlace = HelperUtils.ConcatList(pNumberList);
                            numList.Add(sPlace);
                        }
                        numbers = HelperUtils.JoinList(numList, ",");
                        numbers = numbers.Replace("*", "");
                    }
                }
                else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
                {
                    // Non-VR 11x5 uses commas for both compound and single plays; any other 11x5
                    // play gives an empty string.
                    if (HelperUtils.IsCompoundPlay(playName))
                    {
                        numbers = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else if (HelperUtils.IsSinglePlay(playName))
                    {
                        numbers = HelperUtils.JoinList(pNumberList, ",");
                    }
                }
                else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
                {
                    if (HelperUtils.IsSinglePlay(playName))
                    {
                        numbers = HelperUtils.JoinList(pNumberList, ",");
                    }
                    else if (HelperUtils.IsCompoundPlay(playName))
                    {
                        numbers = HelperUtils.JoinList(pNumberList, ",");
                        numbers = numbers.Replace("*", "");
                    }
                    else
                    {
                        // Same slot choice as the VR PK10 case, including slot 0 for 猜冠军猜冠军.
                        int num = -1;
                        if (playName.Contains("冠军"))
                            num = 0;
                        else if (playName.Contains("亚军"))
                            num = 1;
                        else
                            num = HelperUtils.GetRank(playName) - 1;
                        List<string> numList = new List<string>();
                        int k = 10;
                        if (playName == "猜冠军猜冠军")
                            k = 1;
                        for (int i = 0; i < k; i++)
                        {
                            string sPlace = "*";
                            if (i == num)
                                sPlace = HelperUtils.JoinList(pNumberList, " ");
                            numList.Add(sPlace);
                        }
                        numbers = HelperUtils.JoinList(numList, ",");
                        numbers = numbers.Replace("*", "");
                        // Only the non-VR branch turns the spaces of a 猜冠军猜冠军 list into commas,
                        // e.g. 01 02 becomes 01,02.
                        if (playName == "猜冠军猜冠军")
                            numbers = numbers.Replace(" ", ",");
                    }
                }
            }

            return numbers;
        }

        /// <summary>
        /// VR types send one-based indexes, e.g. [0,2] becomes 1,3, while other types send the name
        /// PositionNameMap holds for each zero-based index. A null list gives an empty string, and
        /// an index missing from PositionNameMap throws.
        /// </summary>
        public string GetRXWZStringByType(ConfigurationStatus.LotteryType pType, List<int> pRXWZ)
        {
            string rxwzString = "";
            if (CheckLotteryIsVR(pType))
            {
                if (pRXWZ != null)
                {
                    List<int> positionList = new List<int>();
                    for (int i = 0; i < pRXWZ.Count; i++)
                        positionList.Add(pRXWZ[i] + 1);
                    rxwzString = HelperUtils.JoinInts(positionList, ",");
                }
            }
            else
            {
                if (pRXWZ != null)
                {
                    List<string> positionNames = new List<string>();
                    for (int i = 0; i < pRXWZ.Count; i++)
                    {
                        positionNames.Add(AppState.PositionNameMap[pRXWZ[i]]);
                    }
                    rxwzString = HelperUtils.JoinList(positionNames, ",");
                }
            }
            return rxwzString;
        }

        /// <summary>
        /// 玩法转换
        /// </summary>
        /// <returns></returns>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            // Maps a play name to the platform's method code for the configured group, using fixed
            // literals. Unlisted names get an empty string, except that every SSC name containing
            // 定位胆 shares code 79 and every PK10 name containing it shares 601. The 11x5 switch has
            // no such default.
            string methodID = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                switch (playName)
                {
                    #region
                    //前四
                    case "前四直选复式": methodID = "120"; break;
                    case "前四直选单式": methodID = "121"; break;
                    //前三
                    case "前三直选单式": methodID = "50"; break;
                    case "前三直选复式": methodID = "49"; break;
                    case "前三组三复式": methodID = "54"; break;
                    case "前三组三单式": methodID = "55"; break;
                    case "前三组六复式": methodID = "56"; break;
                    case "前三组六单式": methodID = "57"; break;
                    case "前三混合组选": methodID = "58"; break;
                    //后三
                    case "后三直选单式": methodID = "22"; break;
                    case "后三直选复式": methodID = "21"; break;
                    case "后三组三复式": methodID = "26"; break;
                    case "后三组三单式": methodID = "27"; break;
                    case "后三组六复式": methodID = "28"; break;
                    case "后三组六单式": methodID = "29"; break;
                    case "后三混合组选": methodID = "30"; break;
                    //中三
                    case "中三直选单式": methodID = "36"; break;
                    case "中三直选复式": methodID = "35"; break;
                    case "中三组三复式": methodID = "40"; break;
                    case "中三组三单式": methodID = "41"; break;
                    case "中三组六复式": methodID = "42"; break;
                    case "中三组六单式": methodID = "43"; break;
                    case "中三混合组选": methodID = "44"; break;
                    //前二
                    case "前二直选单式": methodID = "72"; break;
                    case "前二直选复式": methodID = "71"; break;
                    case "前二组选单式": methodID = "76"; break;
                    case "前二组选复式": methodID = "75"; break;
                    //后二
                    case "后二直选单式": methodID = "64"; break;
                    case "后二直选复式": methodID = "63"; break;
                    case "后二组选单式": methodID = "68"; break;
                    case "后二组选复式": methodID = "67"; break;
                    case "后四直选单式": methodID = "15"; break;
                    case "后四直选复式": methodID = "14"; break;
                    case "五星直选单式": methodID = "2"; break;
                    case "五星直选复式": methodID = "1"; break;
                    //任三
                    case "任三直选单式": methodID = "99"; break;
                    case "任三直选复式": methodID = "98"; break;
                    case "任三组三单式": methodID = "102"; break;
                    case "任三组三复式": methodID = "101"; break;
                    case "任三组六单式": methodID = "104"; break;
                    case "任三组六复式": methodID = "103"; break;
                    case "任三混合组选": methodID = "105"; break;
                    //任二
                    case "任二直选单式": methodID = "93"; break;
                    case "任二直选复式": methodID = "92"; break;
                    case "任二组选单式": methodID = "96"; break;
                    case "任二组选复式": methodID = "95"; break;
                    //任四
                    case "任四直选单式": methodID = "108"; break;
                    case "任四直选复式": methodID = "107"; break;
                    case "不定位前三一码": methodID = "81"; break;
                    case "不定位前三二码": methodID = "83"; break;
                    case "不定位后三一码": methodID = "80"; break;
                    case "不定位后三二码": methodID = "82"; break;
                    case "不定位五星二码": methodID = "86"; break;
                    case "不定位五星三码": methodID = "87"; break;
                    case "前三组选包胆": methodID = "60"; break;
                    case "中三组选包胆": methodID = "46"; break;
                    case "后三组选包胆": methodID = "32"; break;
                    case "前二组选包胆": methodID = "78"; break;
                    case "后二组选包胆": methodID = "70"; break;
                    case "任二直选和值": methodID = "94"; break;
                    case "任三直选和值": methodID = "100"; break;
                    case "任二组选和值": methodID = "97"; break;
                    case "任三组选和值": methodID = "106"; break;
                    case "趣味一帆风顺": methodID = "10"; break;
                    case "趣味好事成双": methodID = "11"; break;
                    case "大小单双前二大小单双": methodID = "88"; break;
                    case "大小单双后二大小单双": methodID = "89"; break;
                    #endregion
                    #region 定位胆
                    default:
                        if (playName.Contains("定位胆"))
                            methodID = "79";
                        break;
                        #endregion
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                switch (playName)
                {
                    #region 任选
                    case "前二直选单式": methodID = "207"; break;
                    case "前三直选单式": methodID = "202"; break;//前三
                    case "任选复式一中一": methodID = "215"; break;
                    case "任选复式二中二": methodID = "216"; break;
                    case "任选复式三中三": methodID = "217"; break;
                    case "任选复式四中四": methodID = "218"; break;
                    case "任选复式五中五": methodID = "219"; break;
                    case "任选单式一中一": methodID = "223"; break;
                    case "任选单式二中二": methodID = "224"; break;
                    case "任选单式三中三": methodID = "225"; break;
                    case "任选单式四中四": methodID = "226"; break;
                    case "任选单式五中五": methodID = "227"; break;
                        #endregion
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    #region 前三
                    case "猜前三单式": methodID = "606"; break;
                    case "猜前三复式": methodID = "605"; break;
                    case "猜前二单式": methodID = "604"; break;
                    case "猜前二复式": methodID = "603"; break;
                    case "猜前四单式": methodID = "608"; break;
                    case "猜前四复式": methodID = "607"; break;
                    case "猜前五单式": methodID = "610"; break;
                    case "猜前五复式": methodID = "609"; break;
                    case "猜冠军猜冠军": methodID = "602"; break;
                    default:
                        if (playName.Contains("定位胆"))
                            methodID = "601";
                        break;
                        #endregion
                }
            }
            return methodID;
        }

        /// <summary>
        /// 获取玩法名
        /// </summary>
        /// <param name="playName"></param>
        /// <returns></returns>
        public override string GetPlayString(string playName)
        {
            // Returns the bracketed label sent as each order's playName; unlisted names give an
            // empty string. All SSC 定位胆 names map to one label and all PK10 定位胆 names to another.
            string playString = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                switch (playName)
                {
                    #region 
                    case "前三直选单式": playString = "[前三直选_单式]"; break;
                    case "前三直选复式": playString = "[前三直选_复式]"; break;
                    case "前三组三复式": playString = "[前三组选_组三复式]"; break;
                    case "前三组三单式": playString = "[前三组选_组三单式]"; break;
                    case "前三组六复式": playString = "[前三组选_组六复式]"; break;
                    case "前三组六单式": playString = "[前三组选_组六单式]"; break;
                    case "后三直选单式": playString = "[后三直选_单式]"; break;
                    case "后三直选复式": playString = "[后三直选_复式]"; break;
                    case "后三组三复式": playString = "[后三组选_组三复式]"; break;
                    case "后三组三单式": playString = "[后三组选_组三单式]"; break;
                    case "后三组六复式": playString = "[后三组选_组六复式]"; break;
                    case "后三组六单式": playString = "[后三组选_组六单式]"; break;
                    case "中三直选单式": playString = "[中三直选_单式]"; break;
                    case "中三直选复式": playString = "[中三直选_复式]"; break;
                    case "中三组三复式": playString = "[中三组选_组三复式]"; break;
                    case "中三组三单式": playString = "[中三组选_组三单式]"; break;
                    case "中三组六复式": playString = "[中三组选_组六复式]"; break;
                    case "中三组六单式": playString = "[中三组选_组六单式]"; break;
                    case "前二直选单式": playString = "[前二直选_单式]"; break;
                    case "前二直选复式": playString = "[前二直选_复式]"; break;
                    case "后二直选单式": playString = "[后二直选_单式]"; break;
                    case "后二直选复式": playString = "[后二直选_复式]"; break;
                    case "后四直选单式": playString = "[四星直选_单式]"; break;
                    case "后四直选复式": playString = "[四星直选_复式]"; break;
                    case "五星直选单式": playString = "[五星直选_单式]"; break;
                    case "五星直选复式": playString = "[五星直选_复式]"; break;
                    case "任三直选单式": playString = "[任三直选_直选单式]"; break;
                    case "任三直选复式": playString = "[任三直选_直选复式]"; break;
                    case "任三组三单式": playString = "[任三组选_组三单式]"; break;
                    case "任三组三复式": playString = "[任三组选_组三复式]"; break;
                    case "任三组六单式": playString = "[任三组选_组六单式]"; break;
                    case "任三组六复式": playString = "[任三组选_组六复式]"; break;
                    case "任二直选单式": playString = "[任二直选_直选单式]"; break;
                    case "任二直选复式": playString = "[任选二_直选复式]"; break;
                    case "任四直选单式": playString = "[任四直选_直选单式]"; break;
                    case "任四直选复式": playString = "[任选四_直选复式]"; break;
                    default:
                        if (playName.Contains("定位胆"))
                            playString = "[定位胆_定位胆1]";
                        break;
                    #endregion
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                switch (playName)
                {
                    #region 任选
                    case "前三直选单式": playString = "[三码_前三直选单式]"; break;
                    case "前二直选单式": playString = "[二码_前二直选单式]"; break;
                    case "任选复式一中一": playString = "[任选复式_任选一中一]"; break;
                    case "任选复式二中二": playString = "[任选复式_任选二中二]"; break;
                    case "任选复式三中三": playString = "[任选复式_任选三中三]"; break;
                    case "任选复式四中四": playString = "[任选复式_任选四中四]"; break;
                    case "任选复式五中五": playString = "[任选复式_任选五中五]"; break;
                    case "任选单式一中一": playString = "[任选单式_任选一中一]"; break;
                    case "任选单式二中二": playString = "[任选单式_任选二中二]"; break;
                    case "任选单式三中三": playString = "[任选单式_任选三中三]"; break;
                    case "任选单式四中四": playString = "[任选单式_任选四中四]"; break;
                    case "任选单式五中五": playString = "[任选单式_任选五中五]"; break;
                        #endregion
                }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    #region 前三
                    case "猜前三单式": playString = "[精确前三_单式]"; break;
                    case "猜前三复式": playString = "[精确前三_精确前三]"; break;
                    case "猜前二单式": playString = "[精确前二_单式]"; break;
                    case "猜前二复式": playString = "[精确前二_精确前二]"; break;
                    case "猜前四单式": playString = "[精确前四_单式]"; break;
                    case "猜前四复式": playString = "[精确前四_精确前四]"; break;
                    case "猜前五单式": playString = "[精确前五_单式]"; break;
                    case "猜前五复式": playString = "[精确前五_精确前五]"; break;
                    case "猜冠军猜冠军": playString = "[精确前一_猜冠军]"; break;
                    default:
                        if (playName.Contains("定位胆"))
                            playString = "[定位胆_定位胆]";
                        break;
                    #endregion
                }
            }
            return playString;
        }

        /// <summary>
        /// 获取平台彩种ID
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            // An account-level mapping keyed by the enum name takes precedence over the built-in
            // table, so a type's code can be set per account without touching the switch. A type
            // found in neither place gets no code, which then flows into lottery IDs, prize
            // request payloads and VR page paths.
            string sTypeID = string.Empty;
            if (AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out sTypeID))
            {
                return sTypeID;
            }
            switch (pType)
            {
                case ConfigurationStatus.LotteryType.CQSSC://重庆时时彩
                    sTypeID = "1";
                    break;
                case ConfigurationStatus.LotteryType.XJSSC://新疆时时彩
                    sTypeID = "4";
                    break;
                case ConfigurationStatus.LotteryType.TXFFC:
                    sTypeID = "16";
                    break;
                case ConfigurationStatus.LotteryType.TX5FC:
                    sTypeID = "17";
                    break;
                case ConfigurationStatus.LotteryType.TXTFC:
                    sTypeID = "19";
                    break;
                case ConfigurationStatus.LotteryType.LFHGSSC:
                    sTypeID = "11";
                    break;
                case ConfigurationStatus.LotteryType.LFDJSSC:
                    sTypeID = "12";
                    break;
                case ConfigurationStatus.LotteryType.MD2FC:
                    sTypeID = "18";
                    break;
                case ConfigurationStatus.LotteryType.TWSSC:
                    sTypeID = "10";
                    break;

                case ConfigurationStatus.LotteryType.QQFFC:
                    sTypeID = "15";
                    break;

                case ConfigurationStatus.LotteryType.SUNDHN5FC:
                    sTypeID = "92";
                    break;

                case ConfigurationStatus.LotteryType.HN5FC:
                    sTypeID = "95";
                    break;

                case ConfigurationStatus.LotteryType.SUNDGGFFC:
                    sTypeID = "93";
                    break;

                case ConfigurationStatus.LotteryType.SUNDSGFFC:
                    sTypeID = "94";
                    break;
                case ConfigurationStatus.LotteryType.GD11X5:  //"广东十一选五" };
                    sTypeID = "103";
                    break;

                case ConfigurationStatus.LotteryType.SD11X5:  //"山东十一选五" };
                    sTypeID = "101";
                    break;

                case ConfigurationStatus.LotteryType.JX11X5:  //"江西十一选五" };
                    sTypeID = "102";
                    break;

                case ConfigurationStatus.LotteryType.JS11X5:  //"江苏十一选五" };
                    sTypeID = "106";
                    break;

                case ConfigurationStatus.LotteryType.SH11X5:  //"上海11选5" };
                    sTypeID = "107";
                    break;
                case ConfigurationStatus.LotteryType.XYFTPK10:  //"幸运飞艇" };
                    sTypeID = "306";
                    break;

                case ConfigurationStatus.LotteryType.SUND5FPK10:
                    sTypeID = "305";
                    break;
                case ConfigurationStatus.LotteryType.SUNDCA5:
                    sTypeID = "85";
                    break;
                case ConfigurationStatus.LotteryType.SUNDMLT5:
                    sTypeID = "86";
                    break;
                case ConfigurationStatus.LotteryType.SUNDUS4:
                    sTypeID = "87";
                    break;
                case ConfigurationStatus.LotteryType.SUNDSL5:
                    sTypeID = "88";
                    break;
                case ConfigurationStatus.LotteryType.SUNDGR5:
                    sTypeID = "89";
                    break;
                case ConfigurationStatus.LotteryType.SUNDMXG:
                    sTypeID = "90";
                    break;
                case ConfigurationStatus.LotteryType.SUNDKT4:
                    sTypeID = "98";
                    break;
                case ConfigurationStatus.LotteryType.BAETHLFC:
                    sTypeID = "82";
                    break;

                case ConfigurationStatus.LotteryType.BABTCLFC:
                    sTypeID = "80";
                    break;

                case ConfigurationStatus.LotteryType.BAETH5FC:
                    sTypeID = "83";
                    break;

                case ConfigurationStatus.LotteryType.BABTC5FC:
                    sTypeID = "81";
                    break;
                case ConfigurationStatus.LotteryType.VR1FC:
                    sTypeID = "21";
                    break;
                case ConfigurationStatus.LotteryType.VR5FC:
                    sTypeID = "97";
                    break;
                case ConfigurationStatus.LotteryType.VR1F11X5:
                    sTypeID = "108";
                    break;
                case ConfigurationStatus.LotteryType.VR5F11X5:
                    sTypeID = "109";
                    break;
            }
            return sTypeID;
        }

        /// <summary>
        /// 期号转换
        /// </summary>
        /// <param name="pExpect"></param>
        /// <returns></returns>
        public override string GetBetsExpect(string pExpect, string string_0 = "")
        {
            // Converts the issue number to the platform's form for the lottery in AppState.Config,
            // not a plan's type. After HelperUtils.ToMatchExpect, the listed 11x5 types and XJSSC
            // replace each "-0" with "-", e.g. 123-045 becomes 123-45 and 123-005 becomes 123-05.
            // The listed VR types drop every dash, e.g. 123-045 becomes 123045.
            string type = AppState.Config.Lottery.ID;

            string expect = HelperUtils.ToMatchExpect(pExpect, type);
            if (type == "XJSSC" || type == "SD11X5" || type == "GD11X5" || type == "JX11X5" || type == "JS11X5" || type == "SH11X5")
            {
                expect = expect.Replace("-0", "-");
            }
            else if (type == "VRSSC" || type == "VRHXSSC" || type == "VR3FC")
            {
                expect = expect.Replace("-", "");
            }

            // GetAppExpect then receives the configured lottery type with pIsBets set to true.
            return GetAppExpect(AppState.Config.Lottery.Type, expect, true);
        }

        /// <summary>
        /// Only TX5FC and TXTFC change. For betting, a zero is inserted after each dash, e.g.
        /// 123-45 becomes 123-045. Otherwise each "-0" becomes "-", which reverses that step. Every
        /// other type passes through unchanged.
        /// </summary>
        public override string GetAppExpect(ConfigurationStatus.LotteryType pType, string pExpect, bool pIsBets = false)
        {
            string sExpect = pExpect;
            if (pType == ConfigurationStatus.LotteryType.TX5FC || pType == ConfigurationStatus.LotteryType.TXTFC)
                sExpect = pIsBets ? sExpect.Replace("-", "-0") : sExpect.Replace("-0", "-");
            return sExpect;
        }
    }
}
