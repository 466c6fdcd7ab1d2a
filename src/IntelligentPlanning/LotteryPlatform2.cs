/*
 * Places bets, reads the balance, looks up prize levels and logs in against one web lottery
 * platform over JSON HTTP, on top of the shared PTBase contract. Every URL is built from
 * GetLine(), and the lottery ident comes from the configured platform mapping, so both must be set
 * before any call. BetsMain turns each plan's number groups into BetProject entries using
 * GetPlayMethodID, GetNumberString, ConvertBetMode and GetPrize, then posts them as one request
 * and judges the reply with CheckReturn. GetPrize caches its results in PrizeStorage per account,
 * lottery type and play. InputWeb must succeed first, because it moves the session cookies to the
 * host line that later calls rely on.
 */
using static IntelligentPlanning.ConfigurationStatus;
using Models.TMYL3;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using WebLog;

namespace IntelligentPlanning
{
    public class LotteryPlatform2 : PTBase
    {
        public DateTime ExpireTime { set; get; }

        /// <summary>
        /// Wraps a single plan in a one-element list, so single and batch betting share the same
        /// request building and error handling.
        /// </summary>
        public override bool BetsMain(SCPlan plan, ref string pHint)
        {
            return BetsMain(new List<SCPlan>() { plan }, ref pHint);
        }

