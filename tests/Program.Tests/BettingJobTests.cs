using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IntelligentPlanning;
using PlatformServer;
using VendorServer;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

namespace Program.Tests
{
    // Auto-betting through the window as the program joins it: the vendor stand-in for the lines,
    // the platform stand-in (on free ports) taking the bets, a 定位胆 scheme of five numbers on
    // 万位 (冠军 of PK10) with the multipliers 1,2,4, and the draws pushed through the draw fetcher.
    [Collection("AppState")]
    public class BettingJobTests : WindowTestBase, IClassFixture<PlatformServerFixture>, IDisposable
    {
        private const string SchemeName = "万位五码";

        private readonly VendorService vendor = new VendorService();

        private readonly PlatformService platform;

        public BettingJobTests(PlatformServerFixture fixture)
        {
            FreshSettings();
            platform = fixture.Service;
            try
            {
                vendor.Start(VendorService.DefaultPort);
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is SocketException)
            {
            }
            foreach (string[] scheme in new[] { new[] { "SSC", "万位", "1 2 3 4 5" }, new[] { "GPPK10", "冠军", "01 02 03 04 05" } })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SchemeFile(scheme[0])));
                File.WriteAllText(SchemeFile(scheme[0]), "<Scheme CHType=\"定码轮换\" Selected=\"false\"><FN><PlayType>定位胆</PlayType><PlayName>" + scheme[1] + "</PlayName>"
                    + "<DMList><Item>" + scheme[2] + "</Item></DMList><list_0><Item>1</Item><Item>2</Item><Item>4</Item></list_0></FN></Scheme>");
            }
            DeleteRecords();
        }

        public void Dispose()
        {
            Close();
            vendor.Stop();
            File.Delete(SchemeFile("SSC"));
            File.Delete(SchemeFile("GPPK10"));
            DeleteRecords();
        }

        private static string SchemeFile(string group)
        {
            return HelperUtils.GetAppDirectory() + "\\Scheme\\" + group + "\\" + SchemeName + "-定码轮换.txt";
        }

        private static void DeleteRecords()
        {
            string path = HelperUtils.GetAppDirectory() + "\\BetsPlanList";
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        private void Open(string lottery = "腾讯分分彩")
        {
            AppState.AccountData.Configuration.LotteryList = new List<string> { lottery };
            OpenWindow();
            Assert.True(WaitFor(() => AppState.OpenDataList.Count > 0, 20000), "no draws from the feed");
            // From here the test pushes the draws; nobody is logged in yet.
            AppState.ThreadHolder.OpenDataFeed.Stop();
            AppState.CurrentPT.PTLoginStatus = false;
            Reset();
        }

        // The options the tests set that the window keeps in the registry or in AppState.
        private void Reset()
        {
            Get<CheckBox>("Ckb_MNBets").Checked = false;
            Get<TextBox>("Txt_YLStopBets").Text = Get<TextBox>("Txt_KSStopBets").Text = "";
            Get<CheckBox>("Ckb_ZTYLHT").Checked = false;
            Get<RadioButton>("Rdb_CGBets").Checked = true;
        }

        private void Close()
        {
            if (window == null)
            {
                return;
            }
            Reset();
            CloseWindow();
            window = null;
        }

        private AutoBets Bets
        {
            get { return (AutoBets)typeof(AutoBetsWindow).GetMethod("GetOrCreateAutoBets", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { "" }); }
        }

        /// <summary> Runs act and answers the dialog it opens with answer; returns the message box text or the dialog's title. </summary>
        private static string Answer(Action act, Func<Form, DialogResult> answer = null)
        {
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(t => t.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    FieldInfo field = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    text = field == null ? dialog.Text : (string)field.GetValue(dialog);
                    dialog.DialogResult = answer == null ? DialogResult.OK : answer(dialog);
                }
            };
            timer.Start();
            act();
            timer.Stop();
            timer.Dispose();
            return text;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private void Login(string name, PlatformFamily family, string user = AccountBook.DemoUser)
        {
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_LoginPT"), name);
            Assert.Equal(name, AppState.CurrentPT.PTName);
            AppState.CurrentPT.LineList = new List<string> { platform.GetLine(family) };
            AppState.CurrentPT.LoginUrl = platform.GetLine(family);
            Get<TextBox>("Txt_ID").Text = user;
            Get<TextBox>("Txt_PW").Text = AccountBook.DemoPassword;
            CheckBox login = Get<CheckBox>("Ckb_Login");
            Click(login);
            Assert.True(WaitFor(() => login.Enabled && AppState.CurrentPT.PTLoginStatus), "login: " + Get<Label>("Lbl_LoginHint").Text);
        }

        private void Tick()
        {
            DataGridView grid = Get<DataGridView>("Egv_SchemeList");
            grid.Rows[AppState.SchemeNameList.IndexOf(SchemeName)].Cells[0].Value = true;
            Assert.True(AppState.AccountData.SchemeDic[SchemeName].Selected);
        }

        private static string Next(string expect)
        {
            return HelperUtils.GetNextExpect(expect, AppState.Config.Lottery.ID);
        }

        /// <summary>
        /// Pushes the next draw with the given 万位 and waits till the window has it. The other
        /// places are the draw number's last digits: a 腾讯分分彩 draw equal to the one before is void.
        /// </summary>
        private string Draw(char first)
        {
            string next = Next(AppState.OpenDataList[0].Expect);
            string code = first + "," + string.Join(",", next.Substring(next.Length - 4).ToCharArray());
            Thread feed = new Thread(() => AppState.ThreadHolder.OpenDataFeed.SetOpenCode(next + "\t" + code));
            feed.Start();
            Assert.True(WaitFor(() => AppState.OpenDataList[0].Expect == next));
            return next;
        }

        private SCPlan WaitPlan(string expect)
        {
            // The pass ends when the bet thread has cleared StartBets.
            Assert.True(WaitFor(() => Bets.PlanList.Any(t => t.CurrentExpect == expect) && Bets.PlanRun && !Bets.StartBets), "no plan for " + expect + ": " + Bets.ErrorState);
            return Bets.PlanList.Last();
        }

        private string Start()
        {
            string first = Next(AppState.OpenDataList[0].Expect);
            Assert.Null(Answer(() => Click(Get<Button>("Btn_Bets"))));
            return first;
        }

        private void Stop()
        {
            Assert.Equal("注意：关闭自动投注隔期再次开启时软件将重置之前的方案！", Answer(() => Click(Get<Button>("Btn_Bets"))));
            Assert.False(Bets.PlanRun);
        }

        [Fact]
        public void BetsEachDrawSettlesItAndSavesTheRecords()
        {
            Open();
            Button start = Get<Button>("Btn_Bets");
            Assert.Equal("请先登录平台！", Answer(() => Click(start)));
            Login("DD演示1", PlatformFamily.DD);
            Assert.Equal("请先勾选要投注的方案！", Answer(() => Click(start)));
            List<OpenData> draws = AppState.OpenDataList;
            AppState.OpenDataList = new List<OpenData>();
            Assert.Equal("还没有开奖数据，请稍后再开启投注！", Answer(() => Click(start)));
            AppState.OpenDataList = draws;
            Assert.False(Bets.PlanRun);
            Assert.True(Get<CheckBox>("Ckb_MNBets").Enabled);

            Tick();
            string first = Start();
            SCPlan plan = WaitPlan(first);
            BetRecord bet = platform.GetBook(PlatformFamily.DD).Bets.Last();
            Assert.Equal(first, bet.Expect);
            Assert.Equal(5m, bet.Stake);
            Assert.Equal("投注成功", Get<Label>("Lbl_BetsValue").Text);

            // A win on 万位, then the next draw is bet at the first multiplier again; a loss moves on.
            Draw('3');
            Assert.Equal(4.75, plan.Gain, 3);
            SCPlan second = WaitPlan(Next(first));
            Draw('9');
            Assert.Equal(-5.0, second.Gain, 3);
            // The records of a running bet are written at each draw, not only on stop.
            Assert.Equal(2, File.ReadAllLines(window.BetsPlanListPath + "自动投注.txt").Count(t => t.Trim('\uFEFF') != ""));
            WaitPlan(Next(second.CurrentExpect));
            Assert.Equal(10m, platform.GetBook(PlatformFamily.DD).Bets.Last().Stake);
            Assert.Equal("-0.25", Get<Label>("Lbl_BetsGainPlanValue").Text);
            Assert.Equal(3, Get<DataGridView>("Egv_PlanList").RowCount);

            Stop();
            Assert.Equal("未开始", Get<Label>("Lbl_BetsValue").Text);
            Assert.Equal(3, File.ReadAllLines(window.BetsPlanListPath + "自动投注.txt").Count(t => t.Trim('\uFEFF') != ""));
        }

        [Fact]
        public void LossResetsTheMultipliersAndTheLossStopEndsTheRun()
        {
            Open();
            Login("DD演示1", PlatformFamily.DD);
            Tick();
            Get<CheckBox>("Ckb_ZTYLHT").Checked = true;
            Get<TextBox>("Txt_ZTYLHT").Text = "-4";
            Get<TextBox>("Txt_KSStopBets").Text = "12";
            string expect = Start();
            // Each loss of 5 passes the next reset mark (-4, then -9): the next bet starts over at x1.
            for (int i = 1; i <= 2; i++)
            {
                WaitPlan(expect);
                expect = Next(Draw('9'));
                WaitPlan(expect);
                Assert.Equal(5m, platform.GetBook(PlatformFamily.DD).Bets.Last().Stake);
                Assert.Equal(i.ToString(), Get<Label>("Lbl_ZTYLHTValue").Text);
            }
            // The loss of 15 reaches the loss stop: nothing more is bet and the window shows it stopped.
            Draw('9');
            Assert.True(WaitFor(() => !Bets.PlanRun), "still running");
            Assert.Equal(3, Bets.PlanList.Count);
            Assert.Equal("开启\r\n自动投注", Get<Button>("Btn_Bets").Text);
        }

        [Fact]
        public void NothingIsBetBeforeTheBeginTime()
        {
            Open();
            Login("DD演示1", PlatformFamily.DD);
            Tick();
            Get<CheckBox>("Ckb_BetsBeginTime").Checked = true;
            Get<DateTimePicker>("Dtp_BetsBeginTime").Value = DateTime.Today.AddHours(23).AddMinutes(59);
            Get<CheckBox>("Ckb_DFNYLHT").Checked = true;
            Get<TextBox>("Txt_DFNYLHT").Text = "100";
            string first = Start();
            Assert.True(WaitFor(() => Bets.PlanRun), "not started");
            WaitFor(() => false, 2500);
            Assert.Empty(Bets.PlanList);
            Assert.Equal("等待投注", Get<Label>("Lbl_BetsValue").Text);
            // A draw with no plan yet is settled without an error, the scheme reset being on.
            int errors = AppStatus.ExecutionHistoryList.Count(t => t.Type == "错误");
            Draw('1');
            Assert.Equal(errors, AppStatus.ExecutionHistoryList.Count(t => t.Type == "错误"));
            Get<DateTimePicker>("Dtp_BetsBeginTime").Value = DateTime.Today;
            WaitPlan(Next(first));
        }

        [Fact]
        public void DrawdownResetCountsFromTheGainOfTheLastGainReset()
        {
            Open();
            Login("DD演示1", PlatformFamily.DD);
            Tick();
            Get<CheckBox>("Ckb_ZTYLHT").Checked = Get<CheckBox>("Ckb_ZTCJHT").Checked = true;
            Get<TextBox>("Txt_ZTYLHT").Text = "4";
            Get<TextBox>("ZhfnchNumTextBox").Text = "6";
            string expect = Start();
            WaitPlan(expect);
            // A win of 4.75 passes the gain mark; the loss of 5 after it stays under the drawdown of 6.
            expect = Next(Draw('3'));
            WaitPlan(expect);
            Assert.Equal("1", Get<Label>("Lbl_ZTYLHTValue").Text);
            Draw('9');
            WaitPlan(Next(expect));
            Assert.Equal("0", Get<Label>("Lbl_ZTCJHTValue").Text);
        }

        [Fact]
        public void CombinedBetsLeaveOutASchemeWhosePlanWaitsOnAnEarlierDraw()
        {
            Open();
            Login("DD演示1", PlatformFamily.DD);
            Tick();
            Get<CheckBox>("Ckb_CombinaBets").Checked = true;
            string first = Start();
            WaitPlan(first);
            int bets = platform.GetBook(PlatformFamily.DD).Bets.Count;
            // The pass of the next draw runs before the first plan's draw has come.
            HelperUtils.NextExpect = Next(first);
            Bets.StartBets = true;
            WaitFor(() => false, 2500);
            HelperUtils.NextExpect = "";
            Assert.Equal(bets, platform.GetBook(PlatformFamily.DD).Bets.Count);
            Assert.Single(Bets.PlanList);
        }

        [Fact]
        public void ALostSessionIsLoggedInAgainAndTheBetPlaced()
        {
            Open();
            Login("DD演示1", PlatformFamily.DD);
            Tick();
            string first = Start();
            WaitPlan(first);
            // The platform drops the session: the next bet is refused, then placed after a new login.
            platform.GetBook(PlatformFamily.DD).CloseSession(HttpHelper.BetsTokenValue.Substring("Bearer ".Length));
            Draw('1');
            WaitPlan(Next(first));
            Assert.Equal(Next(first), platform.GetBook(PlatformFamily.DD).Bets.Last().Expect);
            Assert.False(AppState.CurrentPT.NeedsRelogin);
        }

        [Fact]
        public void RecordsShowTheNumbersSortHideAndClearAndComeBackOnTheNextStart()
        {
            Open();
            Login("DD演示1", PlatformFamily.DD);
            Tick();
            string first = Start();
            WaitPlan(first);
            Draw('1');
            WaitPlan(Next(first));
            Stop();
            DataGridView grid = Get<DataGridView>("Egv_PlanList");
            Assert.Equal(2, grid.RowCount);

            // The button of the numbers column opens the plan's numbers.
            string numbers = null;
            object column = grid.Columns[13];
            Answer(() => column.GetType().GetMethod("RaiseButtonClick").Invoke(column, new object[] { null, new DataGridViewCellMouseEventArgs(13, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) }),
                f => { numbers = f.GetType().Name + ":" + Field<TextBox>(f, "Txt_Value").Text; return DialogResult.Cancel; });
            Assert.Equal("FrmViewValue:1 2 3 4 5", numbers);
            // Newest first, and the time columns hidden.
            Get<CheckBox>("Ckb_BetsSort").Checked = true;
            Assert.Equal(Next(first), Bets.PlanViewList[0].CurrentExpect);
            Get<CheckBox>("Ckb_PlanShowHide").Checked = true;
            Assert.False(grid.Columns[0].Visible);
            Get<CheckBox>("Ckb_BetsSort").Checked = Get<CheckBox>("Ckb_PlanShowHide").Checked = false;

            // The next start reads them back, settled and waiting.
            List<string> saved = Bets.PlanList.Select(t => t.CurrentExpect + t.State + t.Gain).ToList();
            Close();
            Open();
            Login("DD演示1", PlatformFamily.DD);
            Assert.Equal(saved, Bets.PlanList.Select(t => t.CurrentExpect + t.State + t.Gain));

            Assert.Equal("是否清空【自动投注】的投注记录？", Answer(() => Click(Get<CheckBox>("Ckb_ClearBetsList"))));
            Assert.Empty(Bets.PlanList);
            Assert.Equal(0, grid.RowCount);
            Assert.False(File.Exists(window.BetsPlanListPath + "自动投注.txt"));
        }

        [Fact]
        public void SharedPlansAreUploadedAndAFollowerBetsThem()
        {
            // Sharing is offered when the configuration names the account a sharer; the share
            // service is the one of the shipped settings. The sharer joins the ranking.
            AppState.AccountData.Configuration.IsSendUserID = AppState.AccountData.Configuration.IsJoinFNPH = AppState.AccountData.Configuration.IsFNPH = true;
            FollowPlanHelper.ServiceBaseUrl = AppState.GetShareUrl();
            Open();
            // A new sharer each run: the service keeps the plans of a draw for some minutes.
            string sharer = "sharer" + DateTime.Now.Ticks;
            Login("DD演示1", PlatformFamily.DD, sharer);
            Tick();
            RadioButton share = Get<RadioButton>("Rdb_ShareBets");
            Assert.Equal("共享投注", share.Text);
            share.Checked = true;
            string code = null;
            Assert.Equal("共享投注管理", Answer(() => Click(Get<CheckBox>("Ckb_ShareBetsManage")), f => { code = Field<TextBox>(f, "Txt_ShareCode").Text; return DialogResult.Cancel; }));
            Assert.Equal(ShareBets.GetEncodeShareCode(sharer), code);
            HelperUtils.WriteRegValue(window.ConfigFilePath, "JoinFNPH", "True");
            string first = Start();
            SCPlan shared = WaitPlan(first);
            Assert.True(WaitFor(() => Get<Label>("Lbl_ShareBetsHint").Text == "已共享【1】个计划"), Get<Label>("Lbl_ShareBetsHint").Text);
            Stop();
            // The plans of its next two draws, shared ahead as its window would share them.
            string second = Next(first), third = Next(second), error = "";
            foreach (string expect in new[] { second, third })
            {
                SCPlan plan = new SCPlan { SharePlanListData = shared.SharePlanListData };
                plan.BeginExpect = plan.EndExpect = expect;
                Assert.True(FollowPlanHelper.UploadSharePlanList(new AutoBets { LotteryID = Bets.LotteryID, Expect = expect }, new List<SCPlan> { plan }, ref error), error);
            }

            // Another account follows by the share code and bets the shared plan of the same draw.
            AppState.AccountData.Configuration.IsSendUserID = false;
            Login("DD演示1", PlatformFamily.DD, "follower");
            Assert.Equal("跟单投注", share.Text);
            Assert.Equal("跟单设置", Answer(() => Click(Get<CheckBox>("Ckb_ShareBetsManage")), f =>
            {
                Field<TextBox>(f, "Txt_ShareCode").Text = code;
                Field<Button>(f, "Btn_OK").PerformClick();
                return f.DialogResult;
            }));
            Start();
            WaitPlan(first);
            BetRecord bet = platform.GetBook(PlatformFamily.DD).Bets.Last();
            Assert.Equal("follower", bet.User);
            Assert.Equal(first, bet.Expect);
            Assert.Equal("已跟单【1】个计划", Get<Label>("Lbl_ShareBetsHint").Text);
            // It follows the next draw too.
            Draw('1');
            WaitPlan(second);
            Assert.Equal(second, platform.GetBook(PlatformFamily.DD).Bets.Last().Expect);
            Assert.Equal("已跟单【2】个计划", Get<Label>("Lbl_ShareBetsHint").Text);
            Stop();

            // Then it follows the sharer by the ranking: user|software|platform|lottery|server.
            Draw('1');
            Answer(() => Click(Get<CheckBox>("Ckb_ShareBetsManage")), f =>
            {
                Field<RadioButton>(f, "Rdb_FNPH").Checked = true;
                Field<TextBox>(f, "Txt_FNPHKey").Text = string.Join("|", sharer, "", AppState.CurrentPT.PTID, Bets.LotteryID, "");
                Field<Button>(f, "Btn_OK").PerformClick();
                return f.DialogResult;
            });
            Start();
            WaitPlan(third);
            bet = platform.GetBook(PlatformFamily.DD).Bets.Last();
            Assert.Equal("follower" + third, bet.User + bet.Expect);
            Stop();
        }

        // The bet of each platform family on a shipped lottery, with the shipped LotteryPlatformMapping:
        // 腾讯分分彩, the V6 family its own 波场一分彩, each settled at the same gain on a hit; and
        // 币安一分赛车 on the families that check PK10 plays.
        [Theory]
        [InlineData("DD演示1", PlatformFamily.DD, "腾讯分分彩")]
        [InlineData("QY演示1", PlatformFamily.QIYI, "腾讯分分彩")]
        [InlineData("GD演示1", PlatformFamily.GD, "腾讯分分彩")]
        [InlineData("FD演示1", PlatformFamily.Fd, "腾讯分分彩")]
        [InlineData("TM3演示1", PlatformFamily.TMYL3, "腾讯分分彩")]
        [InlineData("V6演示1", PlatformFamily.V6, "波场一分彩")]
        [InlineData("V6演示2", PlatformFamily.V6, "波场一分彩")]
        [InlineData("TM演示1", PlatformFamily.TMYL, "腾讯分分彩")]
        [InlineData("SD演示1", PlatformFamily.SUND, "腾讯分分彩")]
        [InlineData("AB演示1", PlatformFamily.AccountBalance, "腾讯分分彩")]
        [InlineData("AB演示2", PlatformFamily.AccountBalance, "腾讯分分彩")]
        [InlineData("AB演示4", PlatformFamily.AccountBalance, "腾讯分分彩")]
        [InlineData("AK演示1", PlatformFamily.AppKey, "腾讯分分彩")]
        [InlineData("FD演示1", PlatformFamily.Fd, "币安一分赛车")]
        [InlineData("V6演示1", PlatformFamily.V6, "币安一分赛车")]
        [InlineData("SD演示1", PlatformFamily.SUND, "币安一分赛车")]
        [InlineData("AB演示1", PlatformFamily.AccountBalance, "币安一分赛车")]
        public void EachPlatformFamilyTakesTheBet(string name, PlatformFamily family, string lottery)
        {
            // The mapping as the program reads it from the shipped AppConfig.txt.
            AppState.AccountData.Configuration.LotteryPlatformMapping = ((SCAccountData)typeof(AppState).GetMethod("LoadAccountData", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null)).Configuration.LotteryPlatformMapping;
            Open(lottery);
            // A new account opens with the demo balance; the window reads it again after the bet.
            Login(name, family, "family" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Tick();
            int count = platform.GetBook(family).Bets.Count;
            string first = Start();
            SCPlan plan = WaitPlan(first);
            Assert.Equal(count + 1, platform.GetBook(family).Bets.Count);
            BetRecord bet = platform.GetBook(family).Bets.Last();
            Assert.Equal(family == PlatformFamily.V6 ? "current" : first, bet.Expect);
            Assert.Contains("5", bet.Numbers);
            string balance = HelperUtils.FormatMoney((double)(AccountBook.DemoBalance - bet.Stake), true);
            Assert.True(WaitFor(() => Get<Label>("Lbl_BankBalanceValue").Text == balance), Get<Label>("Lbl_BankBalanceValue").Text);
            if (lottery != "币安一分赛车")
            {
                // A hit of five 1-yuan notes pays the 定位胆 prize of the 1950 group, as on every family.
                Draw('3');
                Assert.Equal(4.75, plan.Gain, 3);
            }
        }

        [Fact]
        public void SimulatedBetsAndTheVerificationPlaceNothingOnThePlatform()
        {
            Open();
            Login("DD演示1", PlatformFamily.DD);
            Tick();
            int count = platform.GetBook(PlatformFamily.DD).Bets.Count;
            Get<CheckBox>("Ckb_MNBets").Checked = true;
            string first = Start();
            SCPlan plan = WaitPlan(first);
            Assert.True(plan.IsMNBets);
            Draw('2');
            Assert.Equal("4.75", Get<Label>("Lbl_MNBetsGainPlanValue").Text);
            Assert.Equal("0", Get<Label>("Lbl_BetsGainPlanValue").Text);
            WaitPlan(Next(first));
            Stop();
            Get<CheckBox>("Ckb_MNBets").Checked = false;

            // The verification replays the draws from the chosen one to the newest and stops by itself.
            Get<CheckBox>("SimulatedVerifyCheckBox").Checked = true;
            Get<ComboBox>("Cbb_MNYZExpect1").Text = AppState.OpenDataList[5].Expect;
            Get<ComboBox>("Cbb_MNYZExpect2").Text = "最新一期";
            Assert.Equal("6期", Get<Label>("Lbl_MNYZCountValue").Text);
            Click(Get<Button>("Btn_Bets"));
            Assert.True(WaitFor(() => Bets.PlanList.Count == 6 && !Bets.PlanRun), "verification: " + Bets.PlanList.Count + " " + Bets.ErrorState);
            Assert.Equal(AppState.OpenDataList.Take(6).Select(t => t.Expect).Reverse(), Bets.PlanList.Select(t => t.CurrentExpect));
            Assert.All(Bets.PlanList, t => Assert.NotEqual("等待开奖", t.State));
            Assert.Equal(count, platform.GetBook(PlatformFamily.DD).Bets.Count);
            // Then the window follows the draws again.
            string next = Draw('1');
            Assert.Equal(Next(next), window.NextExpect);
        }
    
        // The stop rules the run checks after each pass, on a run whose last plan carries a gain
        // of 30 on bets of 100.
        [Fact]
        public void StopRulesEndTheRunOnTheirMarks()
        {
            AutoBets bets = new AutoBets("自动投注");
            SCPlan plan = new SCPlan { FNName = SchemeName, BeginExpect = "20240101-001", EndExpect = "20240101-001" };
            plan.FNGainDic[SchemeName] = 30.0;
            plan.FNMoneyDic[SchemeName] = 100.0;
            bets.PlanList.Add(plan);
            Assert.False(bets.IsOutLoop);
            bets.YLStopMoney = "31";
            Assert.False(bets.IsOutLoop);
            bets.YLStopMoney = "30";
            Assert.True(bets.IsOutLoop);
            bets.YLStopMoney = "";
            // 刷量停投: the bet volume reaches one of the marks.
            bets.SLTTMoneyList = new List<double> { 150.0 };
            Assert.False(bets.IsOutLoop);
            bets.SLTTMoneyList = new List<double> { 150.0, 100.0 };
            Assert.True(bets.IsOutLoop);
            bets.SLTTMoneyList.Clear();
            // Each day after the set time, the given number of draws.
            bets.MTTZExpectCount = 2;
            bets.MTTZTimeString = "00:00";
            bets.AddMTTZExpect(plan);
            bets.AddMTTZExpect(plan);
            Assert.False(bets.IsOutLoop);
            bets.AddMTTZExpect(new SCPlan { BeginExpect = "20240101-002", EndExpect = "20240101-002" });
            Assert.True(bets.IsOutLoop);
            bets.MTTZExpectCount = 0;
            // A passed end time stops at once, or only stops adding schemes (本轮结束后停止).
            bets.EndTime = "00:00";
            bets.EndType = StopBetsType.AddFN;
            Assert.False(bets.IsOutLoop);
            bets.EndType = StopBetsType.StopBets;
            Assert.True(bets.IsOutLoop);
        }
    }
}
