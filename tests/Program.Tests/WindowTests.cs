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

namespace Program.Tests
{
    // The window, as Launcher builds it, against the vendor stand-in (platform lines, draws) and the
    // platform stand-in (login), both on the ports the shipped settings and line list name.
    [Collection("AppState")]
    public class WindowTests : WindowTestBase, IDisposable
    {
        private readonly VendorService vendor = new VendorService();

        private readonly PlatformService platform = new PlatformService();

        // Nothing listens there, so it never answers.
        private const string DeadLine = "http://127.0.0.1:1";

        public WindowTests()
        {
            FreshSettings();
            Start(() => vendor.Start(VendorService.DefaultPort));
            Start(() => platform.Start(PlatformService.DefaultBasePort));
            AppState.AccountData.Configuration.LotteryList = new List<string> { "腾讯分分彩", "重庆时时彩" };
            OpenWindow();
            Assert.True(WaitFor(() => AppState.OpenDataList.Count > 0, 20000), "no draws from the feed");
        }

        public void Dispose()
        {
            CloseWindow();
            vendor.Stop();
            platform.Stop();
        }

        [Fact]
        public void LoadsTabsPlatformsAndLotteries()
        {
            TabControl tabs = Get<TabControl>("Tab_Main");
            Assert.Equal(14, tabs.TabPages.Count);
            Assert.Equal("1-自动投注", tabs.TabPages[0].Text);
            ComboBox platforms = Get<ComboBox>("Cbb_LoginPT");
            Dictionary<string, PTLine> lines = new Dictionary<string, PTLine>();
            List<string> names = HelperUtils.ParsePTLines(ref lines, HelperUtils.Decrypt(PTLineList.Build(null), AppInfo.PtKey));
            Assert.Equal(names.OrderBy(t => t), platforms.Items.Cast<object>().Select(t => t.ToString()).OrderBy(t => t));
            Assert.Equal(platforms.Text, AppState.CurrentPT.PTName);
            Assert.Equal(new[] { "腾讯分分彩", "重庆时时彩" }, Get<ComboBox>("Cbb_Lottery").Items.Cast<object>().Select(t => t.ToString()));
            Assert.Equal(Get<ComboBox>("Cbb_Lottery").Text, AppState.Config.Lottery.Name);

            // A skipped lottery is left out while it is skipped, and comes back once it is not.
            List<string> skip = AppState.AccountData.Configuration.SkipLotteryNameList;
            skip.Add("重庆时时彩");
            Call("ReloadLoginData", "");
            skip.Clear();
            Assert.Equal(new[] { "腾讯分分彩" }, Get<ComboBox>("Cbb_Lottery").Items.Cast<object>().Select(t => t.ToString()));
            Call("ReloadLoginData", "");

            // Choosing the other lottery refetches its draws.
            Get<ComboBox>("Cbb_Lottery").SelectedIndex = 1;
            Assert.Equal("CQSSC", AppState.Config.Lottery.ID);
            Assert.True(WaitFor(() => AppState.OpenDataList.Count > 0 && DrawMaker.GetLatest("CQSSC", 1, DateTime.Now).StartsWith(AppState.OpenDataList[0].Expect + "\t"), 20000));
        }

        [Fact]
        public void NewDrawFromTheFeedReachesTheDrawList()
        {
            string newest = AppState.OpenDataList[0].Expect;
            string next = HelperUtils.GetNextExpect(newest, "TXFFC");
            Thread feed = new Thread(() => AppState.ThreadHolder.OpenDataFeed.SetOpenCode(next + "\t1,2,3,4,5"));
            feed.Start();
            Assert.True(WaitFor(() => AppState.OpenDataList[0].Expect == next, 10000));
            Assert.Equal(newest, AppState.OpenDataList[1].Expect);
            Assert.Equal("1,2,3,4,5", AppState.OpenDataList[0].Code);
        }

        [Fact]
        public void LogsInThroughTheLoginButton()
        {
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_LoginPT"), "DD演示1");
            Assert.Equal("DD演示1", AppState.CurrentPT.PTName);
            TextBox id = Get<TextBox>("Txt_ID");
            TextBox pw = Get<TextBox>("Txt_PW");
            Label hint = Get<Label>("Lbl_LoginHint");
            CheckBox login = Get<CheckBox>("Ckb_Login");

            // A line added in front of the stand-in's, as 添加 does. Clicking a row makes it the line
            // the platform uses and the 状态 column shows it in use; the logins below keep the second.
            AppState.CurrentPT.LineList.Insert(0, DeadLine);
            DataGridView lines = Get<DataGridView>("Egv_PTLineList");
            ClickRow(lines, 0);
            Assert.Equal(DeadLine, AppState.CurrentPT.LoginUrl);
            ClickRow(lines, 1);
            Assert.Equal("使用", lines.Rows[1].Cells[1].Value);

            // A refusal shows the platform's message and leaves the window logged out. A new account
            // name opens with the demo balance, whatever bets were placed before on the stand-in.
            string user = "window" + Guid.NewGuid().ToString("N").Substring(0, 8);
            id.Text = user;
            pw.Text = "wrong";
            Click(login);
            Assert.True(WaitFor(() => login.Enabled && hint.Text != "登录中...", 20000));
            Assert.False(AppState.CurrentPT.PTLoginStatus);
            Assert.NotEqual("", hint.Text);
            Assert.NotEqual("登录成功", hint.Text);

            pw.Text = AccountBook.DemoPassword;
            Click(login);
            Assert.True(WaitFor(() => login.Enabled && hint.Text != "登录中...", 20000));
            Assert.Equal("登录成功", hint.Text);
            Assert.True(AppState.CurrentPT.PTLoginStatus);
            Assert.Equal(user, Get<Label>("Lbl_IDValue").Text);
            Assert.Equal(HelperUtils.FormatMoney((double)AccountBook.DemoBalance, true), Get<Label>("Lbl_BankBalanceValue").Text);
            // The draws are shown once logged in, and the ID and password are kept per platform.
            Assert.Equal(Math.Min(120, AppState.OpenDataList.Count), Get<DataGridView>("Egv_DataList").RowCount);
            Assert.Equal(AccountBook.DemoPassword, HelperUtils.ReadRegValue(window.ConfigFilePath, "DD演示1Txt_PW", ""));
            Assert.Equal(AppState.CurrentPT.LineList[1], AppState.CurrentPT.LoginUrl);

            // 隐藏 hides the account and balance, and shows them again.
            Get<CheckBox>("Ckb_ShowHideUser").Checked = true;
            Assert.False(Get<Label>("Lbl_IDValue").Visible || Get<Label>("Lbl_BankBalanceValue").Visible);
            Get<CheckBox>("Ckb_ShowHideUser").Checked = false;
            Assert.True(Get<Label>("Lbl_IDValue").Visible && Get<Label>("Lbl_BankBalanceValue").Visible);
        }