        /// <summary>
        /// Builds one request for all plans: each number group that is not skipped becomes one
        /// project, and the amounts add up to the request total. Returns true when the platform
        /// accepts the bet, or when nothing was left to send. On a rejection pHint carries the
        /// platform message; on an exception it carries the exception message.
        /// </summary>
        public override bool BetsMain(List<SCPlan> planList, ref string pHint)
        {
            bool result = false;
            var projects = new List<BetProject>();
            try
            {
                // An empty list throws here; the catch below then returns false with the exception
                // message in pHint. The bet URL and the success hint both come from this first
                // plan.
                var firstPlan = planList[0];
                string lotteryIdent = "";
                string currentExpect = string.Empty;
                string url = GetBetsLine(firstPlan.Type);
                string strJson = "";

                decimal total = 0.0M;
                foreach (var plan in planList)
                {
                    // Plans flagged IsMNBets are skipped entirely and add nothing to the projects
                    // or the total.
                    if (plan.IsMNBets)
                    {
                        continue;
                    }
                    var planNumbers = plan.PTNumberListDic;
                    foreach (var key in planNumbers.Keys)
                    {
                        var numberDic = planNumbers[key];
                        foreach (var groupKey in numberDic.Keys)
                        {
                            // SkipBets can drop single groups, so a plan may yield no projects at
                            // all while still setting the ident and issue below.
                            if (plan.SkipBets(groupKey, true))
                            {
                                continue;
                            }
                            List<string> numbers = plan.GetPTNumberList(numberDic[groupKey]);
                            // The multiplier comes from AutoTimes and is truncated to an int,
                            // because the project's multiple field is an integer.
                            int times = Convert.ToInt32(plan.AutoTimes(groupKey, true));
                            int codeCount = HelperUtils.GetBetsCodeCount(plan.GetPTNumberList(numberDic[groupKey]),plan.Play, plan.RXWZ);
                            // Rounding the double unit price to 9 decimals before moving to
                            // decimal keeps binary noise out of the totals.
                            decimal money = Math.Round((decimal)plan.Money, 9);
                            // Worked example: 3 times at 0.1 per unit with 10 counted codes gives
                            // 3 × 0.1 × 10 = 3.0. The same amount is added to the request total,
                            // so the total always equals the sum of the project totals.
                            decimal amount = times * money * codeCount;
                            total += amount;
                            // The prize string is computed but never placed in the project. The
                            // call still fills the PrizeStorage cache for this account, type and
                            // play.
                            string prize = GetPrize(plan.Type,plan.Play);
                            List<string> rxwz = new List<string>();
                            // Only "任" (any-position) plays send a position list, and 直选复式
                            // variants are excluded. Example: RXWZ [0,2,4] becomes 万位, 百位, 个位.
                            if (plan.Play.Contains("任") &&!plan.Play.Contains("直选复式"))
                            {
                                rxwz = GetRXWZList(plan.RXWZ);
                            }
                            var project = new BetProject
                            {
                                method_ident = GetPlayMethodID(plan.Type, plan.Play),
                                code = GetNumberString(numbers, plan.Play),
                                num_count = codeCount,
                                mode = ConvertBetMode(plan.Money),
                                multiple = times,
                                rebate = 0,
                                total = amount,
                                project_fee = 0.0M,
                                position = rxwz
                            };
                            projects.Add(project);
                        }

                        // The ident and issue are taken once, from the first plan that reaches
                        // this point, and are shared by the whole request. Plans for another
                        // lottery type or issue in the same list still go out under these values.
                        if (string.IsNullOrEmpty(lotteryIdent))
                        {
                            lotteryIdent = this.GetBetsLotteryID(plan.Type);
                        }
                        if (string.IsNullOrEmpty(currentExpect))
                        {
                            currentExpect = plan.CurrentExpect;
                        }
                    }
                }

                // When everything was skipped, success is reported without any HTTP call. Callers
                // therefore cannot tell a skipped round from a placed bet by the return value.
                if (projects.Count == 0)
                {
                    result = true;
                    pHint = "投注成功";
                    return result;
                }
                // The request total is the running sum of the project amounts. Fee and share
                // settings are fixed at zero or false.
                var postData = new Tm3BetInput
                {
                    client_type = "WEB",
                    guaji = 1,
                    lottery_ident = lotteryIdent,
                    current_issue = currentExpect,
                    total = total,
                    project_fee = 0.0M,
                    projects = projects,
                    is_share = false,
                    share_rate = 0
                };
                // The bet URL is sent both as the target and as the referer. The timeout comes
                // from AppState.BetsTimeout rather than the default one used by the other calls.
                HttpHelper.GetJsonResponse(ref strJson, url, "POST", JsonConvert.SerializeObject(postData), url, AppState.BetsTimeout, "UTF-8", true, "", true);
                result = CheckReturn(strJson, true);
                if (!result)
                {
                    // The failure reply is parsed again only to take its msg for pHint. If it is
                    // not valid JSON, this throws and the catch reports the exception message
                    // instead.
                    var response = JsonConvert.DeserializeObject<Tm3ResponseBase<Object>>(strJson);
                    pHint = response.msg;

                }
                else
                {
                    pHint = "第" + firstPlan.CurrentExpect + "期投注成功";
                }
            }
            catch (Exception ex)
            {
                // The serialized projects are logged with the stack trace, so the log shows what
                // was about to be sent when the failure happened.
                WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(projects) + " " + ex.StackTrace);
                ErrorLogger.LogError(ex.ToString(), "");
                pHint = ex.Message;
            }
            return result;
        }
        /// <summary>
        /// A reply counts as success only when status is 0 and code is the string "200". pIsChange
        /// is not used. If the text cannot be handled as that JSON shape, the fallback looks for
        /// "成功" in the raw text.
        /// </summary>
        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            try
            {
                var response = JsonConvert.DeserializeObject<Tm3ResponseBase<Object>>(pResponseText);

                return response.status == 0 && response.code.Equals("200");
            }
            catch
            {
                return pResponseText.Contains("成功");
            }
        }
        /// <summary>
        /// Updates AppState.AccountData.BankBalance, not the pInfo argument. A status other than 0
        /// leaves the old balance unchanged, and any failure is only logged.
        /// </summary>
        public override void GetAccountsMem(LotteryType pType, SCAccountData pInfo)
        {
            try
            {
                var balanceLink = GetAccountsMemLine(pType);
                var referer = GetIndexLine();
                var balanceResp = "";
                // The returned status code is not checked; a failed request shows up as a parse
                // failure and lands in the catch.
                HttpStatusCode statusCode = HttpHelper.GetResponse(ref balanceResp, balanceLink, "GET", null, referer, AppState.DefaultTimeout, "UTF-8", true, false, "");
                var response = JsonConvert.DeserializeObject<Tm3ResponseBase<Tm3BalanceData>>(balanceResp);
                if (response.status == 0)
                {
                    AppState.AccountData.BankBalance = Convert.ToDouble(response.data.balance);
                }

            }
            catch (Exception ex)
            {
                WebLogAgent.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// The balance path is the same for every lottery type, so pType is ignored.
        /// </summary>
        public override string GetAccountsMemLine(LotteryType pType)
        {
            return this.GetLine() + "/user/balance";
        }

        /// <summary>
        /// Returns the prize levels for one play as a colon-separated string, fetched once per
        /// account, lottery type and play, then served from PrizeStorage. An empty string means no
        /// matching method was found or the lookup failed. Empty results are not cached, so they
        /// are fetched again on the next call.
        /// </summary>
        public override string GetPrize(LotteryType pType, string playName) {
            string key = string.Format("{0}_{1}_{2}", AppState.AccountData.PTID, pType, playName);
            try
            {
                string val = null;
                if (PrizeStorage.TryGetValue(key,out val)&& !string.IsNullOrEmpty(val))
                {
                    return val;
                }
                // Prize is an inherited field, reset here so that a failed lookup cannot return
                // the previous play's value.
                Prize = "";
                string lotteryIdent = GetBetsLotteryID(pType);
                string gameId = GetPlayMethodID(pType, playName);
                string url = string.Format("{0}/lottery?ident={1}", GetLine(), lotteryIdent);
                string referer = this.GetIndexLine();
                string strResult = "";
                HttpStatusCode statusCode = HttpHelper.GetResponse(ref strResult, url, "GET", null, referer, AppState.DefaultTimeout, "UTF-8", true, false, "");
                if (statusCode == HttpStatusCode.OK)
                {
                    var response = JsonConvert.DeserializeObject<Tm3ResponseBase<Tm3PrizeData>>(strResult);
                    // The multiplier is the user's top prize level plus rebate_up. Both come from
                    // the bz branch of the reply.
                    decimal rebate = response.data.top_user_prize_level.bz + response.data.rebate_up;
                    // Every method group and sub-group is searched for a child whose ident matches
                    // the method id. If several match, the last one's levels are kept, because
                    // Prize is overwritten each time.
                    foreach (var detail in response.data.methods.bz)
                    {
                        foreach (var child in detail.child)
                        {
                            var result = child.child.FirstOrDefault(t=>t.ident.Equals(gameId));
                            if (result != null)
                            {
                                var prizes = result.prize_level;
                                List<string> vals = new List<string>();
                                foreach (decimal level in prizes)
                                {
                                    // Each level is scaled by multiplier / 2. Example: a level of
                                    // 1.0 with bz 1800 and rebate_up 100 gives 1.0 × 1900 / 2 =
                                    // 950, and two levels give a string like "950:95".
                                    decimal item = level * rebate / 2;
                                    vals.Add(item.ToString());
                                }
                                Prize = string.Join(":",vals.ToArray());
                            }
                        }

                    }
                }
            }
            catch(Exception e) 
            { 
                // Errors only reach the console. Prize keeps whatever was set before the
                // exception, and that value is cached below if it is non-empty.
                Console.WriteLine(e.StackTrace);
            }
            // Only non-empty values are stored, so an empty entry never blocks a later retry.
            if (!string.IsNullOrEmpty(Prize))
                PrizeStorage.Add(key, Prize);
            return Prize;
        }

        /// <summary>
        /// Uses the same URL as GetLotteryLine. BetsMain posts to it with the first plan's type.
        /// </summary>
        public override string GetBetsLine(LotteryType pType)
        {
            return string.Format("{0}/lottery/bet?ident={1}", this.GetLine(), GetBetsLotteryID(pType));
        }
        /// <summary>
        /// Maps the lottery type name through the account's configured platform mapping. A type
        /// with no entry returns null, which shows up as an empty ident in the URLs built from it.
        /// </summary>
        public override string GetBetsLotteryID(LotteryType pType)
        {
            string lotteryId;
            AppState.AccountData.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out lotteryId);
            return lotteryId;
        }

        /// <summary>
        /// History URL for the lottery, limited to the latest 50 results.
        /// </summary>
        public override string GetIndexCode(LotteryType pType)
        {
            return string.Format("{0}/lottery/historycode?ident={1}&limit=50", GetLine(), GetBetsLotteryID(pType));
        }

        /// <summary>
        /// The site root doubles as the index page and serves as the referer for the balance and
        /// prize requests.
        /// </summary>
        public override string GetIndexLine()
        {
            return GetLine();
        }

        public override string GetLoginLine()
        {
            return this.GetLine() + "/login";
        }

        public override string GetLotteryLine(LotteryType pType, bool pAll = false)
        {
            return string.Format("{0}/lottery/bet?ident={1}", this.GetLine(), GetBetsLotteryID(pType));
        }
        /// <summary>
        /// Only the SSC group is formatted; for any other group the result is an empty string. The
        /// checks run in order, so the specific group patterns are matched before the general "复式"
        /// and "组选" case.
        /// </summary>
        public override string GetNumberString(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            var numberList = "";
            if (AppState.Config.Lottery.Group == LotteryGroup.SSC)
            {
                if (playName.Contains("大小单双"))
                {
                    // The 大小单双 choices sit in the first element, separated by '-'. Example: "大-单"
                    // becomes "大|单". Any other elements are dropped, and an empty list throws
                    // here.
                    pNumberList = pNumberList.FirstOrDefault().Split('-').ToList();
                    numberList = string.Join("|", pNumberList.ToArray());
                }
                else
                {
                    if (playName.Contains("单式")||playName.Contains("混合组选"))
                    {
                        // Single-entry and mixed-group bets send whole entries joined by commas.
                        // Example: "123","456" becomes "123,456".
                        numberList = string.Join(",", pNumberList.ToArray());
                    }
                    else if (playName.Contains("组六复式") ||
                                playName.Contains("组三复式") ||
                                        playName.Contains("组选复式") ||
                                                playName.EndsWith("组选6") ||
                                                playName.EndsWith("组选24"))
                    {
                        // Group plays with 6 or 24 members, and the group composite plays, send
                        // their digits sorted and joined by '&'. Example: "3","1","2" becomes
                        // "1&2&3".
                        var resultList = pNumberList.OrderBy(x => x).ToList();
                        numberList = string.Join("&", resultList.ToArray());
                    }
                    else if (playName.Contains("复式") ||
                        playName.Contains("大小单双") ||
                                playName.Contains("组选"))
                    {
                        // Each element is one position: its characters are joined by '&' and
                        // positions by '|'. Example: "123","45" becomes "1&2&3|4&5". Plays such as
                        // 组选12 and 组选4 reach this branch through the "组选" test.
                        numberList = string.Join("|", pNumberList.Select(t => string.Join("&",t.Select(c=>c.ToString()).ToArray())).ToArray());
                    }
                    else
                    {
                        // Any other SSC play joins whole elements with '&'.
                        numberList = string.Join("&", pNumberList.ToArray());
                    }
                }
            
            }

            return numberList;
        }

        /// <summary>
        /// Maps the play name to the platform's method ident through exact matches. Unknown names,
        /// and any play outside the SSC group, yield an empty string, which BetsMain sends
        /// unchanged.
        /// </summary>
        public override string GetPlayMethodID(LotteryType pType, string playName)
        {
            var methodIdent = "";

            if (AppState.Config.Lottery.Group == LotteryGroup.SSC)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        methodIdent = "ssc_q3_zhixuan_danshi";
                        break;
                    case "前三直选复式":
                        methodIdent = "ssc_q3_zhixuan_fushi";
                        break;
                    case "前三组三复式":
                        methodIdent = "ssc_q3_zuxuan_zusan_fushi";
                        break;
                    case "前三组三单式":
                        methodIdent = "ssc_q3_zuxuan_zusan_danshi";
                        break;
                    case "前三组六复式":
                        methodIdent = "ssc_q3_zuxuan_zuliu_fushi";
                        break;
                    case "前三组六单式":
                        methodIdent = "ssc_q3_zuxuan_zuliu_danshi";
                        break;
                    case "前三混合组选":
                        methodIdent = "ssc_q3_hunhe_zuxuan_danshi";
                        break;
                    case "前三组选包胆":
                        methodIdent = "ssc_q3_zuxuan_baodan";
                        break;

                    case "后三直选单式":
                        methodIdent = "ssc_h3_zhixuan_danshi";
                        break;
                    case "后三直选复式":
                        methodIdent = "ssc_h3_zhixuan_fushi";
                        break;
                    case "后三组三复式":
                        methodIdent = "ssc_h3_zuxuan_zusan_fushi";
                        break;
                    case "后三组三单式":
                        methodIdent = "ssc_h3_zuxuan_zusan_danshi";
                        break;
                    case "后三组六复式":
                        methodIdent = "ssc_h3_zuxuan_zuliu_fushi";
                        break;
                    case "后三组六单式":
                        methodIdent = "ssc_h3_zuxuan_zuliu_danshi";
                        break;
                    case "后三混合组选":
                        methodIdent = "ssc_h3_hunhe_zuxuan_danshi";
                        break;
                    case "中三直选单式":
                        methodIdent = "ssc_z3_zhixuan_danshi";
                        break;
                    case "中三直选复式":
                        methodIdent = "ssc_z3_zhixuan_fushi";
                        break;
                    case "中三组三复式":
                        methodIdent = "ssc_z3_zuxuan_zusan_fushi";
                        break;
                    case "中三组三单式":
                        methodIdent = "ssc_z3_zuxuan_zusan_danshi";
                        break;
                    case "中三组六复式":
                        methodIdent = "ssc_z3_zuxuan_zuliu_fushi";
                        break;
                    case "中三组六单式":
                        methodIdent = "ssc_z3_zuxuan_zuliu_danshi";
                        break;
                    case "中三混合组选":
                        methodIdent = "ssc_z3_hunhe_zuxuan_danshi";
                        break;
                    case "前二直选单式":
                        methodIdent = "ssc_q2_zhixuan_danshi";
                        break;
                    case "前二直选复式":
                        methodIdent = "ssc_q2_zhixuan_fushi";
                        break;
                    case "前二组选单式":
                        methodIdent = "ssc_q2_zuxuan_danshi";
                        break;
                    case "前二组选复式":
                        methodIdent = "ssc_q2_zuxuan_fushi";
                        break;
                    case "后二直选单式":
                        methodIdent = "ssc_h2_zhixuan_danshi";
                        break;
                    case "后二直选复式":
                        methodIdent = "ssc_h2_zhixuan_fushi";
                        break;
                    case "后二组选单式":
                        methodIdent = "ssc_h2_zuxuan_danshi";
                        break;
                    case "后二组选复式":
                        methodIdent = "ssc_h2_zuxuan_fushi";
                        break;
                    case "前四组选24":
                        methodIdent = "ssc_q4_zuxuan24";
                        break;
                    case "前四组选12":
                        methodIdent = "ssc_q4_zuxuan12";
                        break;
                    case "前四组选6":
                        methodIdent = "ssc_q4_zuxuan6";
                        break;
                    case "后四直选单式":
                        methodIdent = "ssc_h4_zhixuan_danshi";
                        break;
                    case "后四直选复式":
                        methodIdent = "ssc_h4_zhixuan_fushi";
                        break;
                    case "后四组选24":
                        methodIdent = "ssc_h4_zuxuan24";
                        break;
                    case "后四组选12":
                        methodIdent = "ssc_h4_zuxuan12";
                        break;
                    case "后四组选6":
                        methodIdent = "ssc_h4_zuxuan6";
                        break;
                    case "五星直选单式":
                        methodIdent = "ssc_n5_zhixuan_danshi";
                        break;
                    case "五星直选复式":
                        methodIdent = "ssc_n5_zhixuan_fushi";
                        break;
                    case "五星组选120":
                        methodIdent = "ssc_n5_zuxuan120";
                        break;
                    case "任三直选单式":
                        methodIdent = "ssc_rx3_zhixuan_danshi";
                        break;
                    case "任三直选复式":
                        methodIdent = "ssc_rx3_zhixuan_fushi";
                        break;
                    case "任三组三单式":
                        methodIdent = "ssc_rx3_zuxuan_zusan_danshi";
                        break;
                    case "任三组三复式":
                        methodIdent = "ssc_rx3_zuxuan_zusan_fushi";
                        break;
                    case "任三组六单式":
                        methodIdent = "ssc_rx3_zuxuan_zuliu_danshi";
                        break;
                    case "任三组六复式":
                        methodIdent = "ssc_rx3_zuxuan_zuliu_fushi";
                        break;
                    case "任三混合组选":
                        methodIdent = "ssc_rx3_hunhe_zuxuan_danshi";
                        break;
                    case "任二直选单式":
                        methodIdent = "ssc_rx2_zhixuan_danshi";
                        break;
                    case "任二直选复式":
                        methodIdent = "ssc_rx2_zhixuan_fushi";
                        break;
                    case "任二组选单式":
                        methodIdent = "ssc_rx2_zuxuan_danshi";
                        break;
                    case "任二组选复式":
                        methodIdent = "ssc_rx2_zuxuan_fushi";
                        break;
                    case "任二组选和值":
                        methodIdent = "ssc_rx2_zuxuan_hezhi";
                        break;
                    case "任三组选和值":
                        methodIdent = "ssc_rx3_zuxuan_hezhi";
                        break;
                    case "前四直选单式":
                        methodIdent = "ssc_q4_zhixuan_danshi";
                        break;
                    case "前四直选复式":
                        methodIdent = "ssc_q4_zhixuan_fushi";
                        break;
                    case "任四直选单式":
                        methodIdent = "ssc_rx4_zhixuan_danshi";
                        break;
                    case "任四直选复式":
                        methodIdent = "ssc_rx4_zhixuan_fushi";
                        break;
                    case "中三组选包胆":
                        methodIdent = "ssc_z3_zuxuan_baodan";
                        break;
                    case "后三组选包胆":
                        methodIdent = "ssc_h3_zuxuan_baodan";
                        break;
                    case "前二组选包胆":
                        methodIdent = "ssc_q2_zuxuan_baodan";
                        break;
                    case "后二组选包胆":
                        methodIdent = "ssc_h2_zuxuan_baodan";
                        break;
                    case "趣味一帆风顺":
                        methodIdent = "ssc_n5_yifanfengshun";
                        break;
                    case "趣味好事成双":
                        methodIdent = "ssc_n5_haoshichengshuang";
                        break;
                    case "大小单双前二大小单双":
                        methodIdent = "ssc_q2_daxiaodanshuang";
                        break;
                    case "大小单双后二大小单双":
                        methodIdent = "ssc_h2_daxiaodanshuang";
                        break;
                    case "任四直选和值":
                        methodIdent = "ssc_rx4_zhixuan_hezhi";
                        break;
                    case "任三直选和值":
                        methodIdent = "ssc_rx3_zhixuan_hezhi";
                        break;
                    case "任二直选和值":
                        methodIdent = "ssc_rx2_zhixuan_hezhi";
                        break;
                    case "前四组选4":
                        methodIdent = "ssc_q4_zuxuan4";
                        break;
                    case "后四组选4":
                        methodIdent = "ssc_h4_zuxuan4";
                        break;
                    case "任四组选4":
                        methodIdent = "ssc_rx4_zuxuan4";
                        break;
                    case "任四组选6":
                        methodIdent = "ssc_rx4_zuxuan6";
                        break;
                    case "任四组选12":
                        methodIdent = "ssc_rx4_zuxuan12";
                        break;
                    case "任四组选24":
                        methodIdent = "ssc_rx4_zuxuan24";
                        break;
                
                    case "五星组选60":
                        methodIdent = "ssc_n5_zuxuan60";
                        break;
                    default:
                        break;

                }
                // This test runs after the switch and overrides it. Any name containing 定位胆 gets a
                // per-position ident, picked by the first digit-place word found, or the generic
                // ident when no place word appears.
                if (playName.Contains("定位胆"))
                {
                    if (playName.Contains("万位"))
                    {
                        methodIdent = "ssc_n5_dingweidan_wanwei";
                    }
                    else if (playName.Contains("千位"))
                    {
                        methodIdent = "ssc_n5_dingweidan_qianwei";
                    }
                    else if (playName.Contains("百位"))
                    {
                        methodIdent = "ssc_n5_dingweidan_baiwei";
                    }
                    else if (playName.Contains("十位"))
                    {
                        methodIdent = "ssc_n5_dingweidan_shiwei";
                    }
                    else if (playName.Contains("个位"))
                    {
                        methodIdent = "ssc_n5_dingweidan_gewei";
                    }
                    else
                    {
                        methodIdent = "ssc_n5_dingweidan";
                    }
                }
                else
                {
                    // 新龙虎 must be checked before 龙虎, because every 新龙虎 name also contains 龙虎 and
                    // would otherwise get the wrong family.
                    if (playName.Contains("新龙虎"))
                    {
                        switch (playName)
                        {
                            case "新龙虎万千":
                                methodIdent = "ssc_xlh_wanqian";
                                break;
                            case "新龙虎万百":
                                methodIdent = "ssc_xlh_wanbai";
                                break;
                            case "新龙虎万十":
                                methodIdent = "ssc_xlh_wanshi";
                                break;
                            case "新龙虎万个":
                                methodIdent = "ssc_xlh_wange";
                                break;
                            case "新龙虎千百":
                                methodIdent = "ssc_xlh_qianbai";
                                break;
                            case "新龙虎千十":
                                methodIdent = "ssc_xlh_qianshi";
                                break;
                            case "新龙虎千个":
                                methodIdent = "ssc_xlh_qiange";
                                break;
                            case "新龙虎百十":
                                methodIdent = "ssc_xlh_baishi";
                                break;
                            case "新龙虎百个":
                                methodIdent = "ssc_xlh_baige";
                                break;
                            case "新龙虎十个":
                                methodIdent = "ssc_xlh_shige";
                                break;
                        }
                    }
                    else if (playName.Contains("龙虎"))
                    {
                        switch (playName)
                        {
                            case "龙虎万千":
                                methodIdent = "ssc_lhh_wanqian";
                                break;
                            case "龙虎万百":
                                methodIdent = "ssc_lhh_wanbai";
                                break;
                            case "龙虎万十":
                                methodIdent = "ssc_lhh_wanshi";
                                break;
                            case "龙虎万个":
                                methodIdent = "ssc_lhh_wange";
                                break;
                            case "龙虎千百":
                                methodIdent = "ssc_lhh_qianbai";
                                break;
                            case "龙虎千十":
                                methodIdent = "ssc_lhh_qianshi";
                                break;
                            case "龙虎千个":
                                methodIdent = "ssc_lhh_qiange";
                                break;
                            case "龙虎百十":
                                methodIdent = "ssc_lhh_baishi";
                                break;
                            case "龙虎百个":
                                methodIdent = "ssc_lhh_baige";
                                break;
                            case "龙虎十个":
                                methodIdent = "ssc_lhh_shige";
                                break;
                        }
                    }
                    else
                    {
                        // Names that miss here and were not matched by the first switch keep the
                        // empty ident.
                        switch (playName)
                        {
                            case "不定位后三一码":
                                methodIdent = "ssc_h3_budingwei_yima";
                                break;
                            case "不定位后三二码":
                                methodIdent = "ssc_h3_budingwei_erma";
                                break;
                            case "不定位前三一码":
                                methodIdent = "ssc_q3_budingwei_yima";
                                break;
                            case "不定位前三二码":
                                methodIdent = "ssc_q3_budingwei_erma";
                                break;
                            case "不定位中三一码":
                                methodIdent = "ssc_z3_budingwei_yima";
                                break;
                            case "不定位中三二码":
                                methodIdent = "ssc_z3_budingwei_erma";
                                break;
                            case "不定位后四一码":
                                methodIdent = "ssc_h4_budingwei_yima";
                                break;
                            case "不定位后四二码":
                                methodIdent = "ssc_h4_budingwei_erma";
                                break;
                            case "不定位五星一码":
                                methodIdent = "ssc_n5_budingwei_yima";
                                break;
                            case "不定位五星二码":
                                methodIdent = "ssc_n5_budingwei_erma";
                                break;
                        }
                    }
                }
            }
            return methodIdent;
        }

        /// <summary>
        /// Turns position indices into the platform's place names, from 0 for 万位 to 4 for 个位. Any
        /// index outside 0–4 throws KeyNotFoundException, which BetsMain's catch turns into a
        /// failed bet.
        /// </summary>
        public static List<string> GetRXWZList(List<int> pRXWZ)
        {
            var mapping = new Dictionary<int, string>() {
                { 0, "万位" },
                { 1, "千位" },
                { 2, "百位"},
                { 3, "十位"},
                { 4, "个位"},
            };
            return pRXWZ.Select(t => mapping[t]).ToList();
        }

        /// <summary>
        /// Returns the platform's msg for a bet reply, or the raw text when it does not parse.
        /// </summary>
        public override string ParseBetResponse(string pResponseText)
        {
            try
            {
                var response = JsonConvert.DeserializeObject<Tm3ResponseBase<Object>>(pResponseText);
                return response.msg;
            }
            catch
            {
                return pResponseText;
            }
        }

        /// <summary>
        /// Only replies containing "errors" are parsed, and then replaced by their msg. Anything
        /// else, and any reply that fails to parse, comes back unchanged.
        /// </summary>
        public override string GetReturn(string pResponseText)
        {
            try
            {
                if (pResponseText.Contains("errors"))
                {
                    var errors = JsonConvert.DeserializeObject<Tm3ResponseBase<Object>>(pResponseText);
                    pResponseText = errors.msg;
                }
            }
            catch
            {
                // ignored
            }
            return pResponseText;
        }
        /// <summary>
        /// Maps a unit price to the platform's mode code through exact double comparison. It only
        /// matches when the price holds exactly the same double as these literals: 1.0 gives 5, 0.1
        /// gives 6, 0.01 gives 7 and 0.001 gives 8. Any other price gives 0.
        /// </summary>
        protected virtual int ConvertBetMode(double moneyUnit)
        {
            if (moneyUnit == 1.0) return 5;
            if (moneyUnit == 0.1) return 6;
            if (moneyUnit == 0.01) return 7;
            if (moneyUnit == 0.001) return 8;
            return 0;
        }
        /// <summary>
        /// Starts the login with no bank name and no email code; InputWeb asks for them only when
        /// the platform requests them.
        /// </summary>
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            return this.InputWeb(pID, pW,"","", ref pHint);
        }
        /// <summary>
        /// Posts the credentials and handles the platform's extra verification by asking the user
        /// and calling itself again. Values entered earlier are carried into each retry. Returns
        /// true only on status 0, after the cookies have been moved to the host line.
        /// </summary>
        private bool InputWeb(string pID, string pW,string bankName,string code, ref string pHint)
        {
            string url = GetLoginLine();
            string hint = "";
            try
            {
                var postData = new { name = pID, password = pW, banknumber = bankName,emailcode=code};
                string referer = GetLoginLine();
                string text = JsonConvert.SerializeObject(postData);
                // The url variable is passed by ref and is overwritten with the response body.
                // From this line on it holds the reply text, which is parsed below and logged on
                // failure, while the login URL stays in referer.
                HttpStatusCode responseStatus = HttpHelper.GetJsonResponse(ref url, referer, "POST", text, referer, AppState.DefaultTimeout, "UTF-8", true, "", false);
                var resp = JsonConvert.DeserializeObject<Tm3ResponseBase<Tm3LoginData>>(url);
                // Status 3 asks for a code, with the platform message as the prompt. The login is
                // then retried with everything else unchanged. Each prompt adds one level of
                // recursion, so repeated demands go on for as long as the platform keeps asking.
                if (resp.status == 3)
                {
                    code = HelperUtils.ShowInput(resp.msg, "", "", false, "");
                    return InputWeb(pID, pW, bankName, code, ref pHint);
                }
                else if (resp.status > 0 && resp.msg.Contains("异地登录，请输入银行卡姓名"))
                {
                    bankName = HelperUtils.ShowInput(resp.msg, "", "", false, "");
                    return InputWeb(pID, pW, bankName, code, ref pHint);
                }
                else if (resp.status == 0)
                {
                    // Successful login cookies are copied from the site line to the host line, so
                    // later requests made against the host carry the session.
                    HttpHelper.ConvertCookie(this.GetLine(), this.GetHostLine());
                    return true;
                }
                WebLogAgent.Warn(pID + " login failure, response: " + url);
                hint = resp.msg;
            }
            catch (Exception ex)
            {
                // pHint is logged before it is overwritten, so the log shows the caller's incoming
                // hint next to the exception.
                WebLogAgent.Error(pHint);
                WebLogAgent.Error(ex.ToString());
                pHint = "系统异常(exception)";
                return false;
            }
            // Failure wraps the platform's message; for an unparsed reply the message is empty.
            pHint = "登入失败 (" + hint + ")";
            return false;
        }
    }
    /// <summary>
    /// Simple carrier for a success flag and a value string.
    /// </summary>
    public class CaptchaResult
    {
        public bool success { get; set; }

        public string value { get; set; }
    }
}
