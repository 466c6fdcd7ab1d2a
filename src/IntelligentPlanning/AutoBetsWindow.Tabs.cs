/*
 * Controls which tab pages of Tab_Main are shown, and keeps their order, numbered titles and
 * header width in step with the ShowTap entries in ShowTaps. SetTabSelected finds a ShowTap by
 * name, sets its Selected flag and passes it to ApplyTabSelection. That method inserts the
 * matching page from AllTabPages or detaches it, can save the selection through SaveShowTaps, and
 * then calls RefreshTabTitles to renumber the pages. BuildShowTapMap is rebuilt from ShowTaps on
 * each call, so no lookup table goes stale. LoadScheme copies a Scheme into the editing controls
 * and shows only the panel that matches its type. The nested sealed classes hold a few fields each
 * for small predicates, a comparer, event handlers and prize sums.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static IntelligentPlanning.ConfigurationStatus;
using Models;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// Each ShowTap becomes its GetValue text, in ShowTaps order, and the texts are joined with
        /// commas. The result is written with ConfigFilePath under the name ShowTapData, so the
        /// stored order follows ShowTaps.
        /// </summary>
        private void SaveShowTaps()
        {
            //生成显示方案列表数据
            var list = new List<string>();
            foreach (var showTap in ShowTaps)
            {
                list.Add(showTap.GetValue());
            }
            var showTapData = HelperUtils.JoinList(list, ",");

            //保存方案列表选中 - 保存方案列表数据
            HelperUtils.WriteRegValue(ConfigFilePath, "ShowTapData", showTapData);
        }

        /// <summary>
        /// A name not found in ShowTaps is ignored: nothing is saved and no titles change. The flag
        /// is set on the shared ShowTap object before ApplyTabSelection runs, so the save inside it
        /// records the new state.
        /// </summary>
        private void SetTabSelected(string tabName, bool selected, bool save = true)
        {
            var showTapDic = BuildShowTapMap();
            if (showTapDic.ContainsKey(tabName))
            {
                var showTap = showTapDic[tabName];
                showTap.Selected = selected;
                ApplyTabSelection(showTap, save);
            }
        }

        /// <summary>
        /// A page matches when its Tag string equals showTap.Name, so every page in AllTabPages
        /// needs a non-null Tag. Only the first match is handled. A shown page is inserted into
        /// Tab_Main, and a hidden page has its Parent cleared, which detaches it but keeps it in
        /// AllTabPages for later use.
        /// </summary>
        private void ApplyTabSelection(ShowTap showTap, bool save = true)
        {
            foreach (var item in AllTabPages)
            {
                if (item.Tag.ToString() == showTap.Name)
                {
                    if (showTap.Selected)
                    {
                        // When the page is already on Tab_Main, the method returns here, which
                        // also skips the save and the title refresh.
                        if (item.Parent == Tab_Main)
                        {
                            return;
                        }
                        //添加到选项卡中
                        var showTapDic = BuildShowTapMap();
                        //寻找插入位置
                        var insertIndex = Tab_Main.TabPages.Count;
                        // The page goes before the first visible page whose ShowTap.Index is
                        // greater than its own, so pages stay sorted by Index. For example, with
                        // visible indexes 0, 2 and 5 and showTap.Index 3, insertIndex becomes 2
                        // and the order becomes 0, 2, 3, 5. Pages whose Tag has no ShowTap are
                        // passed over. If no greater Index exists, the page is appended at the
                        // end.
                        for (int i = 0; i < Tab_Main.TabPages.Count; ++i)
                        {
                            var tap = Tab_Main.TabPages[i];
                            var tapName = tap.Tag.ToString();
                            if (showTapDic.ContainsKey(tapName) && showTapDic[tapName].Index > showTap.Index)
                            {
                                insertIndex = i;
                                break;
                            }
                        }
                        Tab_Main.TabPages.Insert(insertIndex, item);
                    }
                    else
                    {
                        //从选项卡中移除
                        item.Parent = null;
                    }
                    if (save)
                    {
                        //保存
                        SaveShowTaps();
                    }
                    // false means only titles and sizes are redone. The visibility pass is skipped
                    // because only this one page changed.
                    RefreshTabTitles(false);
                    return;
                }
            }
        }

        /// <summary>
        /// With refreshVisibility set, pages whose ShowTap is not Selected are detached. This pass
        /// never adds pages, so a selected page that is not on Tab_Main stays off. The titles and
        /// header size are then recomputed from the pages currently on Tab_Main.
        /// </summary>
        private void RefreshTabTitles(bool refreshVisibility = true)
        {
            if (refreshVisibility)
            {
                var showTapDic = BuildShowTapMap();
                for (int i = AllTabPages.Count - 1; i >= 0; --i)
                {
                    var tabPage = AllTabPages[i];
                    var tabPageName = tabPage.Tag.ToString();
                    // This indexer throws KeyNotFoundException if a page's Tag has no entry in
                    // ShowTaps.
                    if (!showTapDic[tabPageName].Selected)
                    {
                        tabPage.Parent = null;
                    }
                }
            }
            var tabPageNum = Tab_Main.TabPages.Count;
            for (int i = 0; i < tabPageNum; ++i)
            {
                var tabPage = Tab_Main.TabPages[i];
                var tabPageName = tabPage.Tag.ToString();
                // Titles use the 1-based position followed by the tag, so the third visible page
                // tagged X reads "3-X". Because numbering follows position, any insert or removal
                // needs this loop again.
                var newTabPageName = (i + 1).ToString() + "-" + tabPageName;
                tabPage.Text = newTabPageName;
            }
            
            // Tab headers get narrower as more pages show: 13 or more pages use width 70, 10 to 12
            // use 80, and fewer use 100. The height stays 30 in every case.
            if (tabPageNum >= 13)
            {
                Tab_Main.ItemSize = new Size(70, 30);
            }
            else if (tabPageNum >= 10)
            {
                Tab_Main.ItemSize = new Size(80, 30);
            }
            else
            {
                Tab_Main.ItemSize = new Size(100, 30);
            }
        }

        private Dictionary<string, ShowTap> BuildShowTapMap()
        {
            var showTapDic = new Dictionary<string, ShowTap>();
            foreach (var item in this.ShowTaps)
            {
                // The indexer is used instead of Add, so a repeated Name does not throw; the last
                // entry with that name wins.
                showTapDic[item.Name] = item;
            }
            return showTapDic;
        }

        /// <summary>
        /// The empty catch swallows any exception from the steps below. Controls set before the
        /// failure keep their new values, and the rest keep their old ones.
        /// </summary>
        private void LoadScheme(Scheme scheme)
        {
            try
            {
                this.Txt_FNName.Text = scheme.Name;
                HelperUtils.SelectComboText(this.Cbb_FNCHType, scheme.CHType);

                // Each panel is compared with scheme.FNCHType on its own, so at most one panel is
                // visible. A type with no panel in this list, such as NZJH, leaves all of them
                // hidden.
                this.DmlhLine.Visible = (scheme.FNCHType == SchemeCHType.DMLH);

                this.GjdmlhLine.Visible = (scheme.FNCHType == SchemeCHType.GJDMLH);

                this.GjkmtmLine.Visible = (scheme.FNCHType == SchemeCHType.GJKMTM);

                this.LrwchLine.Visible = (scheme.FNCHType == SchemeCHType.LRWCH);

                this.WjjhLine.Visible = (scheme.FNCHType == SchemeCHType.WJJH);

                this.SjchLine.Visible = (scheme.FNCHType == SchemeCHType.SJCH);

                this.YlchLine.Visible = (scheme.FNCHType == SchemeCHType.YLCH);

                this.ZjchLine.Visible = (scheme.FNCHType == SchemeCHType.ZJCH);

                this.fNZGCHLine.Visible = (scheme.FNCHType == SchemeCHType.ZGCH);

                this.KmtmLine.Visible = (scheme.FNCHType == SchemeCHType.KMTM);

                this.GdqmLine.Visible = (scheme.FNCHType == SchemeCHType.GDQM);

                this.LhkmtmLine.Visible = (scheme.FNCHType == SchemeCHType.LHKMTM);

                this.CjkmtmLine.Visible = (scheme.FNCHType == SchemeCHType.CJKMTM);

                this.ZhfnchLine.Visible = (scheme.FNCHType == SchemeCHType.ZHFNCH);

                this.ZhfnltLine.Visible = (scheme.FNCHType == SchemeCHType.ZHFNLT);


                // This runs after the panel visibility is set, and before the encryption label is
                // placed.
                WriteSchemeControlValue(scheme);



                // Lbl_FNEncrypt is shown when IsViewFNEncrypt is set or the type is NZJH.
                // BringToFront and SendToBack change its z-order, so it sits above or below the
                // controls that overlap it.
                if (scheme.IsViewFNEncrypt || scheme.FNCHType == SchemeCHType.NZJH)
                {
                    Lbl_FNEncrypt.Visible = true;
                    Lbl_FNEncrypt.BringToFront();
                }
                else
                {
                    Lbl_FNEncrypt.Visible = false;
                    Lbl_FNEncrypt.SendToBack();
                }
            }
            catch { }
        }

        /// <summary>
        /// IsWaitPlan is true only for a plan with the same FNName as the captured plan that also
        /// has IsWait set; plan must be assigned first. ShowErrorCount sets the
        /// egv_ExecutionHistory row count to the current ExecutionHistoryList count.
        /// </summary>
        private sealed class WaitPlanFilter
        {
            public SCPlan plan;
            public AutoBetsWindow Owner;

            internal bool IsWaitPlan(SCPlan t)
            {
                if (!t.FNName.Equals(plan.FNName))
                    return false;
                if (!t.IsWait)
                    return false;
                return true;
            }

            internal void ShowErrorCount(object sender, EventArgs e)
            {
                HelperUtils.SetGridRowCount(Owner.egv_ExecutionHistory, AppStatus.ExecutionHistoryList.Count);
            }
        }

        private sealed class BalanceTypeLoader
        {
            public Dictionary<string, string> balanceTypes;
            public AutoBetsWindow Owner;

            /// <summary>
            /// Every key in balanceTypes must parse as an int or int.Parse throws. Sorting is numeric, so
            /// "10" comes after "2". balanceTypes needs at least one entry for SelectedIndex = 0 to be
            /// valid.
            /// </summary>
            internal void LoadBalanceTypes()
            {
                // The list is cleared first, so calling this again replaces the items instead of
                // adding to them.
                Owner.Cbb_BalanceType.Items.Clear();
                Owner.Cbb_BalanceType.Items.AddRange(balanceTypes.OrderBy(x => int.Parse(x.Key)).Select(t => t.Value).ToArray());
                Owner.Cbb_BalanceType.SelectedIndex = 0;
            }
        }

        private sealed class LotteryFilter
        {
            public List<string> list2;

            /// <summary>
            /// Enum.IsDefined with a string matches member names exactly, including case. A name
            /// that is not a LotteryType member is removed from list2.
            /// </summary>
            internal void RemoveUnknownLottery(string t)
            {
                if (!Enum.IsDefined(typeof(LotteryType), t))
                    list2.Remove(t);
            }
        }

        private sealed class ExpectCountComparer
        {
            public Dictionary<string, int> extendCountDic;

            /// <summary>
            /// Returns pre2 - pre1, which sorts in descending order. Lotteries missing from
            /// LotteryExpectCountDic count as 0. Extend counts break ties only when the base priorities are
            /// equal. For example, with both at 5 and extends of 2 and 0, it returns -2, so
            /// lottery1 comes first.
            /// </summary>
            internal int CompareByExpectCount(string lottery1, string lottery2)
            {
                int pre1 = AppState.LotteryExpectCountDic.ContainsKey(lottery1) ? AppState.LotteryExpectCountDic[lottery1] : 0;
                int pre2 = AppState.LotteryExpectCountDic.ContainsKey(lottery2) ? AppState.LotteryExpectCountDic[lottery2] : 0;

                if (pre1 == pre2)
                {
                    if (extendCountDic.ContainsKey(lottery1))
                        pre1 += extendCountDic[lottery1];
                    if (extendCountDic.ContainsKey(lottery2))
                        pre2 += extendCountDic[lottery2];
                }
                return pre2 - pre1;
            }
        }

        /// <summary>
        /// Holds one plan that PlayMatchContext reaches through its Context field, and that the
        /// prize classes then use for AutoTimes.
        /// </summary>
        private sealed class PlanHolder
        {
            public SCPlan Plan;
        }

        private sealed class PlayMatchContext
        {
            public SCPlan sCPlan;
            public AutoBetsWindow.PlanHolder Context;
            public Predicate<string> FirstFilter;
            public Predicate<string> SecondFilter;

            /// <summary>
            /// IsPlayIncluded and HasPlay run the same test: whether t is in sCPlan.Play.
            /// FirstFilter and SecondFilter are only stored here.
            /// </summary>
            internal bool IsPlayIncluded(string t)
            {
                return sCPlan.Play.Contains(t);
            }

            internal bool HasPlay(string t)
            {
                return sCPlan.Play.Contains(t);
            }
        }

        private sealed class PrizeCalculator
        {
            public string Key;
            public double prize;
            public double Total;
            public AutoBetsWindow.PlayMatchContext PlayContext;

            /// <summary>
            /// The key is the text before the first '|'. Key pairs whose numbers add up to 21, such
            /// as 3 and 18 or 10 and 11, share one divisor, and any other key leaves prize as it
            /// is. prize is divided in place, so repeated calls keep dividing the same field. For
            /// example, prize 9.8 with key "10" gives 0.0784, which is truncated to 0.078 and then
            /// added to Total times AutoTimes.
            /// </summary>
            internal void AddPrizeForTimes(string t)
            {
                string text = t.Split(new char[]
                {
                    '|'
                })[0];
                // Split runs before this check, so t must not be null. An empty t splits to one
                // empty string, and the method returns here without changing prize or Total.
                if (string.IsNullOrEmpty(t))
                {
                    return;
                }
                if (text.Equals("3") || text.Equals("18"))
                {
                    this.prize /= 4.6296;
                }
                else
                {
                    if (text.Equals("4") || text.Equals("17"))
                    {
                        this.prize /= 13.8889;
                    }
                    else
                    {
                        if (text.Equals("5") || text.Equals("16"))
                        {
                            this.prize /= 27.7778;
                        }
                        else
                        {
                            if (text.Equals("6") || text.Equals("15"))
                            {
                                this.prize /= 46.2963;
                            }
                            else
                            {
                                if (text.Equals("7") || text.Equals("14"))
                                {
                                    this.prize /= 69.4444;
                                }
                                else
                                {
                                    if (text.Equals("8") || text.Equals("13"))
                                    {
                                        this.prize /= 97.2222;
                                    }
                                    else
                                    {
                                        if (text.Equals("9") || text.Equals("12"))
                                        {
                                            this.prize /= 115.74;
                                        }
                                        else
                                        {
                                            if (text.Equals("10") || text.Equals("11"))
                                            {
                                                this.prize /= 125.0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Multiplying by 1000, truncating and dividing back drops every digit after the
                // third decimal toward zero, so 2.12345 becomes 2.123.
                this.prize = Math.Truncate(this.prize * 1000) / 1000;
                this.Total += this.prize * this.PlayContext.Context.Plan.AutoTimes(this.Key, true);
            }
        }

        /// <summary>
        /// The position of t in playList picks the field with the same position in Plan.mixPrize
        /// split on ':', so the two lists must line up. If t is not in playList, IndexOf returns -1
        /// and the array index throws. Unlike PrizeCalculator, prize is replaced here rather than
        /// divided, and the shared Calc.prize and Calc.Total are updated.
        /// </summary>
        private sealed class MixPrizeByIndex
        {
            public List<string> playList;
            public AutoBetsWindow.PrizeCalculator Calc;

            internal void AddMixPrize(string t)
            {
                int index = this.playList.IndexOf(t);
                this.Calc.prize = Convert.ToDouble(this.Calc.PlayContext.Context.Plan.mixPrize.Split(new char[]
                {
                    ':'
                })[index]);
                this.Calc.prize = Math.Truncate(this.Calc.prize * 1000) / 1000;
                this.Calc.Total += this.Calc.prize * this.Calc.PlayContext.Context.Plan.AutoTimes(this.Calc.Key, true);
            }
        }

        private sealed class MixPrizeByIndexChecked
        {
            public List<string> playList;
            public AutoBetsWindow.PrizeCalculator Calc;

            /// <summary>
            /// This works like MixPrizeByIndex.AddMixPrize, except that a null or empty t returns
            /// before any lookup or sum.
            /// </summary>
            internal void AddMixPrizeIfNotEmpty(string t)
            {
                if (string.IsNullOrEmpty(t))
                {
                    return;
                }
                int index = playList.IndexOf(t);
                Calc.prize = Convert.ToDouble(Calc.PlayContext.Context.Plan.mixPrize.Split(new char[]
                {
                    ':'
                })[index]);
                Calc.prize = Math.Truncate(Calc.prize * 1000) / 1000;
                Calc.Total += Calc.prize * Calc.PlayContext.Context.Plan.AutoTimes(Calc.Key, true);
            }
        }

        /// <summary>
        /// The two list filters test against AutoBets.Expect, while AddExpectIfMissing uses the
        /// separate expect field. The three event handlers do the same thing: each sets the
        /// egv_ExecutionHistory row count to the ExecutionHistoryList count.
        /// </summary>
        private sealed class ExpectFilter
        {
            public AutoBets AutoBets;
            public AutoBetsWindow Owner;
            public string expect;

            internal bool IsNotInExpectList(SCPlan t)
            {
                return !t.SchemeInfo.ExpectList.Contains(AutoBets.Expect);
            }

            internal bool IsNotInBetsExpectList(BetsScheme t)
            {
                return !t.ExpectList.Contains(AutoBets.Expect);
            }

            internal void OnExecutionCountClick(object sender, EventArgs e)
            {
                HelperUtils.SetGridRowCount(Owner.egv_ExecutionHistory, AppStatus.ExecutionHistoryList.Count);
            }

            internal void OnExecutionCountChanged(object sender, EventArgs e)
            {
                HelperUtils.SetGridRowCount(Owner.egv_ExecutionHistory, AppStatus.ExecutionHistoryList.Count);
            }

            internal void OnExecutionCountRefresh(object sender, EventArgs e)
            {
                HelperUtils.SetGridRowCount(Owner.egv_ExecutionHistory, AppStatus.ExecutionHistoryList.Count);
            }

            internal void AddExpectIfMissing(BetsScheme t)
            {
                // The Contains check means this call never adds a second copy of expect to
                // ExpectList.
                if (!t.ExpectList.Contains(expect))
                {
                    t.ExpectList.Add(expect);
                }
            }
        }

        private sealed class PlanHolder2
        {
            public SCPlan plan;

            /// <summary>
            /// Tests whether t is in the captured plan's Play; plan must be set before the
            /// predicate is used.
            /// </summary>
            internal bool PlayContainsItem(string t)
            {
                return plan.Play.Contains(t);
            }
        }

        private sealed class NewPlanHolder
        {
            public SCPlan sCPlan;

            /// <summary>
            /// Tests whether t is in sCPlan.Play; sCPlan must be assigned before use.
            /// </summary>
            internal bool PlayContainsValue(string t)
            {
                return this.sCPlan.Play.Contains(t);
            }
        }
    }
}
