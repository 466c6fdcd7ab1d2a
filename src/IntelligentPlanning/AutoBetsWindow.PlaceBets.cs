/*
 * Prepares the bets for the current draw (autoBets.Expect) and records the plans that go through.
 * Plans come from one of two sources: a followed share plan list, or the schemes whose BDWState is
 * 顺投 or 反投. Each plan is priced from AppState.CurrentPT's prize. It is then either placed one at a
 * time or, when IsCombinaBets is set, gathered and sent in one BetsMain call. Failed plans are
 * tracked by FNName in failedNames. Placed plans go into autoBets.PlanList and mark their scheme's
 * IsBetsYes and ExpectList. LoadBetsPlans and SaveBetsPlans keep each AutoBets' PlanList in
 * autoBetsByName as encrypted text files, one plan per line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Models;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// Works in two phases. The first phase builds and prices plans, either from the follow
        /// list or from the schemes. The second phase records the plans that were placed and logs
        /// the result in the execution history. In combined mode nothing is recorded per plan: the
        /// bookkeeping waits until BetsMain has accepted the whole batch.
        /// </summary>
        private void PlaceAutoBets(ConfigurationStatus.AutoBets autoBets)
        {
            // In combined mode this list is what the second phase filters and submits. In the
            // follow branch it ends up as the filtered copy built at the expect filter.
            List<ConfigurationStatus.SCPlan> planList = new List<ConfigurationStatus.SCPlan>();
            // Failures are keyed by FNName, not by plan object. If one plan fails, the combined
            // filter also drops every other plan with the same FNName.
            List<string> failedNames = new List<string>();
            string expect = autoBets.Expect;
            // The same three BetsType values are checked again when placed combined plans are
            // recorded, so both places must be kept in step.
            if ((autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.FollowBets) || (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.const_3) || (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.const_4))
            {
                // planList now refers to the FollowPlanList object itself. TryLoadSharePlanList
                // takes it by ref, so that call may add to the shared list or replace the
                // reference.
                planList = autoBets.ShareBetsInfo.FollowPlanList;
                // While earlier loads have left error indexes behind, only those indexes are
                // retried, and no new plans are fetched on this pass.
                if (autoBets.ShareBetsInfo.FollowErrorIndexList.Count != 0)
                {
                    // The hint is cleared before the retry so that only a message from this
                    // attempt is left in it.
                    autoBets.ShareBetsInfo.FollowErrorHint = "";
                    List<int> errorIndexes = new List<int>();
                    // The indexes are copied in reverse order. For example, a list [2, 5, 7] is
                    // passed as [7, 5, 2].
                    for (int i = autoBets.ShareBetsInfo.FollowErrorIndexList.Count - 1; i >= 0; i--)
                    {
                        int errorIndex = autoBets.ShareBetsInfo.FollowErrorIndexList[i];
                        errorIndexes.Add(errorIndex);
                    }
                    FollowPlanHelper.TryLoadSharePlanList(autoBets, errorIndexes, ref planList);
                }
                else if (!autoBets.ShareBetsInfo.FollowYes)
                {
                    // The count starts at -1, so if the cache call leaves it unchanged, the index
                    // loop below runs zero times.
                    int planCount = -1;
                    autoBets.ShareBetsInfo.FollowErrorHint = "";
                    // FollowErrorHint is passed by ref, so the cache helper can write its message
                    // straight into the share info.
                    if (FollowPlanHelper.TryGetSharePlanCache(autoBets, ref planCount, ref autoBets.ShareBetsInfo.FollowErrorHint))
                    {
                        int count = planList.Count;
                        List<int> newIndexes = new List<int>();
                        // Builds the indexes of plans beyond those already held, from highest to
                        // lowest. For example, with 3 held and planCount 6 it asks for [5, 4, 3].
                        // When planCount is not above the held count, the list stays empty and no
                        // load happens.
                        for (int j = planCount - 1; j >= count; j--)
                        {
                            newIndexes.Add(j);
                        }
                        if (newIndexes.Count > 0)
                        {
                            FollowPlanHelper.TryLoadSharePlanList(autoBets, newIndexes, ref planList);
                        }
                    }
                }
                // Only plans that start or end on the current draw are kept. ToList makes a new
                // list, so the shared FollowPlanList is not shortened by this filter.
                planList = planList.Where(plan => plan.EndExpect == expect || plan.BeginExpect == expect).ToList();
                using (List<ConfigurationStatus.SCPlan>.Enumerator enumerator = planList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ConfigurationStatus.SCPlan plan = enumerator.Current;
                        ConfigurationStatus.BetsScheme schemeInfo = plan.SchemeInfo;
                        // Clears the scheme's IsBetsYes before each plan is handled. Several plans
                        // that share one scheme each go through this reset in turn.
                        schemeInfo.IsBetsYes = false;
                        // The last plan is read again for every follow plan. Its four FN string
                        // fields are copied onto the new plan.
                        ConfigurationStatus.SCPlan lastPlan = autoBets.GetLastPlan;
                        plan.UploadTime = DateTime.Now;
                        plan.Gain = 0.0;
                        plan.State = plan.WaitLottery;
                        // The rebate is taken from the platform each time, so every plan carries
                        // the platform's current rebate.
                        plan.Rebate = Convert.ToDouble(AppState.CurrentPT.Rebate);
                        if (lastPlan != null)
                        {
                            plan.FNGainString = lastPlan.FNGainString;
                            plan.FNMNGainString = lastPlan.FNMNGainString;
                            plan.FNMoneyString = lastPlan.FNMoneyString;
                            plan.FNMNMoneyString = lastPlan.FNMNMoneyString;
                        }
                        // IsSelectMN only ever sets IsMNBets to true here. A plan that already has
                        // the flag keeps it when IsSelectMN is off.
                        if (autoBets.IsSelectMN)
                        {
                            plan.IsMNBets = true;
                        }
                        // An empty prize or an empty play method ID stops the plan before any
                        // money is worked out. ErrorState is overwritten each time, so after the
                        // loop it holds the last failure only.
                        string prize = AppState.CurrentPT.GetPrize(plan.Type, plan.Play);
                        if (prize == "")
                        {
                            autoBets.ErrorState = "没有找到玩法(" + plan.ViewPlay + ")的赔率";
                            failedNames.Add(plan.FNName);
                        }
                        else if (AppState.CurrentPT.GetPlayMethodID(plan.Type, plan.Play) == "")
                        {
                            autoBets.ErrorState = "平台不支持玩法(" + plan.ViewPlay + ")";
                            failedNames.Add(plan.FNName);
                        }
                        else
                        {
                            // Money comes from the plan's unit type, while the prize below is
                            // scaled by its Unit index.
                            plan.Money = (double)GetBetMoney(plan.UnitType);
                            // Mixed-prize plays carry several prizes separated by colons, and each
                            // one is scaled on its own. For example, prize "1950:9.8" with Unit 2
                            // is divided by 10 each and gives mixPrize "195:0.98". The leading
                            // colon added on the first pass is trimmed off at the end.
                            if (plan.LotteryName.Contains("涨跌") || plan.LotteryName.Contains("预测") || AppInfo.GetMixPrizeMethodList(AppState.Config.Lottery.Group).Exists(mixPrize => mixPrize == plan.ViewPlay))
                            {
                                string data = string.Empty;
                                foreach (string value in prize.Split(':'))
                                {
                                    data += string.Format(":{0}", Convert.ToDouble(value) / Math.Pow(10.0, (plan.Unit - 1)));
                                }
                                plan.mixPrize = data.TrimStart(':');
                            }
                            else
                            {
                                // The single prize is divided by 10^(Unit-1). For example, 1950
                                // with Unit 3 becomes 19.5. For the Biaoshi values listed next it
                                // is then rounded to 3 decimals; otherwise it is halved, giving
                                // 9.75. Unlike the scheme branch, this step does not check
                                // IsBetsMoney1.
                                plan.Mode = Convert.ToDouble(prize) / Math.Pow(10.0, (plan.Unit - 1));
                                if (AppInfo.Biaoshi.Equals("DZYL") || AppInfo.Biaoshi.Equals("ZTYL") || AppInfo.Biaoshi.Equals("XBYL") || AppInfo.Biaoshi.Equals("XLYL") || AppInfo.Biaoshi.Equals("CYYL") || (AppInfo.Biaoshi.Equals("TMYL3") || AppInfo.Biaoshi.Equals("LTYL")))
                                {
                                    plan.Mode = (double)Math.Round((decimal)plan.Mode, 3);
                                }
                                else
                                {
                                    plan.Mode /= 2.0;
                                }
                            }
                            // Both replacements run after Mode or mixPrize has been set and before
                            // the bet is counted and placed.
                            plan.ReplaceNumberListMode();
                            plan.ReplaceTimesDic();
                            // The bet count grows before PlacePlanBet runs, so plans that fail there
                            // are still counted.
                            autoBets.BetsNumber += plan.Number;
                            // When placement fails, an IsQQG scheme has its codes for this draw
                            // removed before the plan is marked as failed.
                            if (!PlacePlanBet(autoBets, plan, schemeInfo))
                            {
                                if (schemeInfo.IsQQG)
                                {
                                    RemoveCodesOfExpect(schemeInfo, autoBets.Expect);
                                }
                                failedNames.Add(plan.FNName);
                            }
                            else
                            {
                                // The platform login count data is updated after each placement
                                // that succeeds, in either mode.
                                SetPTLoginCountData();
                                // In combined mode the plan is only placed here. Adding it to
                                // PlanList, counting it and marking the scheme all wait for the
                                // BetsMain result further down.
                                if (!autoBets.IsCombinaBets)
                                {
                                    if (!schemeInfo.IsBetsYes)
                                    {
                                        autoBets.PlanList.Add(plan);
                                        autoBets.BetsPlanCount++;
                                        autoBets.AddMTTZExpect(plan);
                                        string currentExpect = plan.CurrentExpect;
                                        // Counts the plans followed per draw. The first plan for a
                                        // draw starts the entry at 1, and later plans add to it.
                                        if (!autoBets.ShareBetsInfo.FollowPlanCountDic.ContainsKey(currentExpect))
                                        {
                                            autoBets.ShareBetsInfo.FollowPlanCountDic[currentExpect] = 1;
                                        }
                                        else
                                        {
                                            autoBets.ShareBetsInfo.FollowPlanCountDic[currentExpect]++;
                                        }
                                        // The plan's total from AutoTotalMoney("0", true) is added
                                        // to the running follow money for the share.
                                        double betsMoney = Convert.ToDouble(plan.AutoTotalMoney("0", true));
                                        autoBets.ShareBetsInfo.CurrentBetsMoney += betsMoney;
                                    }
                                    // The scheme is marked as bet and gets this draw in its
                                    // ExpectList, at most once. The combined filter later reads
                                    // both of these to skip the scheme.
                                    schemeInfo.IsBetsYes = true;
                                    if (!schemeInfo.ExpectList.Contains(autoBets.Expect))
                                    {
                                        schemeInfo.ExpectList.Add(autoBets.Expect);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Only schemes in 顺投 or 反投 state produce a plan. Schemes in any other state are
                // left as they are for this draw.
                List<ConfigurationStatus.BetsScheme> schemes = autoBets.BetsSchemeDic.Values.Where(candidate => candidate.BDWState == ConfigurationStatus.BDWStates.顺投 || candidate.BDWState == ConfigurationStatus.BDWStates.反投).ToList();
                // Unlike the follow branch, the last plan is read once, before the loop, and every
                // scheme compares against that same plan.
                ConfigurationStatus.SCPlan lastPlan = autoBets.GetLastPlan;
                foreach (ConfigurationStatus.BetsScheme betsScheme in schemes)
                {
                    betsScheme.IsBetsYes = false;
                    ConfigurationStatus.SCPlan newPlan = new ConfigurationStatus.SCPlan();
                    // In combined mode the new plan joins planList before any check. A plan that
                    // fails later stays in the list, and only failedNames keeps it out of the
                    // batch.
                    if (autoBets.IsCombinaBets)
                    {
                        planList.Add(newPlan);
                    }
                    newPlan.SchemeInfo = betsScheme;
                    newPlan.FNName = betsScheme.FNName;
                    newPlan.ParentFNName = betsScheme.ParentFNName;
                    newPlan.IsViewFNEncrypt = betsScheme.SchemeInfo.IsViewFNEncrypt;
                    newPlan.FNCHType = betsScheme.SchemeInfo.CHType;
                    newPlan.UploadTime = DateTime.Now;
                    newPlan.LotteryName = autoBets.LotteryName;
                    newPlan.LotteryID = autoBets.LotteryID;
                    // Each scheme plan covers one draw only: it begins and ends on the current
                    // expect, and both its Cycle and CurrentCycle are set to 1.
                    newPlan.BeginExpect = (newPlan.EndExpect = expect);
                    // The expect ID is read from the open data feed's platform, while prize and
                    // method lookups below use AppState.CurrentPT.
                    newPlan.CurrentExpectId = AppState.ThreadHolder.OpenDataFeed.CurrentPT.ExpectID;
                    newPlan.PlayType = betsScheme.PlayType;
                    newPlan.PlayName = betsScheme.PlayName;
                    newPlan.RXWZ = betsScheme.RXWZ;
                    newPlan.RXZJ = betsScheme.RXZJ;
                    newPlan.Gain = 0.0;
                    newPlan.State = newPlan.WaitLottery;
                    newPlan.Rebate = Convert.ToDouble(AppState.CurrentPT.Rebate);
                    if (!autoBets.IsSelectMN)
                    {
                        ConfigurationStatus.FNBase fnBase = betsScheme.SchemeInfo.FNInfo;
                        // On the IsMNBets side, Gain(true) is checked. A loss is compared by its
                        // absolute value against ZSBetsMoney1, and a gain against ZSBetsMoney2.
                        // For example, text "100", MNBetsGainSave 20 and gain -130 give threshold
                        // 120. Since 130 ≥ 120, the flags are cleared, 130 is saved and the times
                        // are reset.
                        if (betsScheme.IsMNBets)
                        {
                            newPlan.IsMNBets = true;
                            double gain = autoBets.Gain(true);
                            if (gain < 0.0)
                            {
                                string moneyText = autoBets.ZSBetsMoney1;
                                if (fnBase.GetZSBetsMoney1 != "")
                                {
                                    moneyText = fnBase.GetZSBetsMoney1;
                                }
                                if (moneyText != "")
                                {
                                    double threshold = Convert.ToDouble(moneyText) + betsScheme.MNBetsGainSave;
                                    threshold = HelperUtils.RoundMoney(threshold);
                                    // The absolute value is saved as MNBetsGainSave below, so the
                                    // saved gain is positive even after a loss.
                                    gain = Math.Abs(gain);
                                    if (gain >= threshold)
                                    {
                                        newPlan.IsMNBets = false;
                                        betsScheme.IsMNBets = false;
                                        betsScheme.MNBetsGainSave = gain;
                                        autoBets.DefaultTimes(false);
                                    }
                                }
                            }
                            else
                            {
                                string moneyText = autoBets.ZSBetsMoney2;
                                if (fnBase.GetZSBetsMoney2 != "")
                                {
                                    moneyText = fnBase.GetZSBetsMoney2;
                                }
                                if (moneyText != "")
                                {
                                    double threshold = Convert.ToDouble(moneyText) + betsScheme.MNBetsGainSave;
                                    threshold = HelperUtils.RoundMoney(threshold);
                                    if (gain >= threshold)
                                    {
                                        newPlan.IsMNBets = false;
                                        betsScheme.IsMNBets = false;
                                        betsScheme.MNBetsGainSave = gain;
                                        autoBets.DefaultTimes(false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This is the mirror of the branch above, starting from the other
                            // side. Gain(false) is used: a loss is compared with MNBetsMoney2 and
                            // a gain with MNBetsMoney1, each plus ZSBetsGainSave. Crossing the
                            // threshold sets both IsMNBets flags and resets the times through
                            // DefaultTimes(false).
                            double gain = autoBets.Gain(false);
                            if (gain < 0.0)
                            {
                                string moneyText = autoBets.MNBetsMoney2;
                                if (fnBase.GetMNBetsMoney2 != "")
                                {
                                    moneyText = fnBase.GetMNBetsMoney2;
                                }
                                if (moneyText != "")
                                {
                                    double threshold = Convert.ToDouble(moneyText) + betsScheme.ZSBetsGainSave;
                                    threshold = HelperUtils.RoundMoney(threshold);
                                    gain = Math.Abs(gain);
                                    if (gain >= threshold)
                                    {
                                        newPlan.IsMNBets = true;
                                        betsScheme.IsMNBets = true;
                                        betsScheme.ZSBetsGainSave = gain;
                                        autoBets.DefaultTimes(false);
                                    }
                                }
                            }
                            else
                            {
                                string moneyText = autoBets.MNBetsMoney1;
                                if (fnBase.GetMNBetsMoney1 != "")
                                {
                                    moneyText = fnBase.GetMNBetsMoney1;
                                }
                                if (moneyText != "")
                                {
                                    double threshold = Convert.ToDouble(moneyText) + betsScheme.ZSBetsGainSave;
                                    threshold = HelperUtils.RoundMoney(threshold);
                                    if (gain >= threshold)
                                    {
                                        newPlan.IsMNBets = true;
                                        betsScheme.IsMNBets = true;
                                        betsScheme.ZSBetsGainSave = gain;
                                        autoBets.DefaultTimes(false);
                                    }
                                }
                            }
                        }
                    }
                    // The unit, money, times type, times dictionary and FB list all come from the
                    // scheme's Times settings, whichever IsMNBets state the switching above left
                    // behind.
                    ConfigurationStatus.SCTimesCount times = betsScheme.Times;
                    newPlan.Unit = times.UnitIndex;
                    newPlan.UnitType = times.Unit;
                    newPlan.Money = (double)GetBetMoney(times.Unit);
                    newPlan.Cycle = 1;
                    newPlan.CurrentCycle = 1;
                    newPlan.TimesType = times.BTType;
                    newPlan.TimesDic = times.GetBetsTimesList;
                    newPlan.FBDic = times.FBList;
                    newPlan.BTFNName = times.FNName;
                    // The four FN string fields are copied from the single last plan read before
                    // the loop.
                    if (lastPlan != null)
                    {
                        newPlan.FNGainString = lastPlan.FNGainString;
                        newPlan.FNMNGainString = lastPlan.FNMNGainString;
                        newPlan.FNMoneyString = lastPlan.FNMoneyString;
                        newPlan.FNMNMoneyString = lastPlan.FNMNMoneyString;
                    }
                    // A scheme is priced and placed only if one of these holds: the play is a 涨跌
                    // or 预测 play, there is no last plan, the last plan has no state or is no
                    // longer waiting for its draw, or the last plan is already for this draw. A
                    // last plan still waiting on another draw skips this scheme, and it is added
                    // to failedNames so that combined betting does not submit it.
                    if (newPlan.SchemeInfo.PlayName.Contains("涨跌") || newPlan.SchemeInfo.PlayName.Contains("预测") || (lastPlan == null || string.IsNullOrEmpty(lastPlan.State) || !lastPlan.State.Equals(newPlan.WaitLottery) || lastPlan.CurrentExpect.Equals(expect)))
                    {
                        // As in the follow branch, IsSelectMN forces IsMNBets to true just before
                        // pricing.
                        if (autoBets.IsSelectMN)
                        {
                            newPlan.IsMNBets = true;
                        }
                        // The prize and method checks are the same as in the follow branch. Either
                        // failure records ErrorState and adds the plan to failedNames.
                        string prize = AppState.CurrentPT.GetPrize(newPlan.Type, newPlan.Play);
                        if (prize == "")
                        {
                            autoBets.ErrorState = "没有找到玩法(" + newPlan.ViewPlay + ")的赔率";
                            failedNames.Add(newPlan.FNName);
                        }
                        else if (AppState.CurrentPT.GetPlayMethodID(newPlan.Type, newPlan.Play) == "")
                        {
                            autoBets.ErrorState = "平台不支持玩法(" + newPlan.ViewPlay + ")";
                            failedNames.Add(newPlan.FNName);
                        }
                        else
                        {
                            // This is the same colon-separated scaling as the follow branch. Each
                            // prize is divided by 10^(Unit-1).
                            if (newPlan.LotteryName.Contains("涨跌") || newPlan.LotteryName.Contains("预测") || AppInfo.GetMixPrizeMethodList(AppState.Config.Lottery.Group).Exists(mixPrize => mixPrize == newPlan.ViewPlay))
                            {
                                string data = string.Empty;
                                foreach (string value in prize.Split(':'))
                                {
                                    data += string.Format(":{0}", Convert.ToDouble(value) / Math.Pow(10.0, (newPlan.Unit - 1)));
                                }
                                newPlan.mixPrize = data.TrimStart(':');
                            }
                            else
                            {
                                newPlan.Mode = Convert.ToDouble(prize) / Math.Pow(10.0, (newPlan.Unit - 1));
                                // The Mode is only adjusted when IsBetsMoney1 is true for the unit
                                // type; otherwise the scaled prize is kept. LGZX and GAODE halve
                                // the Mode and cut it to 4 decimals, for example 19.5123 → 9.75615
                                // → 9.7561. The next group of platforms rounds to 3 decimals, and
                                // all others simply halve it.
                                if (AppState.CurrentPT.IsBetsMoney1(newPlan.UnitType))
                                {
                                    if (AppInfo.Biaoshi.Equals("LGZX")|| AppInfo.Biaoshi.Equals("GAODE"))
                                    {
                                        newPlan.Mode = Math.Truncate(newPlan.Mode / 2.0 * 10000.0) / 10000.0;
                                    }
                                    else if (AppInfo.Biaoshi.Equals("DZYL") || AppInfo.Biaoshi.Equals("ZTYL") || AppInfo.Biaoshi.Equals("XBYL") || AppInfo.Biaoshi.Equals("XLYL") || AppInfo.Biaoshi.Equals("CYYL") || (AppState.CurrentPT is LotteryV6Platform || AppState.CurrentPT is LotteryPlatform2) || AppState.CurrentPT is LTYL)
                                    {
                                        newPlan.Mode = (double)Math.Round((decimal)newPlan.Mode, 3);
                                    }
                                    else
                                    {
                                        newPlan.Mode /= 2.0;
                                    }
                                }
                            }
                            // The numbers to bet are built by TryBuildBetNumbers. When that fails,
                            // the plan is marked as failed and is neither counted nor placed.
                            List<string> numberList = new List<string>();
                            if (!TryBuildBetNumbers(autoBets, newPlan, betsScheme, ref numberList))
                            {
                                failedNames.Add(newPlan.FNName);
                            }
                            else
                            {
                                newPlan.NumberList = numberList;
                                // The bet count is worked out from the platform's form of the
                                // number list, the play and RXWZ. It is added to BetsNumber before
                                // placement, as in the follow branch.
                                newPlan.Number = HelperUtils.GetBetsCodeCount(newPlan.GetPTNumberList(null), newPlan.Play, newPlan.RXWZ);
                                autoBets.BetsNumber += newPlan.Number;
                                if (!PlacePlanBet(autoBets, newPlan, betsScheme))
                                {
                                    if (betsScheme.IsQQG)
                                    {
                                        RemoveCodesOfExpect(betsScheme, expect);
                                    }
                                    failedNames.Add(newPlan.FNName);
                                }
                                else
                                {
                                    SetPTLoginCountData();
                                    if (!autoBets.IsCombinaBets)
                                    {
                                        if (!betsScheme.IsBetsYes)
                                        {
                                            autoBets.PlanList.Add(newPlan);
                                            autoBets.BetsPlanCount++;
                                            autoBets.AddMTTZExpect(newPlan);
                                            // In SendBets mode, only plans whose total money is
                                            // not zero go into SendPlanList.
                                            if (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.SendBets && newPlan.AutoTotalMoney("0", true) != 0.0)
                                            {
                                                autoBets.ShareBetsInfo.SendPlanList.Add(newPlan);
                                            }
                                        }
                                        betsScheme.IsBetsYes = true;
                                        if (!betsScheme.ExpectList.Contains(expect))
                                        {
                                            betsScheme.ExpectList.Add(expect);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is the case where the last plan is still waiting on another draw.
                        failedNames.Add(newPlan.FNName);
                    }
                }
            }
            // Single mode logs one start message per draw. Matching is done on the exact message
            // text, so a later call for the same draw adds no entry and does not refresh the view.
            if (!autoBets.IsCombinaBets)
            {
                string startMessage = "第" + expect + "期开始方案投注";
                if (!AppStatus.ExecutionHistoryList.Select(history => history.Message).Contains(startMessage))
                {
                    AppStatus.AddExecutionHistory(new ExecutionHistory
                    {
                        Type = "自动投注",
                        Message = startMessage
                    });
                    // Invoke runs the view update on the form's UI thread and waits for it. The
                    // whole PlanList is handed to AddObjects each time.
                    Invoke(new EventHandler(delegate(object o, EventArgs e)
                    {
                        autoBets.PlanListView.AddObjects(autoBets.PlanList);
                        AppState.HistoryGrid.RefreshRowCount();
                    }));
                }
            }
            else
            {
                // The batch takes only plans whose scheme has not yet recorded this draw or been
                // marked as bet, and whose FNName has not failed.
                List<ConfigurationStatus.SCPlan> betPlans = new List<ConfigurationStatus.SCPlan>();
                for (int k = 0; k < planList.Count; k++)
                {
                    ConfigurationStatus.SCPlan planAdd = planList[k];
                    ConfigurationStatus.BetsScheme planScheme = planAdd.SchemeInfo;
                    if (!planScheme.ExpectList.Contains(planAdd.BeginExpect) && !planScheme.IsBetsYes && !failedNames.Contains(planAdd.FNName))
                    {
                        betPlans.Add(planAdd);
                    }
                }
                if (betPlans.Count > 0)
                {
                    // The message includes the plan count, so the same draw with a different count
                    // gives a new history entry.
                    string startMessage = string.Format("第{0}期开始{1}个方案投注", expect, betPlans.Count);
                    if (!AppStatus.ExecutionHistoryList.Select(history => history.Message).Contains(startMessage))
                    {
                        AppStatus.AddExecutionHistory(new ExecutionHistory
                        {
                            Type = "自动投注",
                            Message = startMessage
                        });
                        Invoke(new EventHandler(delegate(object o, EventArgs e)
                        {
                            autoBets.PlanListView.AddObjects(autoBets.PlanList);
                            AppState.HistoryGrid.RefreshRowCount();
                        }));
                    }
                }
                // With an empty batch, BetsMain is never called. The failure message then uses
                // whatever PTState holds from before. BetsMain receives PTState by ref, so a
                // failed call leaves its own state there for ParseBetResponse.
                if (betPlans.Count <= 0 || !AppState.CurrentPT.BetsMain(betPlans, ref autoBets.PTState))
                {
                    // Failure messages are also matched on exact text. The same draw and response
                    // give only one entry.
                    string failMessage = "第" + expect + "期投注失败(" + AppState.CurrentPT.ParseBetResponse(autoBets.PTState) + ")";
                    if (!AppStatus.ExecutionHistoryList.Select(history => history.Message).Contains(failMessage))
                    {
                        AppStatus.AddExecutionHistory(new ExecutionHistory
                        {
                            Type = "自动投注",
                            Message = failMessage
                        });
                        Invoke(new EventHandler(delegate(object o, EventArgs e)
                        {
                            autoBets.PlanListView.AddObjects(autoBets.PlanList);
                            AppState.HistoryGrid.RefreshRowCount();
                        }));
                    }
                }
                else
                {
                    // Each accepted plan is recorded the same way as in single mode: follow types
                    // update the per-draw count and money, and SendBets adds plans with non-zero
                    // money.
                    foreach (ConfigurationStatus.SCPlan betPlan in betPlans)
                    {
                        ConfigurationStatus.BetsScheme betScheme = betPlan.SchemeInfo;
                        autoBets.PlanList.Add(betPlan);
                        autoBets.BetsPlanCount++;
                        autoBets.AddMTTZExpect(betPlan);
                        if ((autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.FollowBets) || (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.const_3) || (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.const_4))
                        {
                            string currentExpect = betPlan.CurrentExpect;
                            if (!autoBets.ShareBetsInfo.FollowPlanCountDic.ContainsKey(currentExpect))
                            {
                                autoBets.ShareBetsInfo.FollowPlanCountDic[currentExpect] = 1;
                            }
                            else
                            {
                                autoBets.ShareBetsInfo.FollowPlanCountDic[currentExpect]++;
                            }
                            double betsMoney = Convert.ToDouble(betPlan.AutoTotalMoney("0", true));
                            autoBets.ShareBetsInfo.CurrentBetsMoney += betsMoney;
                        }
                        else if (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.SendBets && betPlan.AutoTotalMoney("0", true) != 0.0)
                        {
                            autoBets.ShareBetsInfo.SendPlanList.Add(betPlan);
                        }
                        betScheme.IsBetsYes = true;
                    }
                    // After a successful batch, every scheme in BetsSchemeDic gets this draw in
                    // its ExpectList, including schemes that had no plan or failed. The batch
                    // filter therefore skips all of them for this draw on later calls.
                    List<ConfigurationStatus.BetsScheme> schemeList = autoBets.BetsSchemeDic.Values.ToList();
                    schemeList.ForEach(delegate(ConfigurationStatus.BetsScheme scheme)
                    {
                        if (!scheme.ExpectList.Contains(expect))
                        {
                            scheme.ExpectList.Add(expect);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Rebuilds autoBetsByName from the saved plan files. Each file whose name contains 投注
        /// becomes one AutoBets named after the file. An entry with that name that is already
        /// loaded is replaced.
        /// </summary>
        private void LoadBetsPlans()
        {
            // The selected lottery is applied first, before any file is read.
            if (AppState.Config.Lottery == null)
            {
                ApplySelectedLottery();
            }
            string path = BetsPlanListPath;
            // When the plan folder is missing, nothing is loaded and autoBetsByName is left as it
            // was.
            if (!Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            FileInfo[] files = directoryInfo.GetFiles("*.txt");
            foreach (FileInfo fileInfo in files)
            {
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileInfo.FullName);
                if (!fileNameWithoutExtension.Contains("投注"))
                {
                    continue;
                }
                ConfigurationStatus.AutoBets autoBets = new ConfigurationStatus.AutoBets(fileNameWithoutExtension);
                List<string> lines = HelperUtils.ReadFileLines(fileInfo.FullName);
                foreach (string line in lines)
                {
                    // Each line is decrypted with the account's FNEncryptKey and parsed through
                    // the LoadPlanListData setter. A line that throws is skipped silently, and the
                    // rest of the file still loads.
                    try
                    {
                        if (line != "")
                        {
                            string data = HelperUtils.DecryptPlanLine(line, AppState.AccountData.Configuration.FNEncryptKey);
                            ConfigurationStatus.SCPlan plan = new ConfigurationStatus.SCPlan();
                            plan.LoadPlanListData = data;
                            // Plans whose LotteryName stays null after parsing are dropped and
                            // never reach PlanList.
                            if (plan.LotteryName != null)
                            {
                                autoBets.PlanList.Add(plan);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                autoBetsByName[fileNameWithoutExtension] = autoBets;
            }
        }

        /// <summary>
        /// Writes the PlanList of each AutoBets that has PlanRun set, or of every AutoBets when
        /// saveAll is true. Each plan is written as one encrypted line through the LoadPlanListData
        /// getter, the reverse of LoadBetsPlans.
        /// </summary>
        private void SaveBetsPlans(bool saveAll = false)
        {
            string path = BetsPlanListPath;
            // The folder is created before any write, so a first save works even when
            // LoadBetsPlans found no folder.
            HelperUtils.CreateFolder(path);
            foreach (string name in autoBetsByName.Keys)
            {
                ConfigurationStatus.AutoBets autoBets = autoBetsByName[name];
                if (saveAll || autoBets.PlanRun)
                {
                    // The path is joined by plain concatenation, so BetsPlanListPath has to end
                    // with a separator. The file is named after autoBets.Name, not the dictionary
                    // key, and LoadBetsPlans only reads it back if that name contains 投注.
                    string filePath = path + autoBets.Name + ".txt";
                    List<string> lines = new List<string>();
                    foreach (ConfigurationStatus.SCPlan plan in autoBets.PlanList)
                    {
                        string line = plan.LoadPlanListData;
                        line = HelperUtils.EncryptPlanLine(line, AppState.AccountData.Configuration.FNEncryptKey);
                        lines.Add(line);
                    }
                    // Each file is written whole from the current PlanList. Plans removed from the
                    // list are therefore not in the new file.
                    HelperUtils.WriteFileLines(filePath, lines);
                }
            }
        }
    }
}
