/*
 * Settles waiting bet plans against drawn results, then applies a chain of reset and clear rules
 * to each set of automatic bets; the rest of the file holds the window's handlers for bet records,
 * options, scheme editors and the scheme grid. ProcessAutoBets walks the entries of autoBetsByName
 * and calls SettlePlan for each waiting plan. SettlePlan fills the per-draw counters
 * (LastExpectFNZJCount, LastExpectGain, each combined scheme's ZHFNZJCountDic) and the gain
 * dictionaries on the last plan, which the reset checks then read. SettlePlan must therefore run
 * for a set's waiting plans before its reset checks, and ProcessAutoBets keeps that order. A clear
 * from either clear rule stops the walk and resets the entry returned by GetOrCreateAutoBets.
 * ReadSchemeControlValue, ApplyBTPlanValue and WriteSchemeControlValue pick one line control per
 * scheme type and cover the same fifteen types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        #region 投注信息

        /// <summary>
        /// 循环
        /// </summary>
        private void ProcessAutoBets()
        {
            // When HasOpenDataAndBets(false) is false the method returns before any plan is
            // settled or any counter is touched.
            if (!HasOpenDataAndBets(false))
                return;

            // totalMoney keeps the gain read by the overall-clear check so it can be stored on the
            // main entry after the loop; the two flags record which clear rule stopped the walk.
            double totalMoney = 0;
            bool bdqkckReached = false;
            bool gbqkckReached = false;

            // Each entry is processed in full (settle, count, reset checks, trimming) before the
            // next one; a BDQKCK or GBQKCK clear breaks out of this loop, so entries after it are
            // not processed in this pass.
            foreach (string betsName in autoBetsByName.Keys)
            {
                ConfigurationStatus.AutoBets autoBets = autoBetsByName[betsName];

                // The per-draw counters start at zero here because SettlePlan adds to them for
                // plans of the newest expect, and the reset checks below read them as this draw's
                // totals.
                autoBets.LastExpectFNZJCount = 0;
                autoBets.LastExpectGain = 0;

                for (int index = 0; index < autoBets.PlanList.Count; index++)
                {
                    ConfigurationStatus.SCPlan item = autoBets.PlanList[index];
                    string fnName = item.FNName;
                    // fn is null when the plan has no FNName or the name is missing from
                    // BetsSchemeDic; that null is passed on to SettlePlan unchanged.
                    ConfigurationStatus.BetsScheme fn = fnName == null ? null : autoBets.BetsSchemeDic.ContainsKey(fnName) ? autoBets.BetsSchemeDic[fnName] : null;
                    if (item.CheckPlanIsWait())
                    {
                        // CountAutoTimes runs only when SettlePlan returned true and neither
                        // CheckPlanStringIsNoOpen nor CheckPlanStringIsTXFFCCH holds, so plans
                        // closed as not opened or as the CH case do not advance the counts.
                        bool settled = SettlePlan(autoBets, fn, item, false);
                        if (settled && !item.CheckPlanStringIsNoOpen() && !item.CheckPlanStringIsTXFFCCH())
                            autoBets.CountAutoTimes(item);
                    }
                }
                // Combined schemes are judged after all plans of this entry are settled, because
                // their win count for the newest expect is built up by SettlePlan from their child
                // plans.
                List<string> list2 = HelperUtils.GetKeys<ConfigurationStatus.BetsScheme>(autoBets.BetsZHFNSchemeDic);
                foreach (string fnBaseName in list2)
                {
                    ConfigurationStatus.BetsScheme fn = autoBets.BetsZHFNSchemeDic[fnBaseName];
                    if (fn != null)
                    {
                        string currentExpect = GetOpenDataFirstExpectString;
                        bool counted;
                        // ExpectCountDic marks an expect as already counted for this scheme, so
                        // later passes over the same newest expect do not count it again; a
                        // missing key leaves counted false.
                        fn.ExpectCountDic.TryGetValue(currentExpect, out counted);
                        // The ZHFNZJCountDic entry exists only if SettlePlan settled a child plan of
                        // this scheme for the newest expect, so combined schemes with nothing
                        // settled for this draw are skipped.
                        if (fn.ZHFNZJCountDic.ContainsKey(currentExpect) && !counted)
                        {
                            fn.ExpectCountDic[currentExpect] = true;
                            int zjIndex = fn.ZHFNZJCountDic[currentExpect];
                            List<int> zhfnzjlist = fn.SchemeInfo.FNInfo.GetZHFNZJList(fn);
                            // The scheme wins this draw when its number of winning child plans is
                            // one of the values from GetZHFNZJList; e.g. with a list of 2 and 3,
                            // zjIndex 2 is a win and zjIndex 1 is not. A win also raises
                            // LastExpectFNZJCount, so the FNZJHT check below sees combined wins.
                            bool isZJ = zhfnzjlist.Contains(zjIndex);
                            if (isZJ)
                                autoBets.LastExpectFNZJCount++;
                            fn.CountAutoTimes(autoBets, isZJ);
                            // The check follows CountAutoTimes, so the loop ends if the dictionary
                            // has no entries after that call.
                            if (autoBets.BetsZHFNSchemeDic.Count == 0)
                            {
                                break;
                            }
                        }
                    }
                }
                // YLHTMain runs for plain schemes from BetsSchemeDic, skipping child schemes of a
                // combined scheme, and then for each combined scheme, so child schemes are not
                // passed to it one by one.
                foreach (string fnName in autoBets.BetsSchemeDic.Keys)
                {
                    ConfigurationStatus.BetsScheme item = autoBets.BetsSchemeDic[fnName];
                    if (!item.IsZHFNChildren)
                        autoBets.YLHTMain(item, fnName);
                }
                foreach (string fnName in autoBets.BetsZHFNSchemeDic.Keys)
                {
                    ConfigurationStatus.BetsScheme item = autoBets.BetsZHFNSchemeDic[fnName];
                    autoBets.YLHTMain(item, fnName);
                }
                // Overall gain reset, only when ZTYLHTMoney holds a number. The target counts as
                // reached only when gain and setting share a sign: both non-negative and gain at
                // or above NextZTYLHTGain, or both negative and the loss at least as large. E.g.
                // setting -500, next -500, gain -600 gives 600 >= 500 and a reset; a positive gain
                // with a negative setting never resets.
                if (HelperUtils.IsNumber(autoBets.ZTYLHTMoney))
                {
                    double ztMoney = autoBets.GetZTYLHTMoney;
                    // curGain is the entry's whole gain, with MN or normal figures as IsMNBets
                    // selects.
                    double curGain = autoBets.Gain(AppState.IsMNBets);
                    bool reached = false;
                    if (curGain >= 0 && ztMoney >= 0)
                    {
                        if (curGain >= autoBets.NextZTYLHTGain)
                            reached = true;
                    }
                    if (curGain < 0 && ztMoney < 0)
                    {
                        if (Math.Abs(curGain) >= Math.Abs(autoBets.NextZTYLHTGain))
                            reached = true;
                    }
                    if (reached)
                    {
                        // On a reset the current gain becomes ZTYLHTGainSave, the base from which
                        // the drawdown check below measures.
                        autoBets.RestartAllFN();
                        autoBets.ZTYLHTGainSave = curGain;
                        autoBets.ZTYLHTCount++;
                    }
                    else if (HelperUtils.IsNumber(autoBets.ZTCJHTMoney) && autoBets.ZTYLHTGainSave > 0)
                    {
                        // Drawdown reset, tried only when the overall target was not reached this
                        // pass and the saved gain is positive. gainChange is the fall from the
                        // saved gain: saved 1000 and current 700 give 300, which resets when
                        // GetZTCJHTMoney is 300 or less; a rise gives a negative change and no
                        // reset.
                        double ztcjhtMoney = autoBets.GetZTCJHTMoney;
                        double gainChange = autoBets.ZTYLHTGainSave - curGain;
                        if (gainChange >= ztcjhtMoney)
                        {
                            autoBets.RestartAllFN();
                            autoBets.ZTYLHTGainSave = curGain;
                            autoBets.ZTCJHTCount++;
                        }
                    }
                }
                // FNZJHTCount counts resets caused by this draw's win count being one of the listed
                // values.
                if (autoBets.FNZJHTList != null && autoBets.FNZJHTList.Contains(autoBets.LastExpectFNZJCount))
                {
                    autoBets.RestartAllFN();
                    autoBets.FNZJHTCount++;
                }
                // Per-draw gain reset: LastExpectGain, summed by SettlePlan for this draw's plans,
                // is checked against each listed amount with the same sign rule as above; the
                // first match ends the scan, and one reset is made however many match.
                if (autoBets.DQYLHTMoneyList.Count > 0)
                {
                    bool reached = false;
                    double curGain = autoBets.LastExpectGain;
                    foreach (double listMoney in autoBets.DQYLHTMoneyList)
                    {
                        if (curGain >= 0 && listMoney >= 0)
                        {
                            if (curGain >= listMoney)
                            {
                                reached = true;
                                break;
                            }
                        }
                        if (curGain < 0 && listMoney < 0)
                        {
                            if (Math.Abs(curGain) >= Math.Abs(listMoney))
                            {
                                reached = true;
                                break;
                            }
                        }
                    }
                    if (reached)
                    {
                        autoBets.RestartAllFN();
                        autoBets.DQYLHTCount++;
                    }
                }
                // Per-scheme gain reset: needs a numeric DFNYLHTMoney and a last plan, whose MN or
                // normal gain dictionary holds the running gain per scheme name as SettlePlan adds
                // it up.
                if (HelperUtils.IsNumber(autoBets.DFNYLHTMoney) && autoBets.GetLastPlan != null)
                {
                    Dictionary<string, double> fnGain = AppState.IsMNBets ? autoBets.GetLastPlan.FNMNGainDic : autoBets.GetLastPlan.FNGainDic;
                    // Child schemes are folded into their parent's name by summing their gains, so
                    // a combined scheme is judged on its children's total; e.g. children at 40 and
                    // -15 give the parent 25. A scheme with no entry in the gain dictionary counts
                    // as 0.
                    Dictionary<string, double> list = new Dictionary<string, double>();
                    foreach (string fnName in autoBets.BetsSchemeDic.Keys)
                    {
                        ConfigurationStatus.BetsScheme item = autoBets.BetsSchemeDic[fnName];
                        double currentGain = fnGain.ContainsKey(fnName) ? fnGain[fnName] : 0;
                        if (item.IsZHFNChildren)
                        {
                            string fnBaseName = item.ParentFNName;
                            if (!list.ContainsKey(fnBaseName))
                                list[fnBaseName] = currentGain;
                            else
                                list[fnBaseName] += currentGain;
                        }
                        else
                            list[fnName] = currentGain;
                    }
                    // Each name is checked against its own NextDFNYLHTGain with the sign rule used
                    // above, and only that scheme restarts; DFNYLHTGainSaveDic keeps the gain at
                    // that reset per name.
                    foreach (string fnBaseName in list.Keys)
                    {
                        bool reached = false;
                        double dfnMoney = autoBets.GetDFNYLHTMoney;
                        double curGain = list[fnBaseName];
                        if (curGain >= 0 && dfnMoney >= 0)
                        {
                            if (curGain >= autoBets.NextDFNYLHTGain(fnBaseName))
                                reached = true;
                        }
                        if (curGain < 0 && dfnMoney < 0)
                        {
                            if (Math.Abs(curGain) >= Math.Abs(autoBets.NextDFNYLHTGain(fnBaseName)))
                                reached = true;
                        }
                        if (reached)
                        {
                            autoBets.RestartFN(fnBaseName);
                            autoBets.DFNYLHTGainSaveDic[fnBaseName] = curGain;
                            autoBets.DFNYLHTCount++;
                        }
                    }
                }
                // The rule looks for any scheme with IsBD set, first among plain schemes (children
                // skipped), then among combined schemes. BDQKCK wins over BDHT: with both set, a
                // BD scheme triggers the clear and no restart.
                if (autoBets.BDHT || autoBets.BDQKCK)
                {
                    bool lastIsBD = false;
                    foreach (string fnName in autoBets.BetsSchemeDic.Keys)
                    {
                        ConfigurationStatus.BetsScheme item = autoBets.BetsSchemeDic[fnName];
                        if (!item.IsZHFNChildren && item.IsBD)
                        {
                            lastIsBD = true;
                            break;
                        }
                    }
                    if (!lastIsBD)
                    {
                        foreach (string fnName in autoBets.BetsZHFNSchemeDic.Keys)
                        {
                            ConfigurationStatus.BetsScheme item = autoBets.BetsZHFNSchemeDic[fnName];
                            if (item.IsBD)
                            {
                                lastIsBD = true;
                                break;
                            }
                        }
                    }
                    if (lastIsBD)
                    {
                        if (autoBets.BDQKCK)
                        {
                            bdqkckReached = true;
                            // This break leaves the outer loop, so trimming and the GBQKCK check
                            // are skipped for this entry and later entries are not processed.
                            break;
                        }
                        else if (autoBets.BDHT)
                        {
                            autoBets.RestartAllFN();
                            autoBets.BDHTCount++;
                        }
                    }
                }
                // Trimming keeps the plans whose expect is among the last validCount distinct
                // expects in list order, scanning from the end. E.g. validCount 2 and expects
                // a,a,b,c,c: c and b fill the list, the first a makes it 3, and both a plans are
                // removed. Once the count passes the limit every earlier plan is removed too.
                if (Ckb_DeleteExpect.Checked)
                {
                    int validCount = Convert.ToInt32(Nm_DeleteExpect.Value);
                    List<string> validList = new List<string>();
                    // Scanning backwards keeps the indexes still to visit valid while RemoveAt
                    // shifts the items after them.
                    for (int i = autoBets.PlanList.Count - 1; i >= 0; i--)
                    {
                        string planExpect = autoBets.PlanList[i].CurrentExpect;
                        if (!validList.Contains(planExpect))
                            validList.Add(planExpect);
                        if (validList.Count > validCount)
                            autoBets.PlanList.RemoveAt(i);
                    }
                }
                if (autoBets.GBQKCKMoneyList.Count > 0)
                {
                    // Overall clear: the entry's whole gain is checked against each listed amount
                    // with the same sign rule, and a match sets gbqkckReached and stops the walk
                    // over entries.
                    totalMoney = autoBets.Gain(AppState.IsMNBets);
                    foreach (double listMoney in autoBets.GBQKCKMoneyList)
                    {
                        if (totalMoney >= 0 && listMoney >= 0)
                        {
                            if (totalMoney >= listMoney)
                            {
                                gbqkckReached = true;
                                break;
                            }
                        }
                        if (totalMoney < 0 && listMoney < 0)
                        {
                            if (Math.Abs(totalMoney) >= Math.Abs(listMoney))
                            {
                                gbqkckReached = true;
                                break;
                            }
                        }
                    }
                    if (gbqkckReached)
                    {
                        break;
                    }
                }
            }
            // The clear goes to the AutoBets that GetOrCreateAutoBets returns. IsQKCK is true only
            // while its options and lists are reset. GBQKCKCount counts only resets caused by the gain
            // limit, not by BD.
            if (gbqkckReached || bdqkckReached)
            {
                ConfigurationStatus.AutoBets mainAutoBets = GetOrCreateAutoBets("");
                mainAutoBets.IsQKCK = true;
                mainAutoBets.DefaultOption(true);
                mainAutoBets.PlanList.Clear();
                mainAutoBets.PlanViewList.Clear();
                if (gbqkckReached)
                {
                    // GBQKCKGainSave stores the gain read at the check that fired; a BD clear
                    // leaves it unchanged.
                    mainAutoBets.GBQKCKGainSave = totalMoney;
                    mainAutoBets.GBQKCKCount++;
                }
                mainAutoBets.IsQKCK = false;
            }
        }
        /// <summary>
        /// Settles one plan against the open data of its expect and returns true when the plan
        /// reached a final state this call: the CH case, a drawn code, or an expect passed by the
        /// newest draw without data. It returns false once times passes plan.Cycle or when there is
        /// no open data at all. For a plan of the newest expect it also feeds the per-draw counters
        /// ProcessAutoBets resets and reads.
        /// </summary>
        private bool SettlePlan(ConfigurationStatus.AutoBets autoBets, ConfigurationStatus.BetsScheme betsScheme, ConfigurationStatus.SCPlan plan, bool flag)
        {
            // lastPlan is read once, before settling, and collects the running per-scheme totals;
            // when it is null those totals and the copied summary strings are not updated.
            ConfigurationStatus.SCPlan lastPlan = autoBets.GetLastPlan;
            // times starts at the plan's CurrentCycle and grows only while the newest draw does
            // not sort past the plan's expect; passing plan.Cycle ends the loop with false.
            int times = plan.CurrentCycle;
            while (true)
            {
                if (times <= plan.Cycle)
                {
                    string currentExpect = plan.CurrentExpect;
                    ConfigurationStatus.OpenData openDataByExpect = GetOpenDataByExpect(currentExpect, null);
                    string str = openDataByExpect == null ? "" : openDataByExpect.Code;
                    // The CH case is checked before the code, so such a plan settles with zero
                    // gain and money even when a code exists; the code is still stored on it.
                    if (CheckTXFFCIsCH(currentExpect, null))
                    {
                        plan.IsTXFFCCH = true;
                        plan.Gain = 0.0;
                        plan.Money = 0.0;
                        plan.State = plan.AlreadLottery;
                        plan.Code = str;
                        return true;
                    }
                    // An empty string means no open data for this expect, since a null from
                    // GetOpenDataByExpect is mapped to it above.
                    if (str != "")
                    {
                        HelperUtils.SettlePlan(betsScheme, plan, openDataByExpect.CodeList);
                        plan.Code = str;
                        List<ConfigurationStatus.SCPlan> list = new List<ConfigurationStatus.SCPlan>();
                        // Gain and money are summed over the plans AddPlanViewRows puts in the list, and
                        // they replace the plan's own values below.
                        AddPlanViewRows(plan, list, null);
                        double gainSum = 0.0;
                        double moneySum = 0.0;
                        foreach (ConfigurationStatus.SCPlan childPlan in list)
                        {
                            gainSum += childPlan.Gain;
                            moneySum += childPlan.FNAutoTotalMoney;
                        }
                        // The counters below change only for a plan of the newest drawn expect, so
                        // older plans settled late do not count toward this draw's resets.
                        if (currentExpect == GetOpenDataFirstExpectString)
                        {
                            string parentFNName = plan.ParentFNName;
                            if (plan.IsZHFNChildren && autoBets.BetsZHFNSchemeDic.ContainsKey(parentFNName))
                            {
                                ConfigurationStatus.BetsScheme parentScheme = autoBets.BetsZHFNSchemeDic[parentFNName];
                                // Creating the 0 entry for any settled child marks the parent as
                                // having something settled this draw even when no child won, which
                                // makes ProcessAutoBets evaluate it.
                                if (!parentScheme.ZHFNZJCountDic.ContainsKey(currentExpect))
                                    parentScheme.ZHFNZJCountDic[currentExpect] = 0;
                            }
                            // A cancelled plan never counts as a win, even with IsWin set. Wins of
                            // child plans go to the parent's count when the parent is present,
                            // other wins to LastExpectFNZJCount.
                            if (plan.IsWin && !plan.IsCancel)
                            {
                                if (plan.IsZHFNChildren)
                                {
                                    if (autoBets.BetsZHFNSchemeDic.ContainsKey(parentFNName))
                                    {
                                        ConfigurationStatus.BetsScheme parentScheme = autoBets.BetsZHFNSchemeDic[parentFNName];
                                        parentScheme.ZHFNZJCountDic[currentExpect]++;
                                    }
                                }
                                else
                                    autoBets.LastExpectFNZJCount++;
                            }
                            // The SkipBets result must match the MN flag: with IsMNBets set, only
                            // plans where it is true add to LastExpectGain, otherwise only plans where
                            // it is false.
                            if (AppState.IsMNBets)
                            {
                                if (plan.SkipBets("", true))
                                    autoBets.LastExpectGain += gainSum;
                            }
                            else if (!plan.SkipBets("", true))
                                autoBets.LastExpectGain += gainSum;
                        }
                        plan.Gain = gainSum;
                        plan.TotalMoney = moneySum;
                        string fnName = plan.FNName;
                        double gain = plan.Gain;
                        double totalMoney = plan.TotalMoney;
                        // Gain and money add up on the last plan, keyed by scheme name, in
                        // separate dictionaries chosen by SkipBets. Each settled plan then copies
                        // the last plan's summary strings.
                        if (lastPlan != null)
                        {
                            if (plan.SkipBets("", true))
                            {
                                if (!lastPlan.FNMNGainDic.ContainsKey(fnName))
                                    lastPlan.FNMNGainDic[fnName] = gain;
                                else
                                    lastPlan.FNMNGainDic[fnName] += gain;
                                if (!lastPlan.FNMNMoneyDic.ContainsKey(fnName))
                                    lastPlan.FNMNMoneyDic[fnName] = totalMoney;
                                else
                                    lastPlan.FNMNMoneyDic[fnName] += totalMoney;
                            }
                            else
                            {
                                if (!lastPlan.FNGainDic.ContainsKey(fnName))
                                    lastPlan.FNGainDic[fnName] = gain;
                                else
                                    lastPlan.FNGainDic[fnName] += gain;
                                if (!lastPlan.FNMoneyDic.ContainsKey(fnName))
                                    lastPlan.FNMoneyDic[fnName] = totalMoney;
                                else
                                    lastPlan.FNMoneyDic[fnName] += totalMoney;
                            }
                            plan.FNGainString = lastPlan.FNGainString;
                            plan.FNMNGainString = lastPlan.FNMNGainString;
                            plan.FNMoneyString = lastPlan.FNMoneyString;
                            plan.FNMNMoneyString = lastPlan.FNMNMoneyString;
                        }
                        return true;
                    }
                    // With no code for this expect and no open data at all, the loop stops and the
                    // call returns false.
                    if (GetOpenDataFirstExpect == null)
                        break;
                    // When the newest draw's expect sorts at or before this one, times advances
                    // and the loop runs again, reading plan.CurrentExpect afresh; e.g. newest 1049
                    // against plan expect 1050 retries, while newest 1051 closes the plan below.
                    if (string.Compare(GetOpenDataFirstExpect.Expect, currentExpect) <= 0)
                    {
                        times++;
                        continue;
                    }
                    // The newest draw sorts after the plan's expect yet no code exists for it, so
                    // the plan is closed as not opened with zero gain, its Money left as it was;
                    // ProcessAutoBets then skips CountAutoTimes for it.
                    plan.IsNoOpen = true;
                    plan.Gain = 0.0;
                    plan.State = plan.AlreadLottery;
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion

        #region 投注记录



        /// <summary>
        /// Asks for confirmation before clearing the main entry's record.
        /// </summary>
        private void Ckb_ClearBetsList_Click(object sender, EventArgs e)
        {
            ClearBetsRecord(true);
        }

        private void Ckb_QSGain_Click(object sender, EventArgs e)
        {
            // Passes false to RefreshQSGain.
            RefreshQSGain(false);
        }

        /// <summary>
        /// Clears the record of the entry returned by GetOrCreateAutoBets(""): the entry leaves
        /// autoBetsByName, its text file is deleted and the view refreshes. confirm false skips the
        /// dialog. Returns true only when the clear happened.
        /// </summary>
        private bool ClearBetsRecord(bool confirm = true)
        {
            ConfigurationStatus.AutoBets ab = GetOrCreateAutoBets("");
            if (!confirm || HelperUtils.ShowConfirm("是否清空【" + ab.Name + "】的投注记录？", true, MessageBoxIcon.Asterisk, ""))
            {
                autoBetsByName.Remove(ab.Name);
                string path = BetsPlanListPath;
                if (Directory.Exists(path))
                {
                    // The file name is appended directly to BetsPlanListPath, and only the folder
                    // is checked first; File.Delete does not throw when the file itself is
                    // missing.
                    File.Delete(path + ab.Name + ".txt");
                }
                RefreshBetsView(true);
                return true;
            }
            return false;
        }
        #endregion

        #region 选项

        private void Ckb_MNBets_CheckedChanged(object sender, EventArgs e)
        {
            // The right-hand MN panel is usable only while MN bets are off.
            Pnl_BetsInfoMNRight.Enabled = !Ckb_MNBets.Checked;
            // IsMNBets picks the MN or normal gain figures throughout settling and the reset
            // checks, so the grid is redrawn to match.
            AppState.IsMNBets = Ckb_MNBets.Checked;
            RefreshPlanGrid();
        }

        private void Ckb_MN1_CheckedChanged(object sender, EventArgs e)
        {
            // Each MN checkbox enables its text box and then rechecks whether the MN bets choice
            // can be used.
            Txt_MN1.Enabled = Ckb_MN1.Checked;
            UpdateMNBetsEnabled();
        }

        private void Ckb_MN2_CheckedChanged(object sender, EventArgs e)
        {
            Txt_MN2.Enabled = Ckb_MN2.Checked;
            UpdateMNBetsEnabled();
        }

        private void Ckb_MN3_CheckedChanged(object sender, EventArgs e)
        {
            Txt_MN3.Enabled = Ckb_MN3.Checked;
            UpdateMNBetsEnabled();
        }

        private void Ckb_MN4_CheckedChanged(object sender, EventArgs e)
        {
            Txt_MN4.Enabled = Ckb_MN4.Checked;
            UpdateMNBetsEnabled();
        }

        private void UpdateMNBetsEnabled()
        {
            // Cbb_MNBets needs one of MN1/MN3 and one of MN2/MN4 checked: MN1 with MN4 enables it,
            // MN1 with MN3 alone does not.
            Cbb_MNBets.Enabled = (Ckb_MN1.Checked || Ckb_MN3.Checked) && (Ckb_MN2.Checked || Ckb_MN4.Checked);
        }

        private void Ckb_PlaySound_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers copy each checkbox into its AppState flag at once, with no other
            // step.
            AppState.IsPlaySound = Ckb_PlaySound.Checked;
        }

        private void Ckb_SaveLog_CheckedChanged(object sender, EventArgs e)
        {
            AppState.IsSaveLog = Ckb_SaveLog.Checked;
        }

        private void Ckb_BQKJ_CheckedChanged(object sender, EventArgs e)
        {
            AppState.IsBQKJ = Ckb_BQKJ.Checked;
        }

        private void Ckb_MultiDevice_CheckedChanged(object sender, EventArgs e)
        {
            AppState.IsMultiDevice = Ckb_MultiDevice.Checked;
        }

        private void Ckb_ViewTop_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the window above other windows while checked.
            TopMost = Ckb_ViewTop.Checked;
        }

        private void Ckb_LeftInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Checking LeftInfo hides the open data panel.
            Pnl_OpenData.Visible = !Ckb_LeftInfo.Checked;
        }

        private void Ckb_AppName_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is rejected with a message and the title stays as it
            // was; otherwise the trimmed text becomes the window title.
            if (Txt_AppName.Text.Trim() == "")
            {
                HelperUtils.ShowMessage("请输入软件名称！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            Text = Txt_AppName.Text.Trim();
        }

        private void Rdb_ShareBets_CheckedChanged(object sender, EventArgs e)
        {
            // Share bets management can be used only while sharing is selected.
            Ckb_ShareBetsManage.Enabled = Rdb_ShareBets.Checked;
        }

        private void Ckb_ZTYLHT_CheckedChanged(object sender, EventArgs e)
        {
            // The ZTCJHT checkbox and the related labels show only with ZTYLHT; calling the ZTCJHT
            // handler with null arguments makes its labels follow, since they need both boxes
            // checked.
            Lbl_ZTYLHTValue.Visible = Lbl_ZTYLHTKey.Visible = Lbl_ZTYLHTGainValue.Visible = Lbl_ZTYLHTGainKey.Visible = ZhfnchNumTextBox.Visible = Ckb_ZTCJHT.Visible = Ckb_ZTYLHT.Checked;
            Ckb_ZTCJHT_CheckedChanged(null, null);
        }

        private void Ckb_ZTCJHT_CheckedChanged(object sender, EventArgs e)
        {
            Lbl_ZTCJHTValue.Visible = Lbl_ZTCJHTKey.Visible = Ckb_ZTYLHT.Checked && Ckb_ZTCJHT.Checked;
        }

        private void Ckb_ZTTimes_CheckedChanged(object sender, EventArgs e)
        {
            // The ZT times checkbox, number box and combo all redraw the same info through
            // ShowZTTimesInfo.
            ShowZTTimesInfo();
        }

        private void Nm_ZTTimes_ValueChanged(object sender, EventArgs e)
        {
            ShowZTTimesInfo();
        }

        private void Cbb_ZTTimes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowZTTimesInfo();
        }

        private void Ckb_FNZJHT_CheckedChanged(object sender, EventArgs e)
        {
            // Each reset option shows its value labels only while its checkbox is checked.
            Lbl_FNZJHTValue.Visible = Lbl_FNZJHTKey.Visible = Ckb_FNZJHT.Checked;
        }

        private void Ckb_GBQKCK_CheckedChanged(object sender, EventArgs e)
        {
            Lbl_GBQKCKValue.Visible = Lbl_GBQKCKKey.Visible = Lbl_GBQKCKGainValue.Visible = Lbl_GBQKCKGainKey.Visible = Ckb_GBQKCK.Checked;
        }

        private void Ckb_DFNYLHT_CheckedChanged(object sender, EventArgs e)
        {
            Lbl_DFNYLHTValue.Visible = Lbl_DFNYLHTKey.Visible = Ckb_DFNYLHT.Checked;
        }

        private void Ckb_DQYLHT_CheckedChanged(object sender, EventArgs e)
        {
            Lbl_DQYLHTValue.Visible = Lbl_DQYLHTKey.Visible = Ckb_DQYLHT.Checked;
        }

        private void Ckb_BDHT_CheckedChanged(object sender, EventArgs e)
        {
            Lbl_BDHTValue.Visible = Lbl_BDHTKey.Visible = Ckb_BDHT.Checked;
        }

        #endregion

        #region 投注方案

        /// <summary>
        /// Rebuilds AppState.PlayDic from the lottery's XML play node: one PlayBase list per play
        /// type name, one item per child node. With no play node PlayDic stays empty and HZRangeDic
        /// is untouched. A later node with the same Name replaces the earlier list.
        /// </summary>
        private void LoadPlayConfig()
        {
            AppState.PlayDic.Clear();
            XmlNode xmlPlayNode = AppState.Config.Lottery.XmlPlayNode;
            if (xmlPlayNode == null)
                return;
            foreach (XmlNode playNode in xmlPlayNode)
            {
                string playType = HelperUtils.GetXmlAttribute(playNode, "Name", "");
                // A play type is skipped only when IsRXPlayType holds for it and IsSkipRX is set
                // together.
                if (!(HelperUtils.IsRXPlayType(playType) && AppState.CurrentPT.IsSkipRX))
                {
                    List<ConfigurationStatus.PlayBase> list = new List<ConfigurationStatus.PlayBase>();
                    foreach (XmlNode node in playNode.ChildNodes)
                    {
                        ConfigurationStatus.PlayBase item = new ConfigurationStatus.PlayBase();
                        item.PlayType = playType;
                        item.PlayName = HelperUtils.GetXmlAttribute(node, "Name", "");
                        // Missing attributes fall back to an empty name and a code count of 0;
                        // Index is split on commas into ints.
                        item.CodeCount = HelperUtils.GetXmlAttributeInt(node, "Code", 0);
                        item.IndexList = HelperUtils.SplitInts(HelperUtils.GetXmlAttribute(node, "Index", ""), ",");
                        list.Add(item);
                    }
                    AppState.PlayDic[playType] = list;
                }
            }
            // Only the PK10 group rebuilds HZRangeDic. Other groups leave its content untouched.
            switch (AppState.Config.Lottery.Group)
            {
                case ConfigurationStatus.LotteryGroup.SSC:
                case ConfigurationStatus.LotteryGroup.GP11X5:
                    break;
                case ConfigurationStatus.LotteryGroup.GPPK10:
                    AppState.HZRangeDic.Clear();
                    AppState.HZRangeDic["和值2"] = HelperUtils.ExpandRange("3-19");
                    AppState.HZRangeDic["和值3"] = HelperUtils.ExpandRange("6-27");
                    break;
            }
        }

        /// <summary>
        /// scheme.FNInfo changes only when the line control returns a value. Any error text makes
        /// the call fail, even if a value was stored. Types not listed return true and leave the
        /// scheme as it was.
        /// </summary>
        private bool ReadSchemeControlValue(ref ConfigurationStatus.Scheme scheme)
        {
            string errorText = "";
            // Adding a scheme type needs a case here, in ApplyBTPlanValue and in
            // WriteSchemeControlValue, as the three switches list the same fifteen types.
            switch (scheme.FNCHType)
            {
                case ConfigurationStatus.SchemeCHType.DMLH:
                    {
                        ConfigurationStatus.FNDMLH fndmlh = DmlhLine.GetControlValue(ref errorText);
                        if (fndmlh != null)
                            scheme.FNInfo = fndmlh;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.GJDMLH:
                    {
                        ConfigurationStatus.FNGJDMLH fngjdmlh = GjdmlhLine.GetControlValue(ref errorText);
                        if (fngjdmlh != null)
                            scheme.FNInfo = fngjdmlh;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.GJKMTM:
                    {
                        ConfigurationStatus.FNGJKMTM fngjkmtm = GjkmtmLine.GetControlValue(ref errorText);
                        if (fngjkmtm != null)
                            scheme.FNInfo = fngjkmtm;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.LRWCH:
                    {
                        ConfigurationStatus.FNLRWCH fnlrwch = LrwchLine.GetControlValue(ref errorText);
                        if (fnlrwch != null)
                            scheme.FNInfo = fnlrwch;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.WJJH:
                    {
                        ConfigurationStatus.FNWJJH fnwjjh = WjjhLine.GetControlValue(ref errorText);
                        if (fnwjjh != null)
                            scheme.FNInfo = fnwjjh;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.SJCH:
                    {
                        ConfigurationStatus.FNSJCH fnsjch = SjchLine.GetControlValue(ref errorText);
                        if (fnsjch != null)
                            scheme.FNInfo = fnsjch;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.YLCH:
                    {
                        ConfigurationStatus.FNYLCH fnylch = YlchLine.GetControlValue(ref errorText);
                        if (fnylch != null)
                            scheme.FNInfo = fnylch;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.KMTM:
                    {
                        ConfigurationStatus.FNKMTM fnkmtm = KmtmLine.GetControlValue(ref errorText);
                        if (fnkmtm != null)
                            scheme.FNInfo = fnkmtm;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.GDQM:
                    {
                        ConfigurationStatus.FNGDQM fngdqm = GdqmLine.GetControlValue(ref errorText);
                        if (fngdqm != null)
                            scheme.FNInfo = fngdqm;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.LHKMTM:
                    {
                        ConfigurationStatus.FNLHKMTM fnlhkmtm = LhkmtmLine.GetControlValue(ref errorText);
                        if (fnlhkmtm != null)
                            scheme.FNInfo = fnlhkmtm;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.CJKMTM:
                    {
                        ConfigurationStatus.FNCJKMTM fncjkmtm = CjkmtmLine.GetControlValue(ref errorText);
                        if (fncjkmtm != null)
                            scheme.FNInfo = fncjkmtm;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.ZHFNCH:
                    {
                        ConfigurationStatus.FNZHFNCH fnzhfnch = ZhfnchLine.GetControlValue(ref errorText);
                        if (fnzhfnch != null)
                            scheme.FNInfo = fnzhfnch;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.ZHFNLT:
                    {
                        ConfigurationStatus.FNZHFNLT fnzhfnlt = ZhfnltLine.GetControlValue(ref errorText);
                        if (fnzhfnlt != null)
                            scheme.FNInfo = fnzhfnlt;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.ZJCH:
                    {
                        ConfigurationStatus.FNZJCH fnzjch = ZjchLine.GetControlValue(ref errorText);
                        if (fnzjch != null)
                            scheme.FNInfo = fnzjch;
                        break;
                    }
                case ConfigurationStatus.SchemeCHType.ZGCH:
                    {
                        ConfigurationStatus.FNZGCH fnzgch = fNZGCHLine.GetControlValue(ref errorText);
                        if (fnzgch != null)
                            scheme.FNInfo = fnzgch;
                        break;
                    }
            }
            if (errorText != "")
            {
                HelperUtils.ShowMessage(errorText, true, MessageBoxIcon.Asterisk, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes planValue to the line control matching the scheme's type; the scheme is only read
        /// for FNCHType, and a type without a case does nothing.
        /// </summary>
        private void ApplyBTPlanValue(ConfigurationStatus.Scheme scheme, string planValue)
        {
            switch (scheme.FNCHType)
            {
                case ConfigurationStatus.SchemeCHType.DMLH:
                    DmlhLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.GJDMLH:
                    GjdmlhLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.GJKMTM:
                    GjkmtmLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.LRWCH:
                    LrwchLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.WJJH:
                    WjjhLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.SJCH:
                    SjchLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.YLCH:
                    YlchLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.ZJCH:
                    ZjchLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.ZGCH:
                    fNZGCHLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.KMTM:
                    KmtmLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.GDQM:
                    GdqmLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.LHKMTM:
                    LhkmtmLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.CJKMTM:
                    CjkmtmLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.ZHFNCH:
                    ZhfnchLine.SetBTPlanValue(planValue);
                    break;
                case ConfigurationStatus.SchemeCHType.ZHFNLT:
                    ZhfnltLine.SetBTPlanValue(planValue);
                    break;
            }
        }

        /// <summary>
        /// Loads scheme.FNInfo into the line control for its type, the reverse of
        /// ReadSchemeControlValue; a type without a case leaves all controls unchanged.
        /// </summary>
        private void WriteSchemeControlValue(ConfigurationStatus.Scheme scheme)
        {
            switch (scheme.FNCHType)
            {
                case ConfigurationStatus.SchemeCHType.DMLH:
                    DmlhLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.GJDMLH:
                    GjdmlhLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.GJKMTM:
                    GjkmtmLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.LRWCH:
                    LrwchLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.WJJH:
                    WjjhLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.SJCH:
                    SjchLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.YLCH:
                    YlchLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.ZJCH:
                    ZjchLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.ZGCH:
                    fNZGCHLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.KMTM:
                    KmtmLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.GDQM:
                    GdqmLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.LHKMTM:
                    LhkmtmLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.CJKMTM:
                    CjkmtmLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.ZHFNCH:
                    ZhfnchLine.SetControlValue(scheme.FNInfo);
                    break;
                case ConfigurationStatus.SchemeCHType.ZHFNLT:
                    ZhfnltLine.SetControlValue(scheme.FNInfo);
                    break;
            }
        }
        #endregion

        #region 投注单

        private void InitSchemeGrid()
        {
            // Builds the scheme list with four columns, then sets single selection, virtual mode
            // and a 9 point font.
            Egv_SchemeList.BuildColumns(new List<int>
            {
                0,
                1,
                1,
                1
            }, new List<string>
            {
                "方案",
                "类别",
                "玩法"
            }, new List<int>
            {
                21,
                60,
                120,
                120
            }, new List<bool>
            {
                false,
                true,
                true,
                true
            }, new List<bool>
            {
                true,
                true,
                true,
                true
            }, null);
            Egv_SchemeList.MultiSelect = false;
            // In virtual mode the grid keeps no cell values: CellValueNeeded supplies them and
            // CellValuePushed receives edits, so both handlers must be attached for the grid to
            // show or keep anything.
            Egv_SchemeList.VirtualMode = true;
            HelperUtils.SetGridFontSize(Egv_SchemeList, 9);
            // Column 1 takes the width left over by the others.
            Egv_SchemeList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Egv_SchemeList.CellValueNeeded += Egv_SchemeList_CellValueNeeded;
            Egv_SchemeList.CellValuePushed += Egv_SchemeList_CellValuePushed;
            // Sorting is turned off on every column, as in virtual mode the rows live outside the
            // grid and a header click could not reorder them.
            for (int i = 0; i < Egv_SchemeList.ColumnCount; i++)
                Egv_SchemeList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        #endregion
    }
}
