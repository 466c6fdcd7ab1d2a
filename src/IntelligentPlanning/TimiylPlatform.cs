/*
 * Logs in to one web lottery platform, keeps its session alive, reads the wallet balance, fetches
 * prize rates and places bets through its JSON API, with every URL built on GetLine(). InputWeb
 * posts the credentials, stores the returned token in HttpHelper's static token fields and sets
 * ExpireTime, which DoRefreshToken checks before it touches the session. BetsMain walks each
 * plan's number groups and turns each entry into a '~'-separated slip via GenBettingSlipString.
 * That method combines GetNumberString, GetPlayMethodID, GetDig, a unit code and the Bonus value
 * that GetSite sets. Number formats and play IDs branch on AppState.Config.Lottery.Group (SSC,
 * GPPK10, GP11X5, GP3D), and GetPrize caches its results in PrizeStorage.
 */
namespace IntelligentPlanning
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using WebLog;

    /// <summary>
    /// Each override answers one PTBase hook for this platform; several URL getters ignore their
    /// pType argument and differ only in the path they append to GetLine().
    /// </summary>
    public class TimiylPlatform : PTBase
    {
        /// <summary>
        /// Set to now plus 230 minutes on a successful login and to now plus 20 minutes after each
        /// session touch; while DateTime.Now is earlier than this, DoRefreshToken does nothing. Its
        /// default is DateTime.MinValue, so a refresh before any login always sends the request.
        /// </summary>
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// Wraps the single plan in a one-element list so single and batch bets share one
        /// request-building path.
        /// </summary>
        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            return this.BetsMain(new List<ConfigurationStatus.SCPlan> { plan }, ref pHint);
        }

        /// <summary>
        /// Builds slips for every plan that is not IsMNBets, sums their stake and sends all of them
        /// as one order. The lottery type, issue number and URL come from the first plan only, so
        /// every plan in the list must share them. Returns true only when the response passes
        /// CheckReturn, and pHint carries the message shown to the user.
        /// </summary>
        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            bool returnValue = false;
            // Declared outside the try so the catch block can log whatever slips were built before
            // the failure.
            List<string> betsSlip = new List<string>();
            try
            {
                // An empty list throws here, and the catch turns that into a false return.
                ConfigurationStatus.SCPlan p = planList[0];
                string str = this.GetBetsLine(p.Type);

                string responseText = "";
                double bets = 0;
                foreach (var plan in planList)
                {
                    // IsMNBets plans produce no slip and add no stake; when every plan is one of
                    // these, betsSlip stays empty and the early success return below fires.
                    if (!plan.IsMNBets)
                    {
                        var numberGroups = plan.PTNumberListDic;
                        // Each key names a number group; the same key is passed to AutoMoney,
                        // AutoTimes and GenBettingSlipString, so every group can carry its own
                        // amount and multiple.
                        foreach (string key in numberGroups.Keys)
                        {
                            #region 生成数据
                            var numberDic = numberGroups[key];
                            foreach (var numberKey in numberDic.Keys)
                            {
                                // An entry that SkipBets rejects adds neither a slip nor any stake
                                // to the order.
                                if (!plan.SkipBets(numberKey, true))
                                {
                                    string betstring = string.Empty;
                                    List<string> numbers = numberDic[numberKey];
                                    // For the 三同号单选 and 二同号单选 plays, each number becomes its own
                                    // slip, and the slips are joined by ';', the same separator
                                    // used between entries, so ["111","222"] is sent as two slips
                                    // "slipA;slipB".
                                    if (plan.PlayName.Contains("三同号单选") || plan.PlayName.Contains("二同号单选"))
                                    {
                                        List<string> list = new List<string>();
                                        foreach (var n in numbers)
                                        {

                                            List<string> singleNumber = new List<string> { n };
                                            list.Add(this.GenBettingSlipString(plan, singleNumber, key));
                                        }

                                        betstring = string.Join(";", list.ToArray());
                                    }
                                    else
                                    {
                                        betstring = this.GenBettingSlipString(plan, numbers, key);
                                    }

                                    // Stake grows by AutoMoney for the group times the code count
                                    // that HelperUtils.GetBetsCodeCount reports for the entry. It
                                    // is added once per entry even when the branch above split
                                    // that entry into several slips.
                                    bets += plan.AutoMoney(key, true) * HelperUtils.GetBetsCodeCount(plan.GetPTNumberList(numberDic[numberKey]), plan.Play, plan.RXWZ);
                                    betsSlip.Add(betstring);
                                }
                            }
                            #endregion
                        }
                    }
                }


                // Nothing to send, for example when every entry was skipped or the groups were
                // empty; the method then reports success without making a request.
                if (betsSlip.Count == 0)
                {

                    returnValue = true;
                    pHint = "投注成功";

                    return returnValue;
                }

                // Order body: type is the platform lottery ID from LotteryPlatformMapping, expect
                // is the first plan's issue, bets is the summed stake and betslip holds every slip
                // joined by ';'; the remaining fields are fixed constants.
                var betsCode = new
                {
                    type = this.GetBetsLotteryID(p.Type),
                    expect = p.CurrentExpect,
                    lpc = false,
                    pii = false,
                    bets = bets,
                    useCoupon = false,
                    viewToken = "AIR",
                    series = 1,
                    isTrial = false,
                    wager = 1,
                    betslip = string.Join(";", betsSlip.ToArray())
                };
                // Sends the serialized order as a JSON POST; the reply body lands in responseText
                // for the checks below.
                HttpHelper.GetJsonResponse(ref responseText, str, "POST", Newtonsoft.Json.JsonConvert.SerializeObject(betsCode),
                                      str, AppState.DefaultTimeout, "UTF-8", true, "", true);
                // Success rests only on finding the bettingStatus SUCCESS text in the reply.
                returnValue = this.CheckReturn(responseText, true);

                if (returnValue)
                {
                    pHint = "第" + p.CurrentExpect + "期投注成功";
                }
                else
                {
                    // On failure the hint is the server's message field, taken by text search
                    // between the quotes rather than by parsing the JSON.
                    pHint = HelperUtils.GetBetween(responseText, "\"message\":\"", "\"", 0);
                }
            }
            catch (Exception ex)
            {
                // Logs the slips built so far with the stack trace, and hands the full exception
                // text to ErrorLogger. The method then returns returnValue, which is still false
                // unless the response check had already passed.
                WebLogAgent.Error("投注报错:" + Newtonsoft.Json.JsonConvert.SerializeObject(betsSlip) + " " + ex.StackTrace);
                ErrorLogger.LogError(ex.ToString(), "");
                return returnValue;
            }
            return returnValue;
        }

        /// <summary>
        /// A plain substring test that needs the exact form "bettingStatus":"SUCCESS" with no
        /// spaces; pIsChange has no effect.
        /// </summary>
        public override bool CheckReturn(string pResponseText, bool pIsChange = true)
        {
            if (pResponseText.Contains("\"bettingStatus\":\"SUCCESS\""))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Touches the session only after ExpireTime has passed.
        /// </summary>
        public override void DoRefreshToken()
        {
            if (DateTime.Now < ExpireTime)
            {
                return;
            }
            try
            {
                // Any failure in the request is swallowed by the empty catch. ExpireTime then
                // keeps its old value, so the next call tries again.
                var url = this.GetLine() + "/wps/session/touch";
                string responseText = "";
                HttpHelper.GetJsonResponse(ref responseText, url, "GET", string.Empty, this.GetIndexLine(), AppState.DefaultTimeout, "UTF-8", true, "");
                // Reached only when the request did not throw, whatever the reply contained; the
                // next touch is held off for 20 minutes.
                ExpireTime = DateTime.Now.AddMinutes(20);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the wallet balance into AppState.AccountData.BankBalance; pType and pInfo are not
        /// used. Any request, parse or conversion failure leaves the balance unchanged.
        /// </summary>
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                var url = this.GetAccountsMemLine(pType);
                string indexLine = this.GetIndexLine();
                string responseText = "";
                HttpHelper.GetJsonResponse(ref responseText, url, "GET", string.Empty, indexLine, AppState.DefaultTimeout, "UTF-8", true, "");
                var t = Newtonsoft.Json.JsonConvert.DeserializeObject<TmylBalance>(responseText);
                // A reply without a value object leaves the stored balance as it was.
                if (t.value != null)
                {
                    AppState.AccountData.BankBalance = Convert.ToDouble(t.value.sumBalance);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same wallet endpoint for every lottery type.
        /// </summary>
        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            return this.GetLine() + "/wps/v2/wallets/balance";
        }

        /// <summary>
        /// Betting endpoint that BetsMain posts orders to; pType is ignored.
        /// </summary>
        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return string.Format("{0}/lotto/lgw/orders/betting", this.GetLine());
        }

        /// <summary>
        /// Maps the enum's name through the account configuration's LotteryPlatformMapping. A
        /// missing name leaves betsLotteryID null, and string.Format then renders it as empty in
        /// the URLs below.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string betsLotteryID;
            AppState.AccountData.Configuration.
                LotteryPlatformMapping.TryGetValue(pType.ToString(), out betsLotteryID);
            return betsLotteryID;
        }

        /// <summary>
        /// Draw-history URL for the lottery, first page with 30 entries.
        /// </summary>
        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            return string.Format("{0}/lotto/lgw/draw/{1}?page=0&size=30", this.GetLine(), GetBetsLotteryID(pType));
        }

        /// <summary>
        /// The index line is the platform root itself; other methods pass it to HttpHelper along
        /// with each request.
        /// </summary>
        public override string GetIndexLine()
        {
            return this.GetLine();
        }

        /// <summary>
        /// Login endpoint that InputWeb posts the JSON credentials to.
        /// </summary>
        public override string GetLoginLine()
        {
            return this.GetLine() + "/wps/session/login/unsecure";
        }

        /// <summary>
        /// Play-menu URL whose reply GetPrize searches for bonus values; pAll is ignored.
        /// </summary>
        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            return string.Format("{0}/lotto/lgw/games/{1}/play_menu/1", this.GetLine(), this.GetBetsLotteryID(pType));
        }

        /// <summary>
        /// Builds the number field of a slip. It first swaps named options for their codes, then
        /// formats them by lottery group and play name. The groups are tested by separate ifs, and
        /// inside each group the first matching name test wins. That is why the 任…直选单式 case must
        /// come before the general 直选单式 one.
        /// </summary>
        public override string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            // Named options and their codes; the same code can appear twice (豹子 and 龙 both give
            // "1"), since the play decides how the code is read.
            Dictionary<string, string> dictionary = new Dictionary<string, string>
                {
                    {
                        "豹子",
                        "1"
                    },
                    {
                        "顺子",
                        "2"
                    },
                    {
                        "对子",
                        "3"
                    },
                    {
                        "杂六",
                        "4"
                    },
                    {
                        "半顺",
                        "5"
                    },
                    {
                        "虎",
                        "0"
                    },
                    {
                        "龙",
                        "1"
                    },
                    {
                        "和",
                        "2"
                    }
                };
            // Only a whole entry that matches a key is replaced, and anything else is kept, so
            // ["龙","和","5"] becomes ["1","2","5"].
            pNumberList = (
                from t in pNumberList
                select (!dictionary.TryGetValue(t, out var t1) ? t : t1)).ToList();
            string str = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                // 任二/任三/任四 direct single plays: build every combination of the chosen positions of
                // the named size, then write each number once per combination.
                if (playName.Contains("任") && playName.Contains("直选单式"))
                {
                    List<List<int>> lists = new List<List<int>>();
                    if (playName.Contains("任二"))
                    {
                        // Pairs use i < j, so each pair appears once in pRXWZ order; pRXWZ [0,2,4]
                        // gives [0,2], [0,4], [2,4].
                        for (int i = 0; i < pRXWZ.Count; i++)
                        {
                            for (int j = i + 1; j < pRXWZ.Count; j++)
                            {
                                List<int> positionGroup = new List<int>
                                {
                                    pRXWZ[i],
                                    pRXWZ[j]
                                };
                                lists.Add(positionGroup);
                            }
                        }
                    }
                    else if (playName.Contains("任三"))
                    {
                        // Triples use k < l < m; four chosen positions give four triples.
                        for (int k = 0; k < pRXWZ.Count; k++)
                        {
                            for (int l = k + 1; l < pRXWZ.Count; l++)
                            {
                                for (int m = l + 1; m < pRXWZ.Count; m++)
                                {
                                    List<int> positionGroup = new List<int>
                                    {
                                        pRXWZ[k],
                                        pRXWZ[l],
                                        pRXWZ[m]
                                    };
                                    lists.Add(positionGroup);
                                }
                            }
                        }
                    }
                    else if (playName.Contains("任四"))
                    {
                        // Quadruples use n < o < p < q; five chosen positions give five
                        // quadruples.
                        for (int n = 0; n < pRXWZ.Count; n++)
                        {
                            for (int o = n + 1; o < pRXWZ.Count; o++)
                            {
                                for (int p = o + 1; p < pRXWZ.Count; p++)
                                {
                                    for (int q = p + 1; q < pRXWZ.Count; q++)
                                    {
                                        List<int> positionGroup = new List<int>
                                        {
                                            pRXWZ[n],
                                            pRXWZ[o],
                                            pRXWZ[p],
                                            pRXWZ[q]
                                        };
                                        lists.Add(positionGroup);
                                    }
                                }
                            }
                        }
                    }
                    // One placeholder for each of the five positions 0 to 4, filled in by the loop
                    // below.
                    string template = "{0}_{1}_{2}_{3}_{4}";
                    pNumberList.ForEach((string t) => {
                        lists.ForEach((List<int> p) => {
                            string entry = template;
                            int digitIndex = 0;
                            // Positions are walked in ascending order, and each one in the
                            // combination takes the number's next character. Number "37" with
                            // combination [1,3] gives "#_3_#_7_#".
                            for (int position = 0; position < 5; position++)
                            {
                                string digit = string.Empty;
                                if (p.Contains(position))
                                {
                                    // The number needs at least as many characters as the
                                    // combination has positions; a shorter one throws here.
                                    digit = t[digitIndex].ToString();
                                    digitIndex++;
                                }
                                else
                                {
                                    digit = "#";
                                }
                                entry = entry.Replace(string.Format("{{{0}}}", position), digit);
                            }
                            // Entries collect with a leading comma, for each number across all its
                            // combinations, and the comma is trimmed once the loops end.
                            str = str + "," + entry;
                        });
                    });

                    str = str.Trim(',');
                }
                else if ((playName.Contains("定位胆") && !playName.Contains("定位胆定位胆") || playName.Contains("组选复式")
                    || playName.Contains("组三复式") || playName.Contains("组六复式")))
                {
                    // Digits are concatenated with no separator, so ["1","3","5"] becomes "135".
                    // Names containing 定位胆定位胆 are excluded here and reach the comma join at the
                    // end.
                    str = string.Join("", pNumberList.ToArray());
                }
                else if (playName.Contains("直选复式") || playName.EndsWith("组选4") || playName.EndsWith("组选12")
                    || playName.EndsWith("组选60"))
                {
                    // Each entry is one position's digits, joined by '_', so ["12","34","5"]
                    // becomes "12_34_5".
                    str = string.Join("_", pNumberList.ToArray());
                }
                else if (playName.Contains("混合组选") || playName.Contains("直选单式"))
                {
                    List<string> splitNumbers = new List<string>();
                    // Each number's characters are split with '_' and the numbers are separated by
                    // ',', so ["123","456"] becomes "1_2_3,4_5_6".
                    pNumberList.ForEach((string t) => splitNumbers.Add(
                        string.Join("_",
                        t.ToCharArray().Select((char x) => x.ToString()).ToArray())
                        ));
                    str = string.Join(",", splitNumbers.ToArray());
                }
                else if (playName.Contains("不定位") || playName.EndsWith("组选24") || playName.EndsWith("组选6")
                    || playName.EndsWith("组选120") || playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                {
                    // Plain concatenation of every entry, the same as the 定位胆 branch.
                    str = string.Join(string.Empty, pNumberList.ToArray());
                }
                else if (playName.Contains("二大小单双"))
                {
                    // Uses only the first entry, so the list must not be empty. '-' becomes '_'
                    // and 大/小/单/双 become 0/1/2/3, so "大-双" gives "0_3".
                    str = pNumberList.FirstOrDefault().Replace("-", "_");
                    str = str.Replace("大", "0");
                    str = str.Replace("小", "1");
                    str = str.Replace("单", "2");
                    str = str.Replace("双", "3");
                }
                else
                {
                    // Any other SSC play sends its entries separated by commas.
                    str = string.Join(",", pNumberList.ToArray());
                }
                // 任 plays other than the direct ones get the one-based position string and '@' in
                // front; pRXWZ [0,2,3] with "12" gives "134@12".
                if (playName.Contains("任") && !playName.Contains("直选单式") && !playName.Contains("直选复式"))
                {
                    str = this.GetRXWZString(pRXWZ) + "@" + str;
                }
            }
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // The single, compound and sum tests come from HelperUtils; the first two and the
                // sum case all join with commas.
                if (HelperUtils.IsSinglePlay(playName))
                {
                    str = HelperUtils.JoinList(pNumberList, ",");
                }
                else if (HelperUtils.IsCompoundPlay(playName))
                {
                    str = HelperUtils.JoinList(pNumberList, ",");
                    // Compound entries may hold '*' for unused positions, which are dropped here
                    // so those slots stay empty.
                    str = str.Replace("*", "");
                }
                else if (HelperUtils.IsSumPlay(playName))
                {
                    str = HelperUtils.JoinList(pNumberList, ",");
                }
                else
                {
                    // Positional plays put the numbers into one rank slot: 冠军 is slot 0, 亚军 slot
                    // 1, and otherwise HelperUtils.GetRank minus one.
                    int index = -1;

                    if (playName.Contains("冠军"))
                    {
                        index = 0;
                    }
                    else if (playName.Contains("亚军"))
                    {
                        index = 1;
                    }
                    else
                    {
                        index = HelperUtils.GetRank(playName) - 1;
                    }

                    List<string> list = new List<string>();
                    // Ten slots, except that the exact name 猜冠军猜冠军 gets one. With index 2 and
                    // ["03","07"] the result is ",,03 07,,,,,,,", and an index outside the slots
                    // leaves every slot empty.
                    int slotCount = playName == "猜冠军猜冠军" ? 1 : 10;
                    for (int i = 0; i < slotCount; i++)
                    {
                        string s = "*";
                        if (i == index)
                        {
                            s = HelperUtils.JoinList(pNumberList, " ");
                        }
                        list.Add(s);
                    }
                    str = HelperUtils.JoinList(list, ",");
                    str = str.Replace("*", "");
                }
            }

            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // 11X5 定位胆 numbers are joined with '-'.
                if (playName.Contains("定位胆"))
                {
                    str = string.Join("-", pNumberList.ToArray());
                }
                else if (playName.Contains("任选") && playName.Contains("单式"))
                {
                    str = string.Join(",", pNumberList.ToArray());
                    // Numbers inside an entry are separated by spaces on input and become '-', so
                    // "01 02" becomes "01-02".
                    str = str.Replace(" ", "-");
                }
                else if (playName.Contains("直选单式"))
                {
                    str = string.Join(",", pNumberList.ToArray());
                    // Direct single entries turn their spaces into '_' instead.
                    str = str.Replace(" ", "_");
                }
            }
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                // 三不同号 and 二不同号标准 concatenate their numbers, and every other 3D play joins them
                // with commas.
                if (playName.Contains("三不同号") || playName.Contains("二不同号标准"))
                {
                    str = string.Join("", pNumberList.ToArray());
                }
                else
                {
                    str = HelperUtils.JoinList(pNumberList, ",");
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the platform play ID for a play name by exact match within the current group;
        /// pType is unused, and an unknown name leaves the result empty. In SSC three later passes
        /// override the first switch: 定位胆 by containment, then the 龙虎 table, then the 不定位 table.
        /// </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            string playMethod = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        playMethod = "87";
                        break;
                    case "前三直选复式":
                        playMethod = "40";
                        break;
                    case "前三组三复式":
                        playMethod = "42";
                        break;
                    case "前三组六复式":
                        playMethod = "43";
                        break;
                    case "前三混合组选":
                        playMethod = "44";
                        break;
                    case "后三直选单式":
                        playMethod = "91";
                        break;
                    case "后三直选复式":
                        playMethod = "21";
                        break;
                    case "后三组三复式":
                        playMethod = "23";
                        break;
                    case "后三组六复式":
                        playMethod = "24";
                        break;
                    case "后三混合组选":
                        playMethod = "25";
                        break;
                    case "中三直选单式":
                        playMethod = "89";
                        break;
                    case "中三直选复式":
                        playMethod = "50";
                        break;
                    case "中三组三复式":
                        playMethod = "52";
                        break;
                    case "中三组六复式":
                        playMethod = "53";
                        break;
                    case "中三混合组选":
                        playMethod = "54";
                        break;
                    case "前二直选单式":
                        playMethod = "93";
                        break;
                    case "前二直选复式":
                        playMethod = "34";
                        break;
                    case "后二直选单式":
                        playMethod = "95";
                        break;
                    case "后二直选复式":
                        playMethod = "15";
                        break;
                    case "前四组选24":
                        playMethod = "1607";
                        break;
                    case "前四组选12":
                        playMethod = "1608";
                        break;
                    case "前四组选6":
                        playMethod = "1609";
                        break;
                    case "前四组选4":
                        playMethod = "1610";
                        break;
                    case "后四直选单式":
                        playMethod = "85";
                        break;
                    case "后四直选复式":
                        playMethod = "29";
                        break;
                    case "后四组选24":
                        playMethod = "1611";
                        break;
                    case "后四组选12":
                        playMethod = "1612";
                        break;
                    case "后四组选6":
                        playMethod = "1613";
                        break;
                    case "后四组选4":
                        playMethod = "1614";
                        break;
                    case "五星直选单式":
                        playMethod = "80";
                        break;
                    case "五星直选复式":
                        playMethod = "31";
                        break;
                    case "五星组选120":
                        playMethod = "1601";
                        break;
                    case "任三直选单式":
                        playMethod = "98";
                        break;
                    case "任三直选复式":
                        playMethod = "60";
                        break;
                    case "任三组三复式":
                        playMethod = "179";
                        break;
                    case "任三组六复式":
                        playMethod = "180";
                        break;
                    case "任三混合组选":
                        playMethod = "181";
                        break;
                    case "任二直选单式":
                        playMethod = "97";
                        break;
                    case "任二直选复式":
                        playMethod = "59";
                        break;
                    case "任二组选单式":
                        playMethod = "184";
                        break;
                    case "任二组选复式":
                        playMethod = "183";
                        break;
                    case "任二组选和值":
                        playMethod = "182";
                        break;
                    case "任三组选和值":
                        playMethod = "178";
                        break;
                    case "前四直选单式":
                        playMethod = "83";
                        break;
                    case "前四直选复式":
                        playMethod = "48";
                        break;
                    case "任四直选单式":
                        playMethod = "99";
                        break;
                    case "任四直选复式":
                        playMethod = "61";
                        break;
                    case "前三组选包胆":
                        playMethod = "2075";
                        break;
                    case "中三组选包胆":
                        playMethod = "2076";
                        break;
                    case "后三组选包胆":
                        playMethod = "2077";
                        break;
                    case "前二组选包胆":
                        playMethod = "2073";
                        break;
                    case "后二组选包胆":
                        playMethod = "2074";
                        break;
                    case "趣味一帆风顺":
                        playMethod = "169";
                        break;
                    case "趣味好事成双":
                        playMethod = "170";
                        break;
                    case "大小单双前二大小单双":
                        playMethod = "62";
                        break;
                    case "大小单双后二大小单双":
                        playMethod = "63";
                        break;
                    case "任四组选4":
                        playMethod = "177";
                        break;
                    case "任四组选6":
                        playMethod = "176";
                        break;
                    case "任四组选12":
                        playMethod = "175";
                        break;
                    case "任四组选24":
                        playMethod = "174";
                        break;
                    case "五星组选60":
                        playMethod = "1602";
                        break;

                }
                // This check matches by containment, so any name holding 定位胆 gets this ID whatever
                // the first switch chose.
                if (playName.Contains("定位胆"))
                {
                    playMethod = "14";
                }
                // A 龙虎 name missing from this table keeps the value from the first switch, which
                // has no 龙虎 cases.
                if (playName.Contains("龙虎"))
                {
                    switch (playName)
                    {
                        case "龙虎万千":
                            playMethod = "1738";
                            break;
                        case "龙虎万百":
                            playMethod = "1739";
                            break;
                        case "龙虎万十":
                            playMethod = "1740";
                            break;
                        case "龙虎万个":
                            playMethod = "1741";
                            break;
                        case "龙虎千百":
                            playMethod = "1742";
                            break;
                        case "龙虎千十":
                            playMethod = "1743";
                            break;
                        case "龙虎千个":
                            playMethod = "1744";
                            break;
                        case "龙虎百十":
                            playMethod = "1745";
                            break;
                        case "龙虎百个":
                            playMethod = "1746";
                            break;
                        case "龙虎十个":
                            playMethod = "1747";
                            break;
                        case "新龙虎万千":
                            playMethod = "2665";
                            break;
                        case "新龙虎万百":
                            playMethod = "2666";
                            break;
                        case "新龙虎万十":
                            playMethod = "2667";
                            break;
                        case "新龙虎万个":
                            playMethod = "2668";
                            break;
                        case "新龙虎千百":
                            playMethod = "2669";
                            break;
                        case "新龙虎千十":
                            playMethod = "2670";
                            break;
                        case "新龙虎千个":
                            playMethod = "2671";
                            break;
                        case "新龙虎百十":
                            playMethod = "2672";
                            break;
                        case "新龙虎百个":
                            playMethod = "2673";
                            break;
                        case "新龙虎十个":
                            playMethod = "2674";
                            break;
                    }
                }
                // Exact-name pass for the 不定位 plays, applied last.
                switch (playName)
                {
                    case "不定位前三二码":
                        playMethod = "2087";
                        break;
                    case "不定位中三二码":
                        playMethod = "2088";
                        break;
                    case "不定位后三二码":
                        playMethod = "2089";
                        break;
                    case "不定位前四一码":
                        playMethod = "2083";
                        break;
                    case "不定位前四二码":
                        playMethod = "2084";
                        break;
                    case "不定位后四一码":
                        playMethod = "2085";
                        break;
                    case "不定位后四二码":
                        playMethod = "2086";
                        break;
                }
            }
            // PK10 names are matched exactly; a name outside this list returns empty.
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    case "猜前三单式":
                        playMethod = "1459";
                        break;
                    case "猜前三复式":
                        playMethod = "1450";
                        break;
                    case "猜前三和值":
                        playMethod = "1465";
                        break;
                    case "猜前二单式":
                        playMethod = "1458";
                        break;
                    case "猜前二复式":
                        playMethod = "1449";
                        break;
                    case "猜前二和值":
                        playMethod = "1464";
                        break;
                    case "猜前四单式":
                        playMethod = "1460";
                        break;
                    case "猜前四复式":
                        playMethod = "1451";
                        break;
                    case "猜前五单式":
                        playMethod = "1461";
                        break;
                    case "猜前五复式":
                        playMethod = "1452";
                        break;
                    case "猜冠军猜冠军":
                        playMethod = "1448";
                        break;
                }
            }
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                switch (playName)
                {
                    // All five 定位胆 positions share one ID; GetDig supplies the position inside the
                    // slip.
                    case "定位胆第一位":
                    case "定位胆第二位":
                    case "定位胆第三位":
                    case "定位胆第四位":
                    case "定位胆第五位":
                        playMethod = "923";
                        break;
                    case "前二直选单式":
                        playMethod = "109";
                        break;
                    case "前三直选单式":
                        playMethod = "107";
                        break;
                    case "任选单式二中二":
                        playMethod = "100";
                        break;
                    case "任选单式三中三":
                        playMethod = "101";
                        break;
                    case "任选单式四中四":
                        playMethod = "102";
                        break;
                    case "任选单式五中五":
                        playMethod = "103";
                        break;
                }
            }
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                switch (playName)
                {
                    case "和值和值":
                        playMethod = "1917";
                        break;
                    case "三同号单选三同号单选":
                        playMethod = "1919";
                        break;
                    case "三不同号标准":
                        playMethod = "1922";
                        break;
                    case "二同号复选二同号复选":
                        playMethod = "1927";
                        break;
                    case "二不同号标准":
                        playMethod = "1929";
                        break;
                    case "单号复选单号复选":
                        playMethod = "2240";
                        break;
                }
            }
            return playMethod;
        }

        /// <summary>
        /// Hands back the response text unchanged.
        /// </summary>
        public override string GetReturn(string pResponseText)
        {
            return pResponseText;
        }

        /// <summary>
        /// Shifts zero-based positions to one-based and concatenates them, so [0,2,4] becomes
        /// "135"; a null list gives an empty string.
        /// </summary>
        public override string GetRXWZString(List<int> pRXWZ)
        {
            string rxwzString = "";
            if (pRXWZ != null)
            {
                List<int> positions = new List<int>();
                for (int i = 0; i < pRXWZ.Count; i++)
                {
                    positions.Add(pRXWZ[i] + 1);
                }
                rxwzString = string.Join(string.Empty, (
                    from t in positions
                    select t.ToString()).ToArray());
            }
            return rxwzString;
        }

        /// <summary>
        /// Fetches the rebate list and picks the entry whose type matches the current group; SSC
        /// and any unlisted group use SSC_1. Both Bonus and Prize get its rebateValue, and Bonus is
        /// written into every slip. pType and playName are unused.
        /// </summary>
        public override void GetSite(ConfigurationStatus.LotteryType pType, string playName = "")
        {
            string responseText = "";
            HttpHelper.GetJsonResponse(ref responseText, this.GetLine() + "/wps/relay/MCS2_lottoCustomersSeries?merchantCode=timiyl", "GET",
                                   string.Empty, this.GetLine(), AppState.DefaultTimeout, "UTF-8", true, "");
            var gameInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<TmylGameInfo>(responseText);
            string groupId = "SSC_1";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                groupId = "PK10_1";
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                groupId = "K3_1";
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                groupId = "11X5_1";
            }
            // With no matching entry this throws, and since the method has no catch the exception
            // reaches the caller.
            Bonus = gameInfo.value.FirstOrDefault(t => t.type.Equals(groupId)).rebateValue;
            Prize = gameInfo.value.FirstOrDefault(t => t.type.Equals(groupId)).rebateValue;
        }

        /// <summary>
        /// Returns the play's bonus values joined with ':', cached under PTID_type_play. It reads
        /// them from the play menu and scales each by the group's maxBetSeries over 2000, falling
        /// back to base.GetPrize when nothing is found.
        /// </summary>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            string key = string.Format("{0}_{1}_{2}", AppState.AccountData.PTID, pType, playName);
            string bonusString = "";
            try
            {
                string storedPrize;
                // A cached non-empty value is returned without any request.
                if (PrizeStorage.TryGetValue(key, out storedPrize) && !string.IsNullOrEmpty(storedPrize))
                {
                    return storedPrize;
                }
                var PlayMethodID = GetPlayMethodID(pType, playName);
                var url = this.GetLotteryLine(pType);
                string index = this.GetIndexLine();
                string responseText = "";
                // Only the play menu's status is kept; the series list below is fetched either
                // way.
                HttpStatusCode statusCode = HttpHelper.GetResponse(ref responseText, url,
                    "GET", null, index, AppState.DefaultTimeout, "UTF-8", true);

                string seriesText = "";
                HttpHelper.GetResponse(ref seriesText, this.GetLine() + "/lotto/lgw/customers/series", "GET", null, index, AppState.DefaultTimeout, "UTF-8", true);

                var info = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TmylSeries>>(seriesText);
                // Stays 1 unless one of the four groups below sets it from the series list.
                decimal maxBetSeries = decimal.One;
                if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
                {
                    maxBetSeries = decimal.Parse(info.FirstOrDefault(t => t.gameGroupCode.Equals("PK10")).maxBetSeries);
                }
                else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
                {
                    maxBetSeries = Decimal.Parse(info.FirstOrDefault(t => t.gameGroupCode.Equals("K3")).maxBetSeries);
                }
                else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
                {
                    maxBetSeries = Decimal.Parse(info.FirstOrDefault(t => t.gameGroupCode.Equals("11X5")).maxBetSeries);
                }
                else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
                {
                    maxBetSeries = Decimal.Parse(info.FirstOrDefault(t => t.gameGroupCode.Equals("SSC")).maxBetSeries);
                }
                // A non-OK menu reply leaves bonusString empty, which sends the method to the base
                // fallback.
                if (statusCode == HttpStatusCode.OK)
                {
                    var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TmylBonusInfo>>(responseText);
                    foreach (var item in obj)
                    {
                        foreach (var menuGroup in item.playMenuGroups)
                        {
                            foreach (var subGroup in menuGroup.playSubGroups)
                            {
                                foreach (var playMenu in subGroup.playMenus)
                                {
                                    // Menus are matched on the ID from GetPlayMethodID; if several
                                    // match, the last one wins.
                                    if (playMenu.playId.Equals(PlayMethodID))
                                    {
                                        var playMenuInfos = playMenu.playMenuInfos;
                                        if (playName.Contains("龙虎") && !playName.Contains("新"))
                                        {
                                            // Plain 龙虎 plays use the first bonus for both 龙 and 虎
                                            // and the second for 和. A bonus of 4 with maxBetSeries
                                            // 1900 gives 4 × 1900 / 2000 = 3.8.
                                            decimal longHuBonus = decimal.Parse(playMenuInfos[0].bonus) * maxBetSeries / 2000;
                                            decimal heBonus = decimal.Parse(playMenuInfos[1].bonus) * maxBetSeries / 2000;
                                            bonusString = string.Format("{0}:{1}:{2}", longHuBonus, longHuBonus, heBonus);
                                        }
                                        else
                                        {
                                            // Other plays yield one scaled value per menu info in
                                            // order, such as "3.8:1.9".
                                            bonusString = string.Join(":", (
                                            from t in playMenuInfos
                                            select (Decimal.Parse(t.bonus) * maxBetSeries / 2000).ToString()).ToArray());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to the console; bonusString is then empty or fully
                // built, and the code below picks either it or the fallback.
                Console.WriteLine(ex.StackTrace);
            }
            if (!string.IsNullOrEmpty(bonusString))
            {
                // Whether it came from the platform or the base class, the value is stored so the
                // next call for the same key is answered from the cache.
                PrizeStorage.Add(key, bonusString);
            }
            else
            {
                bonusString = base.GetPrize(pType, playName);
                PrizeStorage.Add(key, bonusString);
            }
            return bonusString;
        }

        /// <summary>
        /// Turns a reply into a user hint. Text already holding 投注成功 passes through unchanged, and
        /// the lock-time message is tested last, so it overrides a success match.
        /// </summary>
        public override string ParseBetResponse(string pResponseText)
        {
            if (pResponseText.Contains("投注成功"))
            {
                return pResponseText;
            }
            string str = "没有符合条件的投注";
            if (this.CheckReturn(pResponseText, false))
            {
                str = "投注成功";
            }
            if (pResponseText.Contains("System does not allow betting in lock time"))
            {
                str = "当前期号无法投注";
            }
            return str;
        }

        /// <summary>
        /// Login is done entirely by InputWeb; this only passes on its result and hint.
        /// </summary>
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            if (!this.InputWeb(pID, pW, ref pHint))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Slip fields are joined by '~' in this order: numbers, entry kind (1 or 2), play ID, unit
        /// code, Bonus, multiple, position code and a closing 1. For 后三直选复式 with unit Fen and
        /// multiple 5 the slip reads numbers~1~21~3~Bonus~5~~1.
        /// </summary>
        private string GenBettingSlipString(ConfigurationStatus.SCPlan plan, List<string> list, string key)
        {
            // Unit code is 2 for Jiao, 3 for Fen, 4 for Li and 1 for any other unit type.
            int unit = 1;
            if (plan.UnitType == ConfigurationStatus.SCUnitType.Jiao)
            {
                unit = 2;
            }
            else if (plan.UnitType == ConfigurationStatus.SCUnitType.Fen)
            {
                unit = 3;
            }
            else if (plan.UnitType == ConfigurationStatus.SCUnitType.Li)
            {
                unit = 4;
            }

            // Single-entry plays (组选单式, 混合组选, 直选单式, and 11X5 任选单式) send 2, while every other play
            // sends 1.
            string check = "1";
            if (plan.Play.Contains("组选单式") || plan.Play.Contains("混合组选") || plan.Play.Contains("直选单式"))
            {
                check = "2";
            }

            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5 && plan.Play.Contains("单式")
                && plan.Play.Contains("任选"))
            {
                check = "2";
            }
            // Formatting, ID and position all use plan.Play, while BetsMain's 同号单选 test reads
            // plan.PlayName.
            string strSlip = this.GetNumberString(plan.GetPTNumberList(list), plan.Play, plan.RXWZ) + "~";
            strSlip = strSlip + check + "~";
            strSlip = strSlip + this.GetPlayMethodID(plan.Type, plan.Play) + "~";
            strSlip += string.Format("{0}~", unit);
            strSlip = strSlip + this.Bonus + "~";
            // The multiple comes from AutoTimes for the same group key that BetsMain used for its
            // stake.
            strSlip += string.Format("{0}~", plan.AutoTimes(key, true));
            strSlip = strSlip + this.GetDig(plan.Play) + "~";
            strSlip = strSlip + "1";
            return strSlip;
        }

        /// <summary>
        /// Gives the slip's position code. 11X5 定位胆 runs from 第一位 = 4 down to 第五位 = 0 and returns
        /// early, so the SSC rules never apply to 11X5. In SSC 定位胆 runs from 万位 = 4 to 个位 = 0;
        /// direct 前二 gives 3, 前三 gives 2, and 前四 or 中三 give 1. Any other play gives an empty field.
        /// </summary>
        private string GetDig(string playName)
        {
            string position = "";
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                if (playName.Contains("定位胆第一位"))
                {
                    position = "4";
                }
                else if (playName.Contains("定位胆第二位"))
                {
                    position = "3";
                }
                else if (playName.Contains("定位胆第三位"))
                {
                    position = "2";
                }
                else if (playName.Contains("定位胆第四位"))
                {
                    position = "1";
                }
                else if (playName.Contains("定位胆第五位"))
                {
                    position = "0";
                }
                return position;
            }
            // SSC 定位胆 uses the same 4-to-0 scale as the 11X5 case, from the highest position down
            // to the lowest.
            if (playName.Contains("定位胆万位"))
            {
                position = "4";
            }
            else if (playName.Contains("定位胆千位"))
            {
                position = "3";
            }
            else if (playName.Contains("定位胆百位"))
            {
                position = "2";
            }
            else if (playName.Contains("定位胆十位"))
            {
                position = "1";
            }
            else if (playName.Contains("定位胆个位"))
            {
                position = "0";
            }
            else if ((playName.Contains("前二") && playName.Contains("直选复式")) || (playName.Contains("前二") && playName.Contains("直选单式")))
            {
                position = "3";
            }
            else if (((playName.Contains("前三") && playName.Contains("混合组选")) || (playName.Contains("前二") && playName.Contains("直选单式"))
                || (playName.Contains("前三") && playName.Contains("直选复式")) || (playName.Contains("前三") && playName.Contains("直选单式"))))
            {
                position = "2";
            }
            else if ((playName.Contains("前四") && playName.Contains("直选复式")) || (playName.Contains("前四") && playName.Contains("直选单式")) ||
                (playName.Contains("中三") && playName.Contains("直选单式")) || (playName.Contains("中三") && playName.Contains("直选复式")) ||
                (playName.Contains("中三") && playName.Contains("混合组选")))
            {
                position = "1";
            }
            return position;
        }

        /// <summary>
        /// Posts the username and password as JSON to the login URL and judges success by the
        /// "success":true text. On success it puts the Authorization key and the token into
        /// HttpHelper's static fields and sets ExpireTime 230 minutes ahead. Exceptions become a
        /// generic hint and a false return.
        /// </summary>
        private bool InputWeb(string pID, string pW, ref string hint)
        {
            bool returnValue = false;
            string responseText = "";
            try
            {
                var user = new
                {
                    username = pID,
                    password = pW
                };
                var url = this.GetLoginLine();
                string postData = Newtonsoft.Json.JsonConvert.SerializeObject(user);

                HttpHelper.GetJsonResponse(ref responseText, url, "POST",
                                   postData, url, AppState.DefaultTimeout, "UTF-8", true, "");
                returnValue = responseText.Contains("\"success\":true");
                if (!returnValue)
                {
                    // The error code is the raw text between "errorCode": and the next '}', so it
                    // may keep its quotes; only not.exists.user is replaced with a readable
                    // message, and other codes are returned as found.
                    hint = HelperUtils.GetBetween(responseText, "\"errorCode\":", "}", 0);
                    if (hint.Trim('"') == "not.exists.user")
                    {
                        hint = "账号或者密码错误";
                    }
                }
                else
                {
                    HttpHelper.BetsTokenKey = "Authorization";
                    // The token is cut from the reply by text search between its quotes, not by
                    // JSON parsing.
                    HttpHelper.BetsTokenValue = HelperUtils.GetBetween(responseText, "\"token\":\"", "\"", 0);
                    ExpireTime = DateTime.Now.AddMinutes(230);
                }
            }
            catch (Exception ex)
            {
                // The hint is logged before it is overwritten, so any error code already pulled
                // from the reply still reaches the log.
                WebLogAgent.Error(hint);
                WebLogAgent.Error(ex.ToString());
                hint = "系统异常(exception)";
            }
            return returnValue;
        }
    }
}
