/*
 * Drives the main window end to end through the reflection helpers of WindowTestBase. The
 * constructor clears saved settings, starts the vendor and platform servers, opens the window,
 * stops the live draw thread and registers one 定位胆 scheme betting on 01234; Dispose undoes this.
 * Most tests push their own draws through Feed, which calls the window's RefreshData directly. The
 * gain-chart and draw-display tests instead hand one draw to OpenDataFeed.SetOpenCode on a
 * separate thread. Every wait pumps the message loop through WaitFor, and the AppState collection
 * keeps these tests from running in parallel with others that share that static state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using IntelligentPlanning;
using PlatformServer;
using VendorServer;
using Xunit;

namespace Program.Tests
{
    // The statistics, back-test, gain chart, log, tab settings and draw display of the window as
    // Launcher builds it, against the stand-ins. The draw thread is stopped once the first draws
    // arrive, and the tests feed their own draws through the window's RefreshData.
    [Collection("AppState")]
    public class StatisticsJobTests : WindowTestBase, IDisposable
    {
        /// <summary>
        /// Key in both AppState.AccountData.SchemeDic and AppState.SchemeNameList, and the text the
        /// tests pick from the scheme combo boxes.
        /// </summary>
        private const string SchemeName = "统计方案";

        // First digits, oldest first; 定位胆 01234 hits 0-4. After the first draw (nothing older to
        // pick from): hit, hit, miss, miss, miss, hit, miss, miss.
        private const string Digits = "712678395";

        /// <summary>
        /// Each test instance gets its own server objects; Start swallows a port clash, so a server
        /// another test already runs may answer instead.
        /// </summary>
        private readonly VendorService vendor = new VendorService();

        private readonly PlatformService platform = new PlatformService();

        /// <summary>
        /// Settings are cleared and both servers started before the window opens, because Open
        /// waits up to 20 s for the first draws.
        /// </summary>
        public StatisticsJobTests()
        {
            FreshSettings();
            Start(() => vendor.Start(VendorService.DefaultPort));
            Start(() => platform.Start(PlatformService.DefaultBasePort));
            // Set before Open so the lottery combo holds both names; the draw-display test
            // switches to the second one.
            AppState.AccountData.Configuration.LotteryList = new List<string> { "腾讯分分彩", "币安一分赛车" };
            Open();
            ConfigurationStatus.Scheme scheme = new ConfigurationStatus.Scheme(false, SchemeName, "定码轮换", "", false, false, false, "定位胆", "定位胆", "");
            ((ConfigurationStatus.FNDMLH)scheme.FNInfo).DMList.Add("01234");
            AppState.AccountData.SchemeDic[SchemeName] = scheme;
            AppState.SchemeNameList.Add(SchemeName);
            // Refreshing after registering is what lets the LS and TJ scheme combo boxes offer
            // SchemeName.
            Call("RefreshSchemeViews");
        }

        /// <summary>
        /// AppState outlives the window, so the scheme must come out of both collections or the
        /// next constructor would add a second copy of the name.
        /// </summary>
        public void Dispose()
        {
            AppState.AccountData.SchemeDic.Remove(SchemeName);
            AppState.SchemeNameList.Remove(SchemeName);
            CloseWindow();
            vendor.Stop();
            platform.Stop();
        }

        private void Open()
        {
            OpenWindow();
            Assert.True(WaitFor(() => AppState.OpenDataList.Count > 0, 20000), "no draws from the feed");
            // With the feed stopped and its callback removed, only Feed and SetOpenCode reach the
            // window, so the draw history is what each test sets.
            AppState.ThreadHolder.OpenDataFeed.Stop();
            AppState.ThreadHolder.OpenDataFeed.RefreshData = null;
            // Draws already on their way to the window arrive now.
            WaitFor(() => false, 700);
        }

        /// <summary> Today's draws, one a minute from 00:01, the first digits given, oldest first. </summary>
        private void Feed(string digits)
        {
            // Builds one tab-separated line per draw: "yyyyMMdd-NNNN", the digit followed by four
            // zeros, then the draw time.
            List<string> lines = new List<string>();
            for (int i = 0; i < digits.Length; i++)
            {
                // Inserting at 0 leaves the newest draw first; for "712" the list is draw 0003 (2,
                // 00:03), 0002 (1), 0001 (7, 00:01).
                lines.Insert(0, string.Format("{0:yyyyMMdd}-{1:0000}\t{2},0,0,0,0\t{3:yyyy-MM-dd HH:mm:ss}", DateTime.Today, i + 1, digits[i], DateTime.Today.AddMinutes(i + 1)));
            }
            // The count passed is the number of lines built, so the window takes every fed draw.
            window.RefreshData(lines, AppState.Config.Lottery.Type, lines.Count);
        }

        private void Login()
        {
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_LoginPT"), "DD演示1");
            Get<TextBox>("Txt_ID").Text = AccountBook.DemoUser;
            Get<TextBox>("Txt_PW").Text = AccountBook.DemoPassword;
            Click(Get<CheckBox>("Ckb_Login"));
            // The checkbox turns enabled again only once the login attempt has finished, so both
            // conditions are needed to know the login is complete.
            Assert.True(WaitFor(() => AppState.CurrentPT.PTLoginStatus && Get<CheckBox>("Ckb_Login").Enabled, 20000));
        }

        private ConfigurationStatus.LSDataView RefreshLS(bool mark, int expect)
        {
            // Uses expect-count mode, where the number is the miss count that triggers marking.
            // The refresh button re-enables when the work is done. Exactly one grid row is
            // expected because one scheme is chosen.
            Get<CheckBox>("Ckb_LSBJ").Checked = mark;
            Get<RadioButton>("Rdb_LSBJExpect").Checked = true;
            Get<NumericUpDown>("Nm_LSBJExpect").Value = expect;
            Button refresh = Get<Button>("Btn_LSRefresh");
            Click(refresh);
            Assert.True(WaitFor(() => refresh.Enabled, 10000));
            Assert.Equal(1, Get<DataGridView>("Egv_LSDataList").RowCount);
            return Get<List<ConfigurationStatus.LSDataView>>("lsDataViews").Single();
        }

        [Fact]
        public void HistoryStatisticsCountRunsAndOmissionsAndMarkLongMisses()
        {
            Feed(Digits);
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_LSFN"), SchemeName);
            // For Digits the scheme goes hit, hit, miss ×3, hit, miss ×2. So: no current hits; the
            // last hit run was 1; there are 2 current misses; the last hit came on the 4th bet
            // after 3 misses; and the longest miss run today is 3.
            ConfigurationStatus.LSDataView view = RefreshLS(false, 3);
            // Next bet, current hits, last hit run, current misses, last hit after, longest miss today.
            Assert.Equal(new[] { "01234", "", "1", "2", "4", "3" }, new[] { view.Value, view.LZExpect, view.LastLZExpect, view.LGExpect, view.PerExpect, view.TodayExpect });
            // Marking is off here, so even a long miss run is not flagged.
            Assert.False(view.IsBJ);
            // A run is marked one miss before the given count.
            Assert.True(RefreshLS(true, 3).IsBJ);
            // With 4, marking would need 3 current misses and there are only 2.
            Assert.False(RefreshLS(true, 4).IsBJ);

            // Ticked, a new draw (a hit) refreshes the figures.
            CheckBox auto = Get<CheckBox>("Ckb_LSAutoRefresh");
            auto.Checked = true;
            Feed(Digits + "0");
            // Unticked right after the feed, so later refreshes come only from RefreshLS.
            auto.Checked = false;
            Assert.True(WaitFor(() => Get<Button>("Btn_LSRefresh").Enabled, 10000));
            view = Get<List<ConfigurationStatus.LSDataView>>("lsDataViews").Single();
            // The trailing 0 is a hit: one current hit, and the miss count is cleared.
            Assert.Equal(new[] { "1", "" }, new[] { view.LZExpect, view.LGExpect });

            // Only misses after the first hit: that hit took one bet.
            Feed("7199");
            // In 7199, 1 hits on its first bet and the two 9s follow it, so PerExpect is 1.
            Assert.Equal("1", RefreshLS(false, 3).PerExpect);
        }

        [Fact]
        public void BackTestFillsTheDayAndDrawGridsAndFindsTheBurst()
        {
            // Login is needed because prize option 0 reads the prize from the logged-in platform.
            Login();
            Feed(Digits);
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_TJFN"), SchemeName);
            ComboBox prize = Get<ComboBox>("Cbb_TJPrize");
            TextBox prizeText = Get<TextBox>("Txt_TJPrize");
            // The platform's prize, read-only, or one typed in.
            prize.SelectedIndex = 1;
            prize.SelectedIndex = 0;
            Assert.Equal(AppState.CurrentPT.GetPrize(AppState.Config.Lottery.Type, "定位胆定位胆"), prizeText.Text);
            Assert.True(prizeText.ReadOnly);
            // Option 1 makes the prize box editable, so the typed 19.5 is used.
            prize.SelectedIndex = 1;
            prizeText.Text = "19.5";
            Get<CheckBox>("Ckb_TJTimeRange").Checked = false;
            Get<CheckBox>("Ckb_TJReset").Checked = false;
            // Time filtering and reset are off and the range is today only, so the back test
            // covers exactly the eight bets after the first fed draw.
            Get<DateTimePicker>("Dtp_TJDataRange1").Value = Get<DateTimePicker>("Dtp_TJDataRange2").Value = DateTime.Today;
            Button refresh = Get<Button>("Btn_TJRefresh");
            Click(refresh);
            Assert.True(WaitFor(() => refresh.Enabled, 10000));

            // 5 bets of 2 yuan, times 1,2,3 after misses; a hit pays 19.5 a bet.
            ConfigurationStatus.TJDataView1 day = Get<List<ConfigurationStatus.TJDataView1>>("tjDayViews").Single();
            // Bet costs are 10, 10, 10, 20, 30, 10, 10, 20, totalling 120. Net gains sum to -61.5.
            // The running total peaks at 9.5+9.5 = 19 and bottoms out at -61.5 on the last draw.
            // The longest miss run is 3.
            Assert.Equal(new object[] { 8, 3, 5, 120.0, -61.5, 19.0, -61.5, 3, 1 }, new object[] { day.BetsCount, day.YesCount, day.NoCount, day.XZMoney, day.Gain, day.MaxYL, day.MaxKS, day.MaxLC, day.ZRCount });
            List<ConfigurationStatus.TJDataView2> draws = Get<List<ConfigurationStatus.TJDataView2>>("tjExpectViews");
            // A hit at times 1 nets 19.5 − 10 = 9.5; the misses lose 10, 20 and 30 as the multiple
            // climbs. After the third miss the multiple is back at 1.
            Assert.Equal(new[] { 9.5, 9.5, -10, -20, -30, 9.5, -10, -20 }, draws.Select(t => t.Gain1));
            // Gain3 is the running total, so the last row matches the day's gain.
            Assert.Equal(-61.5, draws.Last().Gain3);
            DataGridView grid = Get<DataGridView>("Egv_TJDataList2");
            // One grid row per bet, the first draw excluded.
            Assert.Equal(8, grid.RowCount);

            // The burst's three rounds are picked out in the bet columns.
            HelperUtils.SelectGridRow(Get<DataGridView>("Egv_TJDataList1"), 0);
            Get<NumericUpDown>("Nm_TJFindXS").Value = 1;
            Click(Get<CheckBox>("Ckb_TJFindXS"));
            // Rows 2–4 are the three straight misses at times 1, 2 and 3.
            Assert.Equal(new[] { 2, 3, 4 }, grid.SelectedCells.Cast<DataGridViewCell>().Select(t => t.RowIndex).Distinct().OrderBy(t => t));
            // The three rounds together select 21 cells.
            Assert.Equal(21, grid.SelectedCells.Count);
        }

        [Fact]
        public void GainChartShowsTheRunningBetsAndFollowsNewDraws()
        {
            Login();
            // Starts from an empty bets record, so the chart holds only this test's bet.
            Call("ClearBetsRecord", false);
            // The bets follow the live draws.
            Call("StartOpenData");
            AppState.AccountData.SchemeDic[SchemeName].Selected = true;
            Get<CheckBox>("Ckb_MNBets").Checked = true;
            Click(Get<Button>("Btn_Bets"));
            // Returns the AutoBets object the Bets click started; the finally block uses it to
            // stop betting.
            ConfigurationStatus.AutoBets bets = (ConfigurationStatus.AutoBets)Call("GetOrCreateAutoBets", "");
            try
            {
                Assert.True(WaitFor(() => bets.PlanList.Count > 0, 20000), "no bet placed");
                Click(Get<CheckBox>("Ckb_QSGain"));
                FrmQSGain chart = Assert.IsType<FrmQSGain>(AppState.QSGainForm);
                // No draw has settled the bet yet, so the chart data is empty.
                Assert.Empty(AppState.QSGainDic);

                // The draw of the bet comes in.
                string expect = bets.PlanList[0].CurrentExpect;
                // SetOpenCode runs off the test thread, so the test thread stays free to pump
                // messages in WaitFor while the window handles the draw.
                Thread feed = new Thread(() => AppState.ThreadHolder.OpenDataFeed.SetOpenCode(expect + "\t1,2,3,4,5"));
                feed.Start();
                Assert.True(WaitFor(() => AppState.QSGainDic.ContainsKey(expect), 10000));
                ConfigurationStatus.QSGain gain = AppState.QSGainDic[expect];
                Assert.Equal(1, gain.FNCount);
                Assert.True(gain.Money > 0 && gain.Gain != 0);
                // This is the first settled draw, so the running total equals its own gain.
                Assert.Equal(gain.Gain, gain.TotalGain);
                // The chart grid is a private field of FrmQSGain, read by reflection; it holds one
                // row per settled draw.
                Assert.Equal(AppState.QSGainDic.Count, ((DataGridView)typeof(FrmQSGain).GetField("Egv_QSGainList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(chart)).RowCount);
                // The series chosen is the one drawn.
                ComboBox series = (ComboBox)chart.Controls.Find("Cbb_Series", true)[0];
                series.SelectedIndex = series.Items.IndexOf(chart.cTotalGainString);
                ChartControl control = (ChartControl)typeof(FrmQSGain).GetField("chartControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(chart);
                // Choosing the total-gain series in the combo leaves exactly one visible series,
                // with that name.
                Assert.Equal(chart.cTotalGainString, control.Series.Cast<Series>().Single(t => t.Visible).Name);

                // Once the records are cleared, the chart's draw range lists nothing.
                AppState.AutoBetsMain(false);
                Call("ClearBetsRecord", false);
                Click(Get<CheckBox>("Ckb_QSGain"));
                Assert.Empty(((ComboBox)chart.Controls.Find("Cbb_FilteExpect1", true)[0]).Items);
                chart.Close();
            }
            finally
            {
                // Runs even after a failed assertion, so the next test does not inherit live
                // simulated betting or records.
                if (bets.PlanRun)
                {
                    AppState.AutoBetsMain(false);
                }
                Call("ClearBetsRecord", false);
                Get<CheckBox>("Ckb_MNBets").Checked = false;
            }
        }

        [Fact]
        public void ExecutionLogListsMessagesAndErrorsAsTheyHappen()
        {
            DataGridView log = Get<DataGridView>("egv_ExecutionHistory");
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_LoginPT"), "DD演示1");
            Get<TextBox>("Txt_ID").Text = AccountBook.DemoUser;
            Get<TextBox>("Txt_PW").Text = "wrong";
            CheckBox login = Get<CheckBox>("Ckb_Login");
            Click(login);
            // The hint label leaving "登录中..." tells a finished failed login apart from the moment
            // before the attempt starts.
            Assert.True(WaitFor(() => login.Enabled && Get<Label>("Lbl_LoginHint").Text != "登录中...", 20000));
            Assert.Equal(AppStatus.ExecutionHistoryList.Count, log.RowCount);
            // Row 0 holds the newest entry.
            Assert.StartsWith("登录失败", log.Rows[0].Cells[1].Value.ToString());

            // An error on a worker thread is listed without waiting for the next draw.
            Thread worker = new Thread(() => ErrorLogger.LogException(new InvalidOperationException("统计出错"), ""));
            worker.Start();
            // Join ensures the error is recorded before the wait for the grid begins.
            worker.Join();
            Assert.True(WaitFor(() => log.RowCount == AppStatus.ExecutionHistoryList.Count, 5000));
            Assert.Equal(new[] { "错误", "统计出错" }, new[] { log.Rows[0].Cells[0].Value, log.Rows[0].Cells[1].Value });
        }

        [Fact]
        public void HiddenTabStaysHiddenAfterRestartAndReturnsInPlace()
        {
            TabControl tabs = Get<TabControl>("Tab_Main");
            // The ShowTaps row index equals the settings grid row index, so unticking that cell
            // hides the 走势图 tab.
            int row = Get<List<ConfigurationStatus.ShowTap>>("ShowTaps").FindIndex(t => t.Name == "走势图");
            Get<DataGridView>("Egv_ShowTapList").Rows[row].Cells[0].Value = false;
            try
            {
                // Tab titles are renumbered by position, so the tab after the hidden one becomes
                // number 9.
                Assert.Equal("9-二星缩水", tabs.TabPages[8].Text);
                CloseWindow();
                // Open does not call FreshSettings, so the saved tab choice survives the restart.
                Open();
                tabs = Get<TabControl>("Tab_Main");
                // One of the 14 tabs is missing, and it is the hidden one.
                Assert.Equal(13, tabs.TabPages.Count);
                Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), t => t.Tag.ToString() == "走势图");
            }
            finally
            {
                // Re-ticking in finally restores the setting even if the restart checks fail.
                Get<DataGridView>("Egv_ShowTapList").Rows[row].Cells[0].Value = true;
            }
            // The tab returns to its old position, not to the end.
            Assert.Equal("9-走势图", tabs.TabPages[8].Text);
            Assert.Equal(14, tabs.TabPages.Count);
        }

        [Fact]
        public void DrawDisplayShowsCurrentAndNextDrawCountdownStripsNoticeAndHint()
        {
            // Set before Login; the test later expects this notice text in Sct_Notice.
            AppState.AccountData.Configuration.ScrollText = "公告";
            Login();
            Get<CheckBox>("Ckb_OpenHint").Checked = true;
            // Open disconnected the feed, so the window is hooked up again to receive SetOpenCode
            // draws.
            AppState.ThreadHolder.OpenDataFeed.RefreshData = window.RefreshData;
            // The newest stored draw is the base, so the pushed draw is the very next one and
            // lands at index 0.
            string next = HelperUtils.GetNextExpect(AppState.OpenDataList[0].Expect, "TXFFC");
            Thread feed = new Thread(() => AppState.ThreadHolder.OpenDataFeed.SetOpenCode(next + "\t1,2,3,4,5"));
            feed.Start();
            Assert.True(WaitFor(() => AppState.OpenDataList[0].Expect == next, 10000));
            Assert.Equal("腾讯分分彩 第 " + next + " 期开奖号码", Get<Label>("Lbl_CurrentExpect").Text);
            Assert.Equal("12345", string.Concat(Enumerable.Range(1, 5).Select(i => Get<Label>("Lbl_CurrentCode" + i).Text)));
            Assert.Equal("第 " + HelperUtils.GetNextExpect(next, "TXFFC") + " 期", Get<Label>("Lbl_NextExpect").Text);
            // The countdown to the draw after next reads under two minutes, in HH:mm:ss.
            Assert.Matches(@"^00:0[01]:\d\d$", Get<Label>("Lbl_NextTime").Text);
            Assert.Contains("第 " + next + " 期开奖：1,2,3,4,5", Get<ToolStripStatusLabel>("HintValueLabel").Text);
            Assert.Equal("公告", Get<Control>("Sct_Notice").Text);
            // Cleared here because the configuration is shared across tests.
            AppState.AccountData.Configuration.ScrollText = "";

            // A PK10 draw shows on the ten-number strip.
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_Lottery"), "币安一分赛车");
            Thread pk10 = new Thread(() => AppState.ThreadHolder.OpenDataFeed.SetOpenCode(next + "\t03,09,06,08,07,02,10,05,04,01"));
            pk10.Start();
            // After the lottery switch, the list holds only the draw just pushed.
            Assert.True(WaitFor(() => AppState.OpenDataList.Count == 1, 10000));
            Assert.True(Get<Panel>("Pnl_CurrentCode2").Visible);
            // The ten-number strip replaces the five-number panel.
            Assert.False(Get<Control>("CurrentCodePanel").Visible);
            Assert.Equal("币安一分赛车 第 " + next + " 期开奖号码", Get<Label>("Lbl_CurrentExpect").Text);
            // Switching back leaves the shared lottery choice as the other tests expect.
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_Lottery"), "腾讯分分彩");
        }
    }
}
