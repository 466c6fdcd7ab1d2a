/*
 * Runs two statistics panels on the auto-bets form, each as a background thread started from a
 * refresh button. The first builds an LSData from the controls, and CalculateLSResults takes it as
 * thread state. It replays the last 32 days of draws through the selected scheme, tracks per-key
 * miss runs, and turns them into one LSDataView of streak figures in lsDataViews, which
 * MarkLSBJRows can then flag. The second sets up two virtual-mode grids whose CellValueNeeded
 * handlers read tjDayViews and tjExpectViews by row index, and starts a thread with a TJData that
 * carries its own LSData with RefreshControl false. Both paths share AppState.ThreadHolder, the
 * scheme lookup through GetSchemeOrSelected and the IsUIReady gate on selection events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using Microsoft.VisualBasic;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        //选择比较方式
        private void Rdb_LSBJType_CheckedChanged(object sender, EventArgs e)
        {
            // Each dependent input is enabled only when its own radio button is checked and that
            // button is enabled, so disabling the radio buttons also disables both inputs.
            Cbb_LSBJType.Enabled =  Rdb_LSBJType.Checked && Rdb_LSBJType.Enabled;
            Nm_LSBJExpect.Enabled = Rdb_LSBJExpect.Checked && Rdb_LSBJExpect.Enabled;
        }

        private void BindLSSchemeCombo() { HelperUtils.FillCombo(Cbb_LSFN, AppState.SchemeNameList); }
        
        private void Cbb_LSFN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The play label updates only while IsUIReady is true.
            if (IsUIReady) ShowLSPlayValue();
        }

        /// <summary>
        /// Resolves the selected scheme name through GetSchemeOrSelected and shows its
        /// FNInfo.ViewPlay; the refresh handler calls it too, so the label always matches the
        /// scheme about to be computed.
        /// </summary>
        private void ShowLSPlayValue()
        {
            string selectLSFN = GetSelectLSFN();
            ConfigurationStatus.Scheme scheme = GetSchemeOrSelected(selectLSFN);
            Lbl_LSPlayValue.Text = scheme.FNInfo.ViewPlay;
            Lbl_LSPlayValue.Visible = true;
        }

        //刷新
        private void Btn_LSRefresh_Click(object sender, EventArgs e)
        {
            // The button is disabled below while a computation runs, so a second click cannot
            // start another LS thread until something, such as ResetLSRefreshState, enables it
            // again.
            if (!Btn_LSRefresh.Enabled) return;
            try
            {
                string selectLSFN = GetSelectLSFN();
                //验证
                if (selectLSFN == "") return;
                // An empty name means nothing is selected, and the handler returns without a
                // message.
                ShowLSPlayValue();
                // Settings are read from the controls here on the UI thread, so the worker gets a
                // finished LSData object and does not read the controls for them.
                ConfigurationStatus.LSData lsdata = BuildLSData();
                lsdata.SchemeInfo = GetSchemeOrSelected(selectLSFN);
                // Combination schemes (IsZHFN) are refused before any thread is created.
                if (lsdata.SchemeInfo.IsZHFN)
                {
                    HelperUtils.ShowMessage("【" + selectLSFN + "】属于组合方案类型，无法计算！", true, MessageBoxIcon.Asterisk, "");
                    return;
                }
                // RefreshControl true makes CalculateLSResults write into lsDataViews, run
                // MarkLSBJRows when IsBJ is set, and invoke RefreshLSDataLater when it ends; the
                // TJ path sets it to false.
                lsdata.RefreshControl = true;
                Btn_LSRefresh.Enabled = false;
                Lbl_LSRefreshHint.Visible = true;
                Pnl_LSDataRight.Visible = true;
                // Thread.Start passes lsdata as the single object argument of the RefreshLSData
                // delegate, and IsBackground keeps the thread from holding the process open on
                // exit.
                AppState.ThreadHolder.LSThread = new Thread(AppState.RefreshLSData.Invoke);
                AppState.ThreadHolder.LSThread.IsBackground = true;
                AppState.ThreadHolder.LSThread.Start(lsdata);

            }
            catch
            {
            }
        }

        //得到统计设置
        private ConfigurationStatus.LSData BuildLSData()
        {
            // LotteryID is looked up by the lottery label text, so a label that is not a key of
            // LotteryIDDic throws KeyNotFoundException, which the calling click handlers catch,
            // and no thread is started.
            ConfigurationStatus.LSData lsdata = new ConfigurationStatus.LSData();
            lsdata.LotteryName = Lbl_LSLotteryValue.Text;
            lsdata.LotteryID =  AppState.LotteryIDDic[lsdata.LotteryName];
            lsdata.IsBJ = Ckb_LSBJ.Checked;
            // Only the date part of the picker is kept; GetRecentOpenData and GetStreakText count
            // whole days from it.
            lsdata.Date = Dtp_LSDataRange.Value.Date;
            lsdata.LSBJTypeIndex = Cbb_LSBJType.SelectedIndex;
            lsdata.BJExpectSelect = Rdb_LSBJExpect.Checked;
            lsdata.BJExpectValue = Convert.ToInt32(Nm_LSBJExpect.Value);
            return lsdata;
        }

        //停止刷新
        private void Ckb_LSStop_Click(object sender, EventArgs e)
        {
            // Stops the LS thread when it is still running, then runs RefreshLSDataLater on the UI
            // thread through Invoke, the same delegate CalculateLSResults invokes when it
            // finishes.
            Thread workThread = AppState.ThreadHolder.LSThread;
            if (workThread.ThreadState != System.Threading.ThreadState.Stopped)
            {
                workThread.Abort();
                Invoke(AppState.RefreshLSDataLater);
            }
        }

        /// <summary>
        /// Receives the LSData passed to Thread.Start and replays history to build streak figures
        /// for the scheme's bet key "0". It writes either to lsDataViews or to the caller's
        /// ViewList, as RefreshControl selects.
        /// </summary>
        private void CalculateLSResults(object state)
        {
            ConfigurationStatus.LSData lsData = state as ConfigurationStatus.LSData;
            try
            {
                DateTime dateTime = lsData.Date;
                ConfigurationStatus.Scheme scheme = lsData.SchemeInfo;
                // Returning here leaves the method before the final Invoke below.
                if (scheme == null) return;


                // Holds draws from the 32-day window in OpenDataList order, newest first.
                List<ConfigurationStatus.OpenData> openDatas = GetRecentOpenData(dateTime);
                // Per bet key, an ExpectCount list in replay order, oldest first. Each entry holds
                // an issue, the miss count after that issue and its date string.
                Dictionary<string, List<ConfigurationStatus.ExpectCount>> expectCountDic = new Dictionary<string, List<ConfigurationStatus.ExpectCount>>();
                // Consecutive misses per bet key. A win sets it to 0, and a change of day clears
                // the dictionary.
                Dictionary<string, int> missCountDic = new Dictionary<string, int>();
                // betsScheme keeps FNBTIndexDic and ZuKeyDic across every replayed draw, so each
                // CountNumber call sees the results of the draws before it.
                ConfigurationStatus.BetsScheme betsScheme = new ConfigurationStatus.BetsScheme();
                ConfigurationStatus.AutoBets autoBets = new ConfigurationStatus.AutoBets();
                betsScheme.SchemeInfo = scheme;
                // If CheckCount returns false, nothing below runs, and the existing view list is
                // left as it was.
                if (betsScheme.SchemeInfo.FNInfo.CheckCount(betsScheme, ref autoBets.ErrorState))
                {
                    int count = openDatas.Count;
                    // Caps how many draws are replayed. For example, 500 draws in OpenDataList and a
                    // string_3 of length 5 allow at most 494.
                    int maxCount = AppState.OpenDataList.Count - scheme.FNInfo.string_3.Length - 1;
                    if (count > maxCount) count = maxCount;
                    // Filled only on the final pass, with the bets the scheme would place next.
                    Dictionary<string, ConfigurationStatus.BetsCode> nextBetsDic = new Dictionary<string, ConfigurationStatus.BetsCode>();
                    // Starts empty, so the first replayed draw never triggers the daily reset.
                    string openDate = "";
                    // Replays the selected draws from oldest to newest, since GetRecentOpenData
                    // keeps OpenDataList's newest-first order. The final pass with i == -1 has no draw
                    // to score; it only asks the scheme what it would bet on the next issue.
                    for (int i = count - 1; i >= -1; i--)
                    {
                        // On the final pass openDataIndex stays -1, so CountNumber starts at index
                        // 0, the newest draw, and predicts from all history. For a real draw,
                        // openDataIndex + 1 is the next older entry, so bets are computed only
                        // from draws before that one, as if placed before it opened.
                        int openDataIndex = -1;
                        ConfigurationStatus.OpenData openData = null;
                        if (i != -1)
                        {
                            openData = openDatas[i];
                            openDataIndex = GetOpenDataIndexByExpect(openData.Expect, null);
                            // A draw with no older entry after it in OpenDataList has nothing to count
                            // bets from, so it is skipped.
                            if ((openDataIndex + 1) >= AppState.OpenDataList.Count)
                            {
                                continue;
                            }
                           
                            // ToShortDateString uses the current culture. GetStreakText parses the
                            // same strings back with Convert.ToDateTime, also culture-based, so
                            // both sides must run under one culture.
                            string currDate = openData.Time.ToShortDateString();
                            // A change of day resets the miss counters and the scheme's
                            // FNBTIndexDic and ZuKeyDic, so runs restart each day. expectCountDic
                            // is not cleared, so its history still spans every day.
                            if ( (openDate != "") && (openDate != currDate) ) {
                                //重新开始，重置
                                missCountDic.Clear();
                          
                                betsScheme.FNBTIndexDic.Clear();
                                betsScheme.ZuKeyDic.Clear();
                            }
                            openDate = currDate;
                        }
                        Dictionary<string, ConfigurationStatus.BetsCode> betsDic = scheme.FNInfo.CountNumber(betsScheme, AppState.OpenDataList, openDataIndex + 1);
                        if (!betsScheme.SchemeInfo.FNInfo.IsBetsZJ) RebuildCodeLists(ref betsDic, betsScheme.SchemeInfo.FNInfo);
                        // The ++ updates below read FNBTIndexDic[zuKey], which throws for an
                        // absent key, so they rely on this call having added every key of betsDic.
                        ConfigurationStatus.FNBase.AddFNBTIndex(betsDic, betsScheme.FNBTIndexDic);
                        
                        //这里计算他会下什么注
                        if (openDataIndex == -1) nextBetsDic = betsDic; else if (betsDic.Count != 0)
                            {
                                List<string> codeList = openData.CodeList;
                                string expect = openData.Expect;
                                foreach (string zuKey in betsDic.Keys)
                                {

                                    if (!missCountDic.ContainsKey(zuKey)) missCountDic[zuKey] = 0;


                                        ConfigurationStatus.BetsCode betsCode = betsDic[zuKey];
                                        //计算他会不会赢 ,处理类型
                                        ConfigurationStatus.FBType fbType = betsScheme.FBInfo;
                                        List<List<int>> sumList = HelperUtils.GetPositionGroups(betsScheme.PlayType, betsScheme.PlayName, betsScheme.RXWZ, betsCode.CodeList);
                                        string viewOpenCode = "";
                                        string strState;
                                        // The cancel state "撤" marks the bet cancelled. The miss
                                        // count and FNBTIndexDic then stay unchanged and
                                        // CountZuKeyList is skipped, but an ExpectCount with the
                                        // current miss count is still appended below.
                                        int winCount = HelperUtils.VerificationCode(betsScheme.Play, sumList, codeList, betsCode.CodeList, ref viewOpenCode, out strState);
                                        if ("撤".Equals(strState)) betsCode.IsCancel = true; else
                                        {
                                            // CountsAsWin decides from winCount, the play and
                                            // RXZJList whether the hit counts as a win.
                                            betsCode.IsWin = HelperUtils.CountsAsWin(winCount, betsScheme.Play, scheme.FNInfo.RXZJList);
                                            if (betsCode.IsWin)
                                            {

                                                missCountDic[zuKey] = 0;

                                                // On a win, BZFB resets the key's index to 0 and ZFB
                                                // advances it. A loss does the reverse, so under
                                                // BZFB the results loss, loss, win give indexes 1,
                                                // 2, 0.
                                                switch (fbType)
                                                {
                                                    case ConfigurationStatus.FBType.BZFB:
                                                        betsScheme.FNBTIndexDic[zuKey] = 0;
                                                        break;
                                                    case ConfigurationStatus.FBType.ZFB:
                                                        betsScheme.FNBTIndexDic[zuKey]++;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                               
                                                missCountDic[zuKey]++;
                                                // A non-zero last entry is replaced, so each losing
                                                // run keeps one entry holding its latest length,
                                                // while win entries (0) are kept. For example, [0]
                                                // followed by loss, loss, win, loss becomes [0,1],
                                                // then [0,2], then [0,2,0], then [0,2,0,1].
                                                if (expectCountDic.ContainsKey(zuKey))
                                                {
                                                    List<ConfigurationStatus.ExpectCount> lastList = expectCountDic[zuKey];
                                                    ConfigurationStatus.ExpectCount expectCount = lastList[lastList.Count - 1];
                                                    if (expectCount.Count != 0) lastList.RemoveAt(lastList.Count - 1);
                                                }
                                                switch (fbType)
                                                {
                                                    case ConfigurationStatus.FBType.BZFB:
                                                        betsScheme.FNBTIndexDic[zuKey]++;
                                                        break;
                                                    case ConfigurationStatus.FBType.ZFB:
                                                        betsScheme.FNBTIndexDic[zuKey] = 0;
                                                        break;
                                                }
                                            }
                                            // Cancelled bets do not feed CountZuKeyList, so they
                                            // leave the scheme's ZuKeyDic state untouched.
                                            if (!betsCode.IsCancel) betsScheme.SchemeInfo.FNInfo.CountZuKeyList(zuKey, betsScheme, betsCode.IsWin);
                                        }
                                    ConfigurationStatus.ExpectCount item = new ConfigurationStatus.ExpectCount(expect, missCountDic[zuKey], openDate);
                                    if (!expectCountDic.ContainsKey(zuKey)) expectCountDic[zuKey] = new List<ConfigurationStatus.ExpectCount>() { item }; else expectCountDic[zuKey].Add(item);
                                }
                            }
                    }
                    // When RefreshControl is true the worker writes into the form's lsDataViews
                    // list. Otherwise it writes into the ViewList the caller supplied.
                    List<ConfigurationStatus.LSDataView> viewList = lsData.RefreshControl ? lsDataViews : lsData.ViewList;
                    viewList.Clear();
                    
                    // Only bet key "0" is reported, so exactly one LSDataView is added per run.
                    string key = "0";
                    ConfigurationStatus.LSDataView lsdataView = new ConfigurationStatus.LSDataView();
                    lsdataView.ZuKey = key;


                    // Value shows the final pass's next bets as text, and stays at its default
                    // when the scheme proposed nothing for key "0".
                    if (nextBetsDic.ContainsKey(key))
                    {
                        ConfigurationStatus.BetsCode betsCode = nextBetsDic[key];
                        lsdataView.Value = HelperUtils.GetBetsCodeText(betsCode.CodeList, scheme.FNInfo.Play);
                    }
                    if (expectCountDic.ContainsKey(key))
                    {
                        List<ConfigurationStatus.ExpectCount> expectList = expectCountDic[key];
                        int winStreak = 0;
                        int loseStreak = 0;
                        int j;
                        // Reads the list from newest to oldest. A non-zero newest entry is the
                        // current losing run, so its length goes to loseStreak. Otherwise trailing
                        // zero entries, one per win, are counted. For example, [0,3,0,0] gives
                        // LZExpect 2 and [0,3] gives LGExpect 3.
                        for (j = expectList.Count - 1; j >= 0; j--)
                        {
                            ConfigurationStatus.ExpectCount expectItem = expectList[j];
                            int itemCount = expectItem.Count;
                            if (winStreak == 0 && loseStreak == 0)
                            {
                                if (itemCount != 0)
                                {
                                    loseStreak = itemCount;
                                    break;
                                }
                                else
                                {
                                    winStreak = 1;
                                }
                            }
                            else if (winStreak != 0)
                            {
                                if (itemCount != 0)
                                {
                                    break;
                                }
                                winStreak++;
                            }
                        }
                        // At most one of LZExpect and LGExpect is set; the other keeps its
                        // default.
                        if (winStreak != 0) lsdataView.LZExpect = winStreak.ToString(); else if (loseStreak != 0) lsdataView.LGExpect = loseStreak.ToString();
                        // Skips the trailing losing entry, stops at the newest win, and reports
                        // the entry before it plus one. That is how many bets the last finished
                        // run needed to hit. For example, [0, 3, 0, 2] gives 4, and two wins in a
                        // row, or a win with nothing before it, give 1.
                        j = expectList.Count - 1;
                        while (j >= 0)
                        {
                            ConfigurationStatus.ExpectCount current = expectList[j];
                            if (current.Count != 0) j--; else
                            {
                                lsdataView.PerExpect = ((j > 0 ? expectList[j - 1].Count : 0) + 1).ToString();
                                break;
                            }
                        }
                        // Skips the trailing wins, finds the newest losing entry, then counts the
                        // zero entries just before it. That gives the length of the win run before
                        // the latest losing run. For example, [0,0,2,0] and [0,0,2] both give 2,
                        // [3] gives 0, and a list of only zeros gives 0.
                        int lastExpect = 0;
                        j = expectList.Count - 1;
                        while (j >= 0)
                        {
                            if (expectList[j].Count == 0) j--; else
                            {
                                for (int x = j - 1; x >= 0; x--) { if (expectList[x].Count != 0) { break; } lastExpect++; }
                                break;
                            }
                        }
                        lsdataView.LastLZExpect = lastExpect.ToString();

                        // GetStreakText windows: 0 is the selected day only, 1 is the day before
                        // only, and 8 covers the eight days before the selected day, not including
                        // it.
                        lsdataView.TodayExpect = GetStreakText(expectList, dateTime, 0);
                        lsdataView.YesterdayExpect = GetStreakText(expectList, dateTime, 1);
                        lsdataView.WeekExpect = GetStreakText(expectList, dateTime, 8);
                    }
                  
                    viewList.Add(lsdataView);
                    // Row marking runs only on the path that feeds the LS grid, and only when IsBJ
                    // is checked.
                    if (lsData.RefreshControl && lsData.IsBJ) MarkLSBJRows(lsData);
                }
            }
            catch (Exception exception)
            {
                // After logging, control continues to the Invoke below, so the UI reset still runs
                // after an exception.
                ErrorLogger.LogException(exception, "");
            }
            // Invoke runs RefreshLSDataLater on the UI thread and blocks this worker until it
            // returns.
            if (lsData.RefreshControl) this.Invoke(AppState.RefreshLSDataLater);
        }

        private void ResetLSRefreshState()
        {
            // Undoes the in-progress state set by the LS refresh click, and resizes the grid.
            ResizeLSDataGrid();
            Btn_LSRefresh.Enabled = true;
            Lbl_LSRefreshHint.Visible = false;
            Pnl_LSDataRight.Visible = false;
        }

        //按日期范围得到开奖数据
        private List<ConfigurationStatus.OpenData> GetRecentOpenData(DateTime date)
        {
            List<ConfigurationStatus.OpenData> openDatas = new List<ConfigurationStatus.OpenData>();
            // The range runs from 31 days before the selected day through the selected day, 32
            // calendar days in all. The break below relies on OpenDataList being ordered newest first.
            DateTime dateTime = date.AddDays(-31).Date;
            DateTime rangeEnd = date.Date;
            // Newer entries than the range are skipped without stopping, and the first entry older
            // than the range start ends the scan.
            for (int i = 0; i < AppState.OpenDataList.Count; i++)
            {
                ConfigurationStatus.OpenData openData = AppState.OpenDataList[i];
                DateTime item = openData.Time.Date;
                if (item >= dateTime && item <= rangeEnd)
                    openDatas.Add(openData);
                else if (item < dateTime)
                {
                    break;
                }
            }
            return openDatas;
        }

        /// <summary>
        /// Returns the largest miss count among entries whose date falls in the window, or "" when
        /// none does. With days 0 the window is the given day; otherwise it runs from days before
        /// it through the day before it. The list is in replay order, so the walk goes from newest
        /// back and stops at the first entry older than the window.
        /// </summary>
        private string GetStreakText(List<ConfigurationStatus.ExpectCount> pExpectList, DateTime date, int days)
        {
            string strValue = "";
            DateTime windowStart = date.AddDays(-days).Date;
            DateTime windowEnd = date.Date;
            if (days != 0) windowEnd = windowEnd.AddDays(-1);
            int maxCount = -1;
            for (int i = pExpectList.Count - 1; i >= 0; i--)
            {
                ConfigurationStatus.ExpectCount item = pExpectList[i];
                string data = item.Data;
                DateTime time = Convert.ToDateTime(data);
                if (time >= windowStart && time <= windowEnd)
                {
                    int count = item.Count;
                    if (count > maxCount) maxCount = count;
                }
                else if (time < windowStart)
                {
                    break;
                }
            }
            if (maxCount != -1) strValue = maxCount.ToString();
            return strValue;
        }

        /// <summary>
        /// Sets IsBJ on each view row. A fixed issue count is the target when BJExpectSelect is
        /// set. Type indexes 4 and 5 use the largest LGExpect or LZExpect across the rows.
        /// Otherwise each row's own Today, Yesterday or Week figure is used, chosen by type indexes
        /// 0 to 2.
        /// </summary>
        private void MarkLSBJRows(ConfigurationStatus.LSData lsData)
        {
            int lsbjTypeIndex = lsData.LSBJTypeIndex;
            int targetExpect = -1;
            if (lsData.BJExpectSelect) //指定期数
                targetExpect = lsData.BJExpectValue;
            else if (lsbjTypeIndex >= 4) //数值指定
            {
                List<int> expectList = new List<int>();
                foreach (ConfigurationStatus.LSDataView item in lsDataViews)
                {
                    switch (lsbjTypeIndex)
                    {
                        case 4: expectList.Add(ConfigurationStatus.LSDataView.GetNum(item.LGExpect)); break;
                        case 5: expectList.Add(ConfigurationStatus.LSDataView.GetNum(item.LZExpect)); break;
                    }

                }
                // Sort followed by Reverse leaves the values in descending order, so index 0 holds
                // the largest. A tie between the top two means no single row stands out, and
                // nothing is marked.
                expectList.Sort();
                expectList.Reverse();
                if (expectList.Count < 2 || expectList[0] == expectList[1]) return; //只有一个那么无法比较
                targetExpect = expectList[0];
            }
            
            //标识最值范围
            foreach (ConfigurationStatus.LSDataView lsdataView in lsDataViews)
            {
                int expectValue = targetExpect;
                if (expectValue == -1)
                {
                    switch (lsbjTypeIndex)
                    {
                        case 0: expectValue = ConfigurationStatus.LSDataView.GetNum(lsdataView.TodayExpect); break;
                        case 1: expectValue = ConfigurationStatus.LSDataView.GetNum(lsdataView.YesterdayExpect); break;
                        case 2: expectValue = ConfigurationStatus.LSDataView.GetNum(lsdataView.WeekExpect); break;
                    }
                    int loseExpect = ConfigurationStatus.LSDataView.GetNum(lsdataView.LGExpect);
                    // A row is marked while it is on a losing run whose length is at least the
                    // target minus one, so one more miss would reach the target. With a target of
                    // 5, a current LGExpect of 4 is marked and 3 is not.
                    lsdataView.IsBJ = (lsdataView.LGExpect != "") && (loseExpect >= (expectValue - 1));
                }
                else if (lsData.BJExpectSelect)
                {
                    int loseExpect = ConfigurationStatus.LSDataView.GetNum(lsdataView.LGExpect);
                    lsdataView.IsBJ = (lsdataView.LGExpect != "") && (loseExpect >= (expectValue - 1));
                }
                else
                {
                    switch (lsbjTypeIndex)
                    {
                        case 4:
                            {
                                int loseExpect = ConfigurationStatus.LSDataView.GetNum(lsdataView.LGExpect);
                                // Modes 4 and 5 mark only rows whose figure equals the largest
                                // value exactly.
                                lsdataView.IsBJ = (lsdataView.LGExpect != "") && (loseExpect == expectValue);
                                continue;
                            }
                        case 5:
                            {
                                int winExpect = ConfigurationStatus.LSDataView.GetNum(lsdataView.LZExpect);
                                lsdataView.IsBJ = (lsdataView.LZExpect != "") && (winExpect == expectValue);
                                continue;
                            }
                    }
                }
            }
        }

        //自动统计
        private void InitTJDataGrid1()
        {
            List<int> columnTypes = new List<int>();
            for (int i = 0; i < 11; i++) columnTypes.Add(1);
            List<string> headerList = new List<string>();
            headerList.Add("日期");
            headerList.Add("当天总投注次数");
            headerList.Add("当天中次数");
            headerList.Add("当天不中次数");
            headerList.Add("当天最多盈利金额");
            headerList.Add("当天最多亏损金额 ");
            headerList.Add("当天总投注额");
            headerList.Add("当天最终输赢金额");
            headerList.Add("当天最多连错次数");
            headerList.Add("当天总炸次数");
            headerList.Add("炸人凶手");
            List<int> widthList = new List<int>();
            widthList.Add(90);
            widthList.Add(10);
            widthList.Add(10);
            widthList.Add(10);
            widthList.Add(10);
            widthList.Add(10);
            widthList.Add(10);
            widthList.Add(10);
            widthList.Add(10);
            widthList.Add(10);
            widthList.Add(10);
            List<bool> readOnlyFlags = new List<bool>();
            for (int i = 0; i < 11; i++) readOnlyFlags.Add(true);
            List<bool> visibleFlags = new List<bool>();
            for (int i = 0; i < 11; i++) visibleFlags.Add(true);
            Egv_TJDataList1.BuildColumns(columnTypes, headerList, widthList, readOnlyFlags, visibleFlags, null);
            Egv_TJDataList1.MultiSelect = false;
            Egv_TJDataList1.VirtualMode = true;
            HelperUtils.SetGridFontSize(Egv_TJDataList1, 9);
            Egv_TJDataList1.Columns[Egv_TJDataList1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Egv_TJDataList1.Columns[Egv_TJDataList1.Columns.Count - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Egv_TJDataList1.CellValueNeeded += Egv_TJDataList1_CellValueNeeded;
            for (int i = 0; i < Egv_TJDataList1.ColumnCount; i++) Egv_TJDataList1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            Egv_TJDataList1.AutoResizeColumns();
        }

        private void Egv_TJDataList1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Cell values can be requested before tjDayViews is filled. Rows map one to one onto
                // tjDayViews by index.
                if (Egv_TJDataList1.RowCount == 0 || tjDayViews.Count == 0) return;
                DataGridViewCell cell = Egv_TJDataList1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                ConfigurationStatus.TJDataView1 view = tjDayViews[e.RowIndex];
                string strValue = "";
                if (e.ColumnIndex == 0) strValue = view.Date;else if (e.ColumnIndex == 1) strValue = view.BetsCount.ToString();else if (e.ColumnIndex == 2) strValue = view.YesCount.ToString();else if (e.ColumnIndex == 3) strValue = view.NoCount.ToString();else if (e.ColumnIndex == 4) strValue = HelperUtils.FormatMoney(view.MaxYL, true);else if (e.ColumnIndex == 5) strValue =HelperUtils.FormatMoney(view.MaxKS, true);else if (e.ColumnIndex == 6) strValue = HelperUtils.FormatMoney(view.XZMoney, true);else if (e.ColumnIndex == 7)
                {
                    strValue = HelperUtils.FormatMoney(view.Gain, true);
                    // The Gain cell is coloured from its formatted text, and zero counts as a
                    // loss. Text that does not parse throws, and the catch leaves the cell without
                    // a value.
                    Color color = cell.Style.ForeColor = Convert.ToDouble(strValue) > 0 ? AppState.GetGainColor() : AppState.GetLossColor();
                    cell.Style.SelectionForeColor = color;
                }
                else if (e.ColumnIndex == 8) strValue = view.MaxLC.ToString();
                else if (e.ColumnIndex == 9) strValue = view.ZRCount.ToString();
                else if (e.ColumnIndex == 10) strValue = view.ZRValue;


                e.Value = strValue;
            }
            catch
            {

            }
        }

        //自动统计方案
        private void InitTJDataGrid2()
        {
            
            int columnCount = 18;
            List<int> columnTypes = new List<int>();
            List<string> headerList = new List<string>();
            headerList.Add("日期");
            headerList.Add("时间");
            headerList.Add("期号");
            headerList.Add("万");
            headerList.Add("千");
            headerList.Add("百");
            headerList.Add("十");
            headerList.Add("个");
            
            List<string> planHeaders = new List<string>() { "注数", "倍数", "轮次", "金额","内容","中挂", "错误" };
            List<string> gainHeaders = new List<string>() { "当期盈亏", "当日盈亏", "累计盈亏" };
            List<int> widthList = new List<int>() { 80, 50, 90, 30,30, 30, 30,30};
            List<int> planWidths = new List<int>() {50,50,50,50,50,50,50 };
            List< int> gainWidths = new List<int>() { 70, 70, 70 };
            List<bool> readOnlyFlags = new List<bool>();
            List<bool> visibleFlags = new List<bool>();
            for (int i = 0; i < columnCount; i++)
            {
                columnTypes.Add(1);
                readOnlyFlags.Add(true);
                visibleFlags.Add(true);
            }
            headerList = HelperUtils.MergeLists(headerList, planHeaders);
            headerList = HelperUtils.MergeLists(headerList, gainHeaders);
            widthList = HelperUtils.MergeLists(widthList, planWidths);
            widthList = HelperUtils.MergeLists(widthList, gainWidths);
            Egv_TJDataList2.BuildColumns(columnTypes, headerList, widthList, readOnlyFlags, visibleFlags, null);
            Egv_TJDataList2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            Egv_TJDataList2.MultiSelect = true;
            Egv_TJDataList2.VirtualMode = true;
            HelperUtils.SetGridFontSize(Egv_TJDataList2, 9);
            Egv_TJDataList2.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Egv_TJDataList2.CellValueNeeded += Egv_TJDataList2_CellValueNeeded;
            for (int i = 0; i < Egv_TJDataList2.ColumnCount; i++) Egv_TJDataList2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

            Egv_TJDataList2.Columns[12].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
 
        }

        /// <summary>
        /// Fills per-issue cells from tjExpectViews by row index. Digit columns index view.CodeList
        /// from 0 to 4, so each view needs at least five codes. The plan columns read the SCPlan
        /// stored under key "0", the same single key the LS calculation reports.
        /// </summary>
        private void Egv_TJDataList2_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (Egv_TJDataList2.RowCount == 0 || tjExpectViews.Count == 0) return;
                DataGridViewCell cell = Egv_TJDataList2.Rows[e.RowIndex].Cells[e.ColumnIndex];
                ConfigurationStatus.TJDataView2 view = tjExpectViews[e.RowIndex];
                string strValue = "";
                if (e.ColumnIndex == 0) strValue = view.Date;
                else if (e.ColumnIndex == 1) strValue = view.Time;
                else if (e.ColumnIndex == 2) strValue = view.Expect;
                else if (e.ColumnIndex >= 3 && e.ColumnIndex < 8) strValue = view.CodeList[e.ColumnIndex - 3];
                else if (e.ColumnIndex >= 15 && e.ColumnIndex <= 17)
                {
                    // The three gain columns are told apart by header text rather than by index.
                    string header = Egv_TJDataList2.Columns[e.ColumnIndex].HeaderText;
                    if (header.Contains("当期")) strValue = HelperUtils.FormatMoney(view.Gain1, true);
                    else if (header.Contains("当日")) strValue = HelperUtils.FormatMoney(view.Gain2, true);
                    else if (header.Contains("累计")) strValue = HelperUtils.FormatMoney(view.Gain3, true);
                    // 颜色
                    // Positive values use the GetGainColor colour, while zero and negative values use
                    // GetLossColor. If the text fails to parse, the catch leaves this cell with no
                    // value.
                    Color color = cell.Style.ForeColor = Convert.ToDouble(strValue) > 0 ? AppState.GetGainColor() : AppState.GetLossColor();
                    cell.Style.SelectionForeColor = color;
                }
                else
                {
                    if (view.ValueDic.ContainsKey("0"))
                    {
                        ConfigurationStatus.SCPlan plan = view.ValueDic["0"];
                        if (e.ColumnIndex == 8) strValue = plan.ViewFNAutoNumber;
                        else if (e.ColumnIndex == 9) strValue = plan.ViewFNAutoTimes;
                        else if (e.ColumnIndex == 10) strValue = plan.ViewFNBTIndex;
                        else if (e.ColumnIndex == 11) strValue = plan.BetAmount;
                        else if (e.ColumnIndex == 12)
                        {
                            ConfigurationStatus.Scheme scheme = GetSchemeOrSelected(plan.FNName);

                            // Schemes with IsViewFNEncrypt show a fixed marker in the content
                            // column instead of the bet numbers.
                            if (scheme.IsViewFNEncrypt)
                                strValue = "【密】";
                            else
                                strValue = plan.ViewFNNumberString;
                        }
                        else if (e.ColumnIndex == 13) strValue = plan.ViewFNState;
                        else if (e.ColumnIndex == 14)
                        {
                            strValue = plan.TJBZCountString;

                            cell.Style.ForeColor = AppState.WhiteColor;

                            // Column 14 gets the alert background only when its text is non-empty
                            // after line breaks are removed.
                            cell.Style.BackColor = strValue.Replace("\r\n", "") == "" ? AppState.WhiteColor : AppState.AlertBackColor;

                        }
                        if (e.ColumnIndex != 14)
                        {
                            // Plan cells are coloured by win or loss, and cancelled plans then
                            // override that with gray.
                            Color color = plan.IsWin ? AppState.GetGainColor() : AppState.GetLossColor();
                            cell.Style.ForeColor = color;
                            cell.Style.SelectionForeColor = color;
                            //撤单
                            if (plan.IsCancel)
                            {
                                cell.Style.ForeColor = Color.Gray;
                                cell.Style.SelectionForeColor = Color.Gray;
                            }
                             
                        }
                    }
                    else if (e.ColumnIndex == 14) cell.Style.BackColor = AppState.WhiteColor;
                }
                e.Value = strValue;
            }
            catch
            {
            }
        }

        //返回选择的行
        private ConfigurationStatus.TJDataView1 GetSelectedTJData()
        {
            // Returns null when the grid is empty or no row is selected.
            ConfigurationStatus.TJDataView1 result = null;
            if (Egv_TJDataList1.Rows.Count != 0 && Egv_TJDataList1.SelectedRows.Count != 0)
            {
                int index = Egv_TJDataList1.SelectedRows[0].Index;
                // In virtual mode a selected row's index is also its index in tjDayViews.
                result = tjDayViews[index];
            }
            return result;
        }

        private void BindTJSchemeCombo() { HelperUtils.FillCombo(Cbb_TJFN, AppState.SchemeNameList); }

        private void Cbb_TJFN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsUIReady)  ShowTJPlayValue(); 
        }
        /// <summary>
        /// Shows the selected scheme's play like the LS version, then reloads the prize for it.
        /// </summary>
        private void ShowTJPlayValue()
        {
            string selectTJFN = GetSelectTJFN();
            ConfigurationStatus.Scheme scheme = GetSchemeOrSelected(selectTJFN);
            Lbl_TJPlayValue.Text = scheme.FNInfo.ViewPlay;
            Lbl_TJPlayValue.Visible = true;
            LoadTJPrize();
        }

        /// <summary>
        /// Changing the number re-runs the search; the click handler does not use its arguments, so
        /// nulls are passed.
        /// </summary>
        private void Nm_TJFindXS_ValueChanged(object sender, EventArgs e) { Ckb_TJFindXS_Click(null,null); }
       
        //查找所选期数的凶手
        private void Ckb_TJFindXS_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.TJDataView1 selectedView = GetSelectedTJData();
            if (selectedView == null) return;
            Egv_TJDataList2.ClearSelection();
            // ZRDic is keyed by the numeric value's text, so the lookup works only if the keys use
            // the same formatting as decimal.ToString.
            string key = Nm_TJFindXS.Value.ToString();
            if (!selectedView.ZRDic.ContainsKey(key))
            {
                HelperUtils.ShowMessage("没有找到符合的凶手！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            // Takes the third '|'-separated field of the entry, split on '-' into a start and end
            // row. Rows from start up to, but not including, end are selected in columns 8 to 14.
            // For example, a field of 12-15 selects rows 12, 13 and 14.
            List<int> range = HelperUtils.SplitInts(selectedView.ZRDic[key].Split(new char[] { '|' })[2], "-");
            List<int> columns = new List<int>() { 8, 9, 10, 11, 12, 13, 14 };
            // Mono scrolls to the current cell only; it is set before the cells are selected.
            Egv_TJDataList2.CurrentCell = Egv_TJDataList2.Rows[range[0]].Cells[columns[0]];
            for (int i = range[0]; i < range[1]; i++)
            {
                foreach (int column in columns) Egv_TJDataList2.Rows[i].Cells[column].Selected = true;
            }
            Egv_TJDataList2.FirstDisplayedScrollingRowIndex = range[0];
            Egv_TJDataList2.FirstDisplayedScrollingColumnIndex = columns[0];
        }

        private void Cbb_TJPrize_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Index 0 makes the prize text read-only, and LoadTJPrize fills it only for index 0.
            // Other indexes leave the prize for the user to type.
            Txt_TJPrize.ReadOnly = Cbb_TJPrize.SelectedIndex == 0;
            if (IsUIReady) LoadTJPrize();
        }

        private void LoadTJPrize()
        {
         // 自动统计，重新加载奖金值
            try
            {
                int selectPrizeType = Cbb_TJPrize.SelectedIndex;
                string selectFn = GetSelectTJFN();
                // Loads a prize only when a scheme is selected, prize type 0 is chosen and
                // CurrentPT reports PTLoginStatus. It then asks CurrentPT for the prize of the
                // lottery type and the scheme's play.
                if (selectFn == "" || selectPrizeType != 0 || !AppState.CurrentPT.PTLoginStatus)
                    return;

                ConfigurationStatus.Scheme scheme = GetSchemeOrSelected(selectFn);
                string prizeValue = AppState.CurrentPT.GetPrize(AppState.Config.Lottery.Type, scheme.FNInfo.Play);
                Txt_TJPrize.Text = prizeValue;
               
            }
            catch
            {
            }
        }
        //刷新
        private void Btn_TJRefresh_Click(object sender, EventArgs e)
        {
            if (!Btn_TJRefresh.Enabled) return;
            try
            {
                string lotteryName = Lbl_TJLotteryValue.Text;
                // A lottery label missing from LotteryIDDic throws here, and the catch ends the
                // handler before any thread starts.
                string lotteryID = AppState.LotteryIDDic[lotteryName];
                string selectFN = GetSelectTJFN();
                //验证
                if (selectFN == "")
                {
                    HelperUtils.ShowMessage("请选择一个方案进行统计！", true, MessageBoxIcon.Asterisk, "");
                    return;
                }
                ShowTJPlayValue();
                ConfigurationStatus.TJData tjdata = new ConfigurationStatus.TJData();
                tjdata.LotteryName = lotteryName;
                tjdata.LotteryID = lotteryID;
                tjdata.FNName = selectFN;
                if (Txt_TJPrize.Text == "")
                {
                    HelperUtils.ShowMessage("请输入一个奖金！" , true,MessageBoxIcon.Asterisk, "");
                    Txt_TJPrize.Focus();
                    return;
                }
                ConfigurationStatus.Scheme scheme = GetSchemeOrSelected(selectFN);
                if (scheme.IsZHFN)
                {
                    HelperUtils.ShowMessage("【" + selectFN + "】属于组合方案类型，无法统计！", true, MessageBoxIcon.Asterisk, "");
                    return;
                }
                tjdata.Prize = Convert.ToDouble(Txt_TJPrize.Text);
                tjdata.IsReset = Ckb_TJReset.Checked;
                tjdata.StartDate = Dtp_TJDataRange1.Value.Date;
                tjdata.EndDate = Dtp_TJDataRange2.Value.Date;
                // Times are kept as short time strings in the current culture, while the dates
                // keep only their date part.
                tjdata.StartTime = Dtp_TJTimeRange1.Value.ToShortTimeString();
                tjdata.EndTime =Dtp_TJTimeRange2.Value.ToShortTimeString();
                tjdata.TimeSelect = Ckb_TJTimeRange.Checked;
                tjdata.LSDataInfo = BuildLSData();
                ConfigurationStatus.LSData lsdata = BuildLSData();
                // RefreshControl false makes the LS calculation run for this statistics job write
                // into the LSData's own ViewList. It also stops that run from marking rows or
                // invoking the LS panel's UI reset.
                lsdata.RefreshControl = false;
                tjdata.LSDataInfo = lsdata;
                // The button stays disabled until something re-enables it after the statistics
                // job; a click on a disabled button returns at the guard above.
                Btn_TJRefresh.Enabled = false;
                Pnl_TJRight3.Visible = true;
                // Started like the LS thread: the TJData goes to the RefreshTJData delegate as its
                // object argument, and the thread runs in the background.
                AppState.ThreadHolder.TJThread = new Thread(AppState.RefreshTJData.Invoke);
                AppState.ThreadHolder.TJThread.IsBackground = true;
                AppState.ThreadHolder.TJThread.Start(tjdata);
            }
            catch
            {
            }
        }
    }
}