        [Fact]
        public void SpeedTestShowsTheDelayOfEachLine()
        {
            // The shipped settings turn the test on when a platform is chosen. The lines are sorted by
            // delay; one that does not answer gets the maximum, shown as 延迟.
            Assert.True(AppState.AccountData.Configuration.IsSpeedLine);
            ComboBox platforms = Get<ComboBox>("Cbb_LoginPT");
            string name = platforms.Items.Cast<object>().Select(t => t.ToString()).First(t => t != platforms.Text);
            // The window reads the platform's lines from the saved list, so one is saved in front.
            Get<Dictionary<string, PTLine>>("LineByName")[name].LineList.Insert(0, DeadLine);
            Call("SavePTLines");
            HelperUtils.SelectComboText(platforms, name);
            List<string> lines = Get<Dictionary<string, PTLine>>("LineByName")[name].LineList;
            lines.Remove(DeadLine);
            DataGridView grid = Get<DataGridView>("Egv_PTLineList");
            Assert.True(WaitFor(() => AppState.CurrentPT.LineList.Last() == DeadLine && "延迟".Equals(grid.Rows[1].Cells[1].Value)));
            Assert.Equal(AppState.MaxSpeedTime, AppState.CurrentPT.SpeedLineDic[DeadLine]);
            Assert.InRange(AppState.CurrentPT.SpeedLineDic[lines[0]], 0, AppState.MaxSpeedTime - 1);
            Assert.Equal(AppState.CurrentPT.SpeedLineDic[lines[0]] + "ms", grid.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void AddRefusesTextThatIsNoAddressAndDeleteRemovesTheSelectedLine()
        {
            List<string> saved = Get<Dictionary<string, PTLine>>("LineByName")[Get<ComboBox>("Cbb_LoginPT").Text].LineList;
            string line = AppState.CurrentPT.LineList.Single();
            Handle("Ckb_AddLine_Click", Input("abc"), Ok, Input(DeadLine));
            Assert.Equal(new[] { DeadLine, line }, AppState.CurrentPT.LineList);
            // The speed test's order puts the added line last.
            AppState.CurrentPT.LineList.Reverse();
            HelperUtils.SelectGridRow(Get<DataGridView>("Egv_PTLineList"), 1);
            Handle("Ckb_DeleteLine_Click", Ok);
            Assert.Equal(new[] { line }, AppState.CurrentPT.LineList);
            Assert.Equal(new[] { line }, saved);
        }

        [Fact]
        public void ImportsTheDrawsOfAChosenFile()
        {
            AppState.ThreadHolder.OpenDataFeed.Stop();
            string file = Path.Combine(Path.GetTempPath(), "ImportCXG.txt");
            File.WriteAllLines(file, new[] { "20260801-0002\t1,2,3,4,5\t2026-08-01 00:02:00", "20260801-0001\t6,7,8,9,0\t2026-08-01 00:01:00", "不是开奖" });
            // Mono's file dialog: the file name box is the empty combo; then the message of the import.
            Handle("Ckb_ImportCXG_Click", f => { f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = file; f.AcceptButton.PerformClick(); }, Ok);
            Assert.Equal(new[] { "20260801-0002", "20260801-0001" }, AppState.OpenDataList.Select(t => t.Expect));
            Assert.Equal("6,7,8,9,0", AppState.OpenDataList[1].Code);
            Assert.False(AppState.ShowImportHint);
            File.Delete(file);
        }

        [Fact]
        public void AppNameRetitlesTheWindowAndAnEmptyNameIsRefused()
        {
            string title = window.Text;
            Handle("Ckb_AppName_Click", Ok);
            Assert.Equal(title, window.Text);
            Get<TextBox>("Txt_AppName").Text = " 我的计划 ";
            Handle("Ckb_AppName_Click");
            Assert.Equal("我的计划", window.Text);
        }

        [Fact]
        public void ViewTopKeepsTheWindowOnTopAndLeftInfoHidesTheLeftPanel()
        {
            Get<CheckBox>("Ckb_ViewTop").Checked = true;
            Assert.True(window.TopMost);
            Get<CheckBox>("Ckb_LeftInfo").Checked = true;
            Assert.False(Get<Panel>("Pnl_OpenData").Visible);
            Get<CheckBox>("Ckb_LeftInfo").Checked = false;
            Assert.True(Get<Panel>("Pnl_OpenData").Visible);
        }
    }
}
