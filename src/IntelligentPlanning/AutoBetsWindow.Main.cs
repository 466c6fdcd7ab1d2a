/*
 * Drives the main window of an automatic lottery-betting client: platform choice and login,
 * lottery switching and draw display, per-plan betting status, and scheme helpers. The constructor
 * wires this window's methods into AppState delegates so other code, including worker threads, can
 * call back into it. Load then builds the grids, reads saved settings, refreshes the views, and
 * finally starts the background draw-feed thread before setting IsUIReady. Login, balance refresh
 * and draw downloads run on background threads and return to the UI thread through BeginInvoke.
 * Switching platform or lottery is refused while any plan runs; otherwise it saves the current
 * plans and reloads per-lottery state through ReloadLotterySettings.
 */
using Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        // 当前选择的平台名称
        private string CurrentPTName = "";

        // 注册表路径，SetControlInfoByReg 设置
        public string ConfigFilePath { get; set; } = "";

        // 平台名称 -> 线路
        private Dictionary<string, PTLine> LineByName = new Dictionary<string, PTLine>();

        // 启动参数给的平台名称，只用一次
        private string StartupPTName = "";

        /// <summary>
        /// Betting state per name. IsBetsRunning scans it, and ReloadLotterySettings and a
        /// successful login clear it and refill it through LoadBetsPlans.
        /// </summary>
        private Dictionary<string, ConfigurationStatus.AutoBets> autoBetsByName = new Dictionary<string, ConfigurationStatus.AutoBets>();

        // 投注失败已提示过的计划
        private List<string> PendingPlanKeys = new List<string>();

        /// <summary>
        /// Cleared in ReloadLotterySettings together with the plans, so it never carries entries
        /// across a lottery change.
        /// </summary>
        private Dictionary<string, string> expectsSorted = new Dictionary<string, string>();

        private List<ConfigurationStatus.LSDataView> lsDataViews = new List<ConfigurationStatus.LSDataView>();

        private List<ConfigurationStatus.TJDataView1> tjDayViews = new List<ConfigurationStatus.TJDataView1>();

        private List<ConfigurationStatus.TJDataView2> tjExpectViews = new List<ConfigurationStatus.TJDataView2>();

        private List<ConfigurationStatus.ShowTap> ShowTaps = new List<ConfigurationStatus.ShowTap>();

        /// <summary>
        /// Replaced in the constructor by every designed tab page, so it still lists pages that are
        /// later removed from Tab_Main.
        /// </summary>
        private List<TabPage> AllTabPages = new List<TabPage>();

        // 已记录过使用次数的 "日期|平台|彩种"
        private List<string> LoginCountStamps = new List<string>();

        // 托盘菜单的退出：关闭时不再最小化到托盘
        private bool IsExit;

        // 开奖数据所属的彩种
        private string OpenDataLotteryID = "";

        /// <summary> 单平台版本的平台：当前平台 </summary>
        private string LotteryPT
        {
            // Just the current platform name; it is empty until a platform has been chosen.
            get { return CurrentPTName; }
        }

        /// <summary> 当前选项卡的标题，投注线程用它决定是否刷新投注界面 </summary>
        private string SelectedTabTitle
        {
            get
            {
                // Betting threads read this property. Off the UI thread the getter re-enters
                // itself through Invoke, which blocks until the UI thread has read the control.
                if (InvokeRequired)
                {
                    return (string)Invoke(new Func<string>(() => SelectedTabTitle));
                }
                // Gives an empty title when no tab is selected.
                return (Tab_Main.SelectedTab == null) ? "" : Tab_Main.SelectedTab.Text;
            }
        }

        public AutoBetsWindow(string[] args)
        {
            InitializeComponent();
            if (args != null && args.Length > 0)
            {
                // Only the first argument is read; any further arguments are ignored.
                StartupPTName = args[0];
            }
            // Captured before any page is hidden.
            AllTabPages = Tab_Main.TabPages.Cast<TabPage>().ToList();
            // The default pick-method list holds just the combo's first item, so Cbb_FNCHType must
            // already have at least one item here or Items[0] throws.
            DefaultSchemeCHTypes = new List<string> { Cbb_FNCHType.Items[0].ToString() };
            // A new scheme takes the pick method shown; the first one until a scheme is shown.
            Cbb_FNCHType.SelectedIndex = 0;
            OpenLotteryList = new List<string>();
            // These delegates let code outside this window, including worker threads, call into
            // it. They are assigned before AppConfig and before Load runs.
            AppState.BetsMain = ApplyBetsSettings;
            AppState.AutoBetsMain = ToggleAutoBets;
            AppState.BetsRefresh = RefreshBetsView;
            AppState.RefreshLSData = CalculateLSResults;
            AppState.RefreshLSDataLater = ResetLSRefreshState;
            AppState.RefreshTJData = CalculateTJResults;
            AppState.SpeedLineLater = RefreshLineGrid;
            AppConfig();
        }

        private void AutoBetsWindow_Load(object sender, EventArgs e)
        {
            // Each stage runs through RunStep, so an exception is logged and the later stages
            // still run; a failing stage leaves only its own part of the window unset.
            RunStep(delegate
            {
                InitPlanGrid();
                InitPTLineGrid();
                InitExecutionHistoryGrid();
                InitSchemeGrid();
                InitLSDataGrid();
                InitTJDataGrid1();
                InitTJDataGrid2();
                InitDataGrid();
                InitBTFNGrid();
                InitShowTapGrid();
                // Points the shared history grid holder at this window's grid, so RefreshRowCount
                // calls elsewhere update it.
                AppState.HistoryGrid.Grid = egv_ExecutionHistory;
            });
            // The advanced multiplier schemes come first: the scheme editors list them.
            RunStep(delegate
            {
                // A missing folder is not an error; the grids are still refreshed with whatever is
                // already loaded.
                if (Directory.Exists(BTFNPath))
                {
                    LoadBTFNFolder(BTFNPath);
                }
                RefreshBTFNGrids(true, false);
            });
            // The next step hands ConfigFilePath to the sub-controls, so the saved settings must
            // be read first.
            RunStep(SetControlInfoByReg);
            RunStep(ReloadLotterySettings);
            RunStep(delegate
            {
                BT_Main.SetControlInfoByReg(ConfigFilePath);
                TB_Main.SetControlInfoByReg(ConfigFilePath);
                HJFG_Main.SetControlInfoByReg(ConfigFilePath);
                TV_Main.SetControlInfoByReg(ConfigFilePath);
                SK_EX.SetControlInfoByReg(ConfigFilePath);
                SK_SX.SetControlInfoByReg(ConfigFilePath);
            });
            RunStep(delegate
            {
                RefreshTabTitles(true);
                ShowZTTimesInfo();
                LoadBalanceTypes();
                ShowUserInfo();
                RefreshBetsView(true);
                LoadTime();
            });
            // The draw thread starts last, after the lottery is chosen and the grids exist,
            // because its RefreshData callback writes into them.
            RunStep(StartOpenData);
            // Set only after every step, so handlers that test IsUIReady ignore the selection
            // events raised while Load fills the combos.
            IsUIReady = true;
        }

        /// <summary>
        /// Runs one step and logs any exception instead of rethrowing, so one failing step does not
        /// stop the caller's sequence. The error is not reported anywhere else.
        /// </summary>
        private void RunStep(MethodInvoker step)
        {
            try
            {
                step();
            }
            catch (Exception ex)
            {
                ErrorLogger.LogException(ex, "");
            }
        }

        /// <summary> 开奖数据线程 </summary>
        private void StartOpenData()
        {
            // The feed object is shared through AppState.ThreadHolder. The window and the
            // RefreshData callback are attached before the thread starts, so its first results
            // already have a target.
            OpenDataFeed openDataJob = AppState.ThreadHolder.OpenDataFeed;
            openDataJob.Window = this;
            openDataJob.RefreshData = RefreshData;
            Thread thread = new Thread(openDataJob.GetOpenDataMain);
            // As a background thread it cannot keep the process alive once the window has closed.
            thread.IsBackground = true;
            thread.Start();
        }

        private void AutoBetsWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close with the close-to-tray box ticked only hides the window. The tray
            // menu's exit sets IsExit first, and closes for any other reason always take the full
            // shutdown below.
            if (!IsExit && e.CloseReason == CloseReason.UserClosing && Ckb_CloseMin.Checked)
            {
                e.Cancel = true;
                Hide();
                TrayIcon.Visible = true;
                return;
            }
            // Betting is stopped before the plans are saved, so the saved state is final. Then the
            // speed and draw threads stop and the settings are written. Every step except the
            // draw-feed stop is wrapped, so a failure does not block the rest.
            RunStep(StopAllAutoBets);
            RunStep(delegate { SaveBetsPlans(true); });
            RunStep(StopSpeedThreads);
            AppState.ThreadHolder.OpenDataFeed.Stop();
            RunStep(SaveControlInfoByReg);
            // Hides the tray icon so it does not remain in the notification area after the window
            // is gone.
            TrayIcon.Visible = false;
        }

        private void Tsm_Vis_Click(object sender, EventArgs e)
        {
            // Restores the window from the tray: it is shown, un-minimised and brought to the
            // front.
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        private void Tsm_Colse_Click(object sender, EventArgs e)
        {
            // IsExit must be set before Close, so that FormClosing performs a real shutdown
            // instead of hiding to the tray.
            IsExit = true;
            Close();
        }

        private void TrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the tray icon reuses the show handler of the menu.
            Tsm_Vis_Click(null, null);
        }

        #region 平台和登录

        /// <summary>
        /// True when any plan is running or has a bet pending. While it holds, platform and lottery
        /// changes are refused and the plan reload after login is skipped.
        /// </summary>
        private bool IsBetsRunning()
        {
            return autoBetsByName.Values.Any(t => t.PlanRun || t.StartBets);
        }

        private void Cbb_LoginPT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-entrant events (IsUIReady false) and re-selecting the current platform are
            // ignored.
            if (!IsUIReady || Cbb_LoginPT.Text == CurrentPTName)
            {
                return;
            }
            // IsUIReady is cleared so the combo changes made below, such as restoring the old text
            // or refilling the lottery combo, do not re-enter this handler or the lottery handler.
            // The finally block restores it even on error.
            IsUIReady = false;
            try
            {
                if (IsBetsRunning() || AppState.IsLoggingIn)
                {
                    // Puts the combo back on the platform still in use, so the display matches the
                    // real state.
                    HelperUtils.SelectComboText(Cbb_LoginPT, CurrentPTName);
                    HelperUtils.ShowMessage("投注正在进行中，无法设置！", true, MessageBoxIcon.Asterisk, "");
                    return;
                }
                // Plans of the old platform are saved before ReloadLoginData replaces the platform
                // state.
                RunStep(delegate { SaveBetsPlans(true); });
                // The lottery name is kept so it can be re-selected on the new platform after the
                // combo is refilled.
                string lotteryText = Cbb_Lottery.Text;
                ReloadLoginData(Cbb_LoginPT.Text);
                HelperUtils.SelectComboText(Cbb_Lottery, lotteryText);
                // Reloads the draws, plays and plans for the selected lottery on the new platform.
                ReloadLotterySettings();
                // The old login hint no longer applies once the platform has changed.
                Lbl_LoginHint.Text = "";
                LoadBalanceTypes();
                ShowUserInfo();
            }
            catch (Exception ex)
            {
                ErrorLogger.LogException(ex, "");
            }
            finally
            {
                IsUIReady = true;
            }
        }

        private void Ckb_Login_Click(object sender, EventArgs e)
        {
            string id = Txt_ID.Text.Trim();
            string pw = Txt_PW.Text.Trim();
            // Both fields are required after trimming. The hint is built from the two labels' text
            // without their trailing full-width colon.
            if (id == "" || pw == "")
            {
                HelperUtils.ShowMessage("请输入" + Lbl_ID.Text.TrimEnd('：') + "和" + PasswordLabel.Text.TrimEnd('：') + "！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            PTBase pt = AppState.CurrentPT;
            // Nothing happens without a platform, or while another login is running, since
            // AppState.IsLoggingIn blocks double submission.
            if (pt == null || AppState.IsLoggingIn)
            {
                return;
            }
            // Platform info is saved before the network call, whatever its outcome.
            SavePTInfoByReg();
            AppState.IsLoggingIn = true;
            // Both buttons stay disabled until LoginEnd enables them again.
            Ckb_Login.Enabled = Ckb_RefreshUser.Enabled = false;
            Lbl_LoginHint.ForeColor = AppState.GetDefaultColor();
            Lbl_LoginHint.Text = "登录中...";
            Tsp_LoginValue.Text = "登录中...";
            // The login runs on a background thread. pt is captured now so LoginEnd can tell
            // whether the platform changed in the meantime.
            Thread thread = new Thread(delegate ()
            {
                string hint = "";
                bool success = false;
                try
                {
                    // An exception counts as a failure and keeps whatever hint was set before it.
                    success = pt.LoginMain(id, pw, ref hint);
                }
                catch (Exception ex)
                {
                    ErrorLogger.LogException(ex, "");
                }
                try
                {
                    // The result is passed to the UI thread. The empty catch covers BeginInvoke
                    // throwing once the window handle is gone, for example after the window has
                    // closed.
                    BeginInvoke((MethodInvoker)delegate { LoginEnd(pt, id, pw, success, hint); });
                }
                catch
                {
                }
            });
            thread.IsBackground = true;
            thread.Start();
            // Refreshes the line grid at once, while the login is still in progress.
            RefreshLineGrid();
        }

        private void LoginEnd(PTBase pt, string id, string pw, bool success, string hint)
        {
            // Runs on the UI thread. The in-progress flag and the buttons are reset first,
            // whatever the outcome, even if the platform has changed since.
            AppState.IsLoggingIn = false;
            Ckb_Login.Enabled = Ckb_RefreshUser.Enabled = true;
            // The platform was changed while logging in.
            if (pt != AppState.CurrentPT)
            {
                return;
            }
            RefreshLineGrid();
            if (!success)
            {
                // A failed login shows the platform's hint in red, resets the account display and
                // logs the failure to the execution history.
                Lbl_LoginHint.ForeColor = AppState.myRed;
                Lbl_LoginHint.Text = hint;
                ShowUserInfo();
                AppStatus.AddExecutionHistory(new ExecutionHistory { Type = AppStatus.ProcessLogText, Message = "登录失败(" + hint + ")" });
                AppState.HistoryGrid.RefreshRowCount();
                return;
            }
            // The credentials and platform ID are stored in AccountData only after a successful
            // login.
            AppState.AccountData.ID = id;
            AppState.AccountData.PW = pw;
            AppState.AccountData.PTID = pt.PTID;
            // The share service knows the user by the login ID; sharing is offered once logged in.
            AppState.AccountData.SendUserID = id;
            UpdateShareControls();
            UpdateBetsShareControls();
            Lbl_LoginHint.ForeColor = AppState.GetGainColor();
            Lbl_LoginHint.Text = "登录成功";
            AppStatus.AddExecutionHistory(new ExecutionHistory { Type = AppStatus.ProcessLogText, Message = "登录【" + pt.PTName + "】成功" });
            AppState.HistoryGrid.RefreshRowCount();
            // Balance types are loaded here only if none were loaded before the login.
            if (Cbb_BalanceType.Items.Count == 0)
            {
                LoadBalanceTypes();
            }
            ShowUserInfo();
            // The plans are kept per account.
            if (!IsBetsRunning())
            {
                // Plans are reloaded for this account only when nothing is running, so an active
                // run keeps its plans in memory.
                RunStep(delegate
                {
                    autoBetsByName.Clear();
                    LoadBetsPlans();
                });
            }
            // The draws are shown only while logged in.
            if (AppState.OpenDataList.Count > 0)
            {
                // Draws already fetched are filtered and shown now that the user is logged in.
                FilterOpenData();
                RefreshNewData();
                RefreshMNYZControl();
            }
            RefreshBetsView(true);
            LoadTJPrize();
        }

        /// <summary> 账号和余额 </summary>
        private void ShowUserInfo()
        {
            // When logged out, the window shows an empty ID, a balance of "0" and the logged-out
            // text, whatever AccountData still holds.
            bool login = AppState.CurrentPT != null && AppState.CurrentPT.PTLoginStatus;
            Lbl_IDValue.Text = login ? AppState.AccountData.ID : "";
            Lbl_BankBalanceValue.Text = login ? HelperUtils.FormatMoney(AppState.AccountData.BankBalance, true) : "0";
            Tsp_LoginValue.Text = login ? "已登录" : "未登录";
        }

        private void Ckb_ShowHideUser_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box hides both the ID label and the balance label.
            Lbl_IDValue.Visible = Lbl_BankBalanceValue.Visible = !Ckb_ShowHideUser.Checked;
        }

        private void Ckb_RefreshUser_Click(object sender, EventArgs e)
        {
            if (AppState.CurrentPT == null || !AppState.CurrentPT.PTLoginStatus)
            {
                HelperUtils.ShowMessage("请先登录平台！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            // Disabled until the background refresh finishes, so this button cannot start
            // overlapping balance requests.
            Ckb_RefreshUser.Enabled = false;
            Thread thread = new Thread(delegate ()
            {
                // RefreshAccountsMem catches its own errors, so the button is enabled again unless
                // the window handle is already gone.
                RefreshAccountsMem();
                try
                {
                    BeginInvoke((MethodInvoker)delegate { Ckb_RefreshUser.Enabled = true; });
                }
                catch
                {
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary> 读取余额（后台线程），再在界面上显示 </summary>
        private void RefreshAccountsMem()
        {
            try
            {
                // A blocking platform call, made off the UI thread. It fills AccountData for the
                // current lottery type, and then ShowUserInfo is queued on the UI thread. Any
                // exception is logged and the display is left as it was.
                AppState.CurrentPT.GetAccountsMem(AppState.Config.Lottery.Type, AppState.AccountData);
                BeginInvoke((MethodInvoker)ShowUserInfo);
            }
            catch (Exception ex)
            {
                ErrorLogger.LogException(ex, "");
            }
        }

        private void Ckb_PWPaste_Click(object sender, EventArgs e)
        {
            // The pasted text is trimmed, just as the typed password is trimmed at login.
            Txt_PW.Text = Clipboard.GetText().Trim();
        }

        private void Ckb_PWClear_Click(object sender, EventArgs e)
        {
            Txt_PW.Text = "";
        }

        private void LoadBalanceTypes()
        {
            // Without a platform the map is empty, which clears the combo and the selected balance
            // type.
            Dictionary<string, string> balanceTypes = (AppState.CurrentPT == null) ? new Dictionary<string, string>() : AppState.CurrentPT.GetBalanceTypeDic();
            if (balanceTypes.Count == 0)
            {
                Cbb_BalanceType.Items.Clear();
                AppStatus.BalanceType = "";
                return;
            }
            new BalanceTypeLoader { balanceTypes = balanceTypes, Owner = this }.LoadBalanceTypes();
        }

        private void Cbb_BalanceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AppState.CurrentPT == null)
            {
                return;
            }
            string balanceTypeText = Cbb_BalanceType.Text;
            // Maps the shown text back to its key. When no value matches, FirstOrDefault on a
            // dictionary returns a default pair whose Key is null, and ?? turns that into an empty
            // type.
            AppStatus.BalanceType = AppState.CurrentPT.GetBalanceTypeDic().FirstOrDefault(t => t.Value == balanceTypeText).Key ?? "";
            // The balance is read again only after Load and while logged in, so filling the combo
            // during Load or while logged out starts no request.
            if (IsUIReady && AppState.CurrentPT.PTLoginStatus)
            {
                Thread thread = new Thread(RefreshAccountsMem);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void SetPTLoginCountInfo()
        {
            // Platform counts live under PTLoginCountData and lottery counts under
            // LotteryLoginCountData, both in the same text format.
            ReadLoginCounts("PTLoginCountData", AppState.PTLoginCounts);
        }

        private void SetLotteryLoginCountInfo()
        {
            ReadLoginCounts("LotteryLoginCountData", AppState.LotteryLoginCounts);
        }

        private void SavePTLoginCountInfo()
        {
            SaveLoginCounts("PTLoginCountData", AppState.PTLoginCounts);
        }

        private void SaveLotteryLoginCountInfo()
        {
            SaveLoginCounts("LotteryLoginCountData", AppState.LotteryLoginCounts);
        }

        /// <summary> 本机记录的使用次数："名称|次数,..."，服务没有给出的名称才用它 </summary>
        private void ReadLoginCounts(string pName, Dictionary<string, int> pCounts)
        {
            // A missing value reads as empty, which gives no entries.
            string savedCounts = HelperUtils.ReadRegValue(ConfigFilePath, pName, "");
            foreach (string item in savedCounts.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The last '|' splits name from count, so "a|b|7" gives name "a|b" and count 7.
                // Items with no '|', a leading '|', or a count that is not a number are skipped.
                int index = item.LastIndexOf('|');
                int count;
                // Existing keys are never overwritten, so values already in the dictionary win,
                // and so does the first of any duplicate saved names.
                if (index > 0 && int.TryParse(item.Substring(index + 1), out count) && !pCounts.ContainsKey(item.Substring(0, index)))
                {
                    pCounts[item.Substring(0, index)] = count;
                }
            }
        }

        private void SaveLoginCounts(string pName, Dictionary<string, int> pCounts)
        {
            List<string> list;
            // The pairs are copied to strings under the dictionary's lock. SetPTLoginCountData
            // takes the same lock to increment, so a betting thread cannot change it during the
            // enumeration.
            lock (pCounts)
            {
                list = pCounts.Select(t => t.Key + "|" + t.Value).ToList();
            }
            // Written back as "name|count" items joined by commas, the format ReadLoginCounts
            // parses.
            HelperUtils.WriteRegValue(ConfigFilePath, pName, HelperUtils.JoinList(list, ","));
        }

        /// <summary> 投注成功后：平台和彩种的使用次数每天加一次，并上报平台 </summary>
        private void SetPTLoginCountData()
        {
            string ptName = AppState.CurrentPT.PTName;
            string lotteryName = AppState.Config.Lottery.Name;
            // The stamp joins day, platform and lottery. Two successful bets on the same day for
            // the same pair therefore count once, while a new day or another lottery counts again.
            string stamp = DateTime.Now.ToString("yyyyMMdd") + "|" + ptName + "|" + lotteryName;
            // The check and the add happen under one lock, so two betting threads cannot both pass
            // for the same stamp.
            lock (LoginCountStamps)
            {
                if (LoginCountStamps.Contains(stamp))
                {
                    return;
                }
                LoginCountStamps.Add(stamp);
            }
            lock (AppState.PTLoginCounts)
            {
                int count;
                // TryGetValue leaves count at 0 for a new name, so the first use stores 1.
                AppState.PTLoginCounts.TryGetValue(ptName, out count);
                AppState.PTLoginCounts[ptName] = count + 1;
            }
            lock (AppState.LotteryLoginCounts)
            {
                int count;
                AppState.LotteryLoginCounts.TryGetValue(lotteryName, out count);
                AppState.LotteryLoginCounts[lotteryName] = count + 1;
            }
            FollowPlanHelper.UpdatePTLoginCount(ptName);
        }

        #endregion

        #region 彩种和开奖

        /// <summary> 彩种下拉框：按 OpenLotteryList 的顺序列出开放的彩种名称 </summary>
        private void LoadLotteryOptions()
        {
            List<string> list = new List<string>();
            foreach (string item in OpenLotteryList)
            {
                // The lottery key of each entry is the text before its first ',' or ';'. It is
                // matched against either the ID or the name of a configured lottery, and entries
                // with no match are skipped.
                string lotteryKey = item.Split(new char[] { ',', ';' })[0];
                ConfigurationStatus.LotteryConfig lottery = AppState.Config.LotteryDic.Values.FirstOrDefault(t => t.ID == lotteryKey || t.Name == lotteryKey);
                // Repeated names are dropped, so two entries for one lottery give a single combo
                // item.
                if (lottery != null && !list.Contains(lottery.Name))
                {
                    list.Add(lottery.Name);
                }
            }
            HelperUtils.FillCombo(Cbb_Lottery, list);
            // If nothing is selected after the refill, the first lottery is picked.
            if (Cbb_Lottery.SelectedIndex == -1 && Cbb_Lottery.Items.Count > 0)
            {
                Cbb_Lottery.SelectedIndex = 0;
            }
            ApplySelectedLottery();
        }

        /// <summary> 当前彩种取下拉框选中的彩种 </summary>
        private void ApplySelectedLottery()
        {
            ConfigurationStatus configurationStatus = AppState.Config;
            string text = GetSelectLotteryID();
            // An empty or unknown selection keeps the current lottery. Only when none is set does
            // it fall back to the first configured lottery, which is null when none are
            // configured.
            if (text != "" && configurationStatus.LotteryDic.ContainsKey(text))
            {
                configurationStatus.Lottery = configurationStatus.LotteryDic[text];
            }
            else if (configurationStatus.Lottery == null)
            {
                configurationStatus.Lottery = configurationStatus.LotteryDic.Values.FirstOrDefault();
            }
        }

        /// <summary> 换彩种：开奖数据重新获取，玩法、方案分组和投注记录随彩种加载 </summary>
        private void ReloadLotterySettings()
        {
            ApplySelectedLottery();
            ConfigurationStatus.LotteryConfig lottery = AppState.Config.Lottery;
            // With no lottery configured, nothing is reloaded.
            if (lottery == null)
            {
                return;
            }
            // The draws of another lottery are dropped; the draw thread fetches the new ones.
            if (lottery.ID != OpenDataLotteryID)
            {
                // Keeping the ID means that reloading the same lottery keeps its draws.
                OpenDataLotteryID = lottery.ID;
                AppState.OpenDataList = new List<ConfigurationStatus.OpenData>();
                AppState.RecentOpenDataList.Clear();
                HelperUtils.SetGridRowCount(Egv_DataList, 0);
                ClearMNYZControl();
                lottery.IsLoadServerData = false;
                Lbl_CurrentExpect.Text = lottery.Name + " 最新开奖号码";
                Lbl_NextExpect.Text = "";
            }
            Lbl_LSLotteryValue.Text = lottery.Name;
            Lbl_TJLotteryValue.Text = lottery.Name;
            LoadPlayConfig();
            LoadSchemesFromFolder(SchemePath, true);
            // Plans of the previous lottery are dropped from memory and loaded again. The
            // switching handlers save them first.
            autoBetsByName.Clear();
            expectsSorted.Clear();
            AppState.QSGainDic.Clear();
            LoadBetsPlans();
            RefreshBetsView(true);
            // ResetTime runs before ShowCountdown, the same order RefreshTimer_Tick uses, so the
            // label reads AppState.NextOpenTime after it has been recomputed.
            ResetTime();
            ShowCountdown();
        }

        private void Cbb_Lottery_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsUIReady)
            {
                return;
            }
            ConfigurationStatus.LotteryConfig lottery = AppState.Config.Lottery;
            string text = GetSelectLotteryID();
            // Nothing to do if no lottery ID is selected, or if it is already the current lottery.
            if (text == "" || (lottery != null && lottery.ID == text))
            {
                return;
            }
            // Cleared for the same reason as in the platform handler: the combo reset below must
            // not re-enter this handler.
            IsUIReady = false;
            try
            {
                if (IsBetsRunning())
                {
                    // The combo is set back to the running lottery's name.
                    HelperUtils.SelectComboText(Cbb_Lottery, lottery.Name);
                    HelperUtils.ShowMessage("投注正在进行中，无法设置！", true, MessageBoxIcon.Asterisk, "");
                    return;
                }
                RunStep(delegate { SaveBetsPlans(true); });
                ReloadLotterySettings();
                LoadTJPrize();
            }
            catch (Exception ex)
            {
                ErrorLogger.LogException(ex, "");
            }
            finally
            {
                IsUIReady = true;
            }
        }

        private void InitDataGrid()
        {
            Egv_DataList.BuildColumns(new List<int> { 1, 1 }, new List<string> { "期号", "开奖号码" }, new List<int> { 120, 150 }, new List<bool> { true, true }, new List<bool> { true, true }, null);
            // In virtual mode the grid stores no rows. The row count is set through
            // SetGridRowCount, and the cells are pulled from AppState.RecentOpenDataList through
            // CellValueNeeded.
            Egv_DataList.VirtualMode = true;
            HelperUtils.SetGridFontSize(Egv_DataList, 9);
            Egv_DataList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Egv_DataList.CellValueNeeded += Egv_DataList_CellValueNeeded;
            // Sorting is turned off because each row index maps directly onto the list position.
            for (int i = 0; i < Egv_DataList.ColumnCount; i++)
            {
                Egv_DataList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void Egv_DataList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            List<ConfigurationStatus.OpenData> list = AppState.RecentOpenDataList;
            // Rows past the end of the list get no value instead of throwing, for example when the
            // list shrank before the row count was updated.
            if (e.RowIndex >= list.Count)
            {
                return;
            }
            ConfigurationStatus.OpenData openData = list[e.RowIndex];
            // Column 0 shows the draw number; any other column shows the code.
            e.Value = (e.ColumnIndex == 0) ? openData.Expect : openData.Code;
        }

        /// <summary>
        /// Searches the given list, or AppState.OpenDataList when none is given. It returns null
        /// when no draw has that number; the index version below returns -1.
        /// </summary>
        private ConfigurationStatus.OpenData GetOpenDataByExpect(string pExpect, List<ConfigurationStatus.OpenData> pList = null)
        {
            return (pList ?? AppState.OpenDataList).FirstOrDefault(t => t.Expect == pExpect);
        }

        private int GetOpenDataIndexByExpect(string pExpect, List<ConfigurationStatus.OpenData> pList = null)
        {
            return (pList ?? AppState.OpenDataList).FindIndex(t => t.Expect == pExpect);
        }

        /// <summary> 腾讯分分彩重号：与上一期号码相同的一期，平台撤单 </summary>
        private bool CheckTXFFCIsCH(string pExpect, List<ConfigurationStatus.OpenData> pList = null)
        {
            ConfigurationStatus.LotteryConfig lottery = AppState.Config.Lottery;
            if (lottery == null || lottery.Type != ConfigurationStatus.LotteryType.TXFFC)
            {
                return false;
            }
            List<ConfigurationStatus.OpenData> list = pList ?? AppState.OpenDataList;
            int index = GetOpenDataIndexByExpect(pExpect, list);
            // True only for the TXFFC lottery, when the draw and the entry right after it in the
            // list have the same code. An unknown number, or the last entry, gives false.
            return index >= 0 && index + 1 < list.Count && list[index].Code == list[index + 1].Code;
        }

        /// <summary> 下期期号 </summary>
        private void ShowNextExpect(string pExpect, bool pIsOpenExpect)
        {
            // An opened draw number is advanced with GetNextExpect for the current lottery;
            // otherwise the number passed in is shown as it is. An empty result clears the label.
            string nextExpect = pIsOpenExpect ? HelperUtils.GetNextExpect(pExpect, AppState.Config.Lottery.ID) : pExpect;
            Lbl_NextExpect.Text = (nextExpect == "") ? "" : ("第 " + nextExpect + " 期");
        }

        /// <summary> 开奖倒计时 </summary>
        private void ShowCountdown()
        {
            TimeSpan timeSpan = AppState.NextOpenTime - DateTime.Now;
            // A draw time that has already passed shows 00:00:00 instead of a negative span.
            if (timeSpan < TimeSpan.Zero)
            {
                timeSpan = TimeSpan.Zero;
            }
            // The hours use TotalHours, so a wait of 25 h 3 min 9 s shows 25:03:09 rather than
            // wrapping to 01:03:09.
            Lbl_NextTime.Text = string.Format("{0:00}:{1:00}:{2:00}", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // Once the draw time is reached, ResetTime runs before the label update, so the
            // countdown restarts from the recomputed time.
            if (DateTime.Now >= AppState.NextOpenTime)
            {
                ResetTime();
            }
            ShowCountdown();
        }

        /// <summary> 开奖提示 </summary>
        private void ShowOpenHint(ConfigurationStatus.OpenData pData)
        {
            if (pData == null)
            {
                return;
            }
            string text = string.Format("{0} 第 {1} 期开奖：{2}", AppState.Config.Lottery.Name, pData.Expect, pData.Code);
            HintValueLabel.Text = text;
            try
            {
                // Balloon errors are ignored; the hint label already carries the text.
                TrayIcon.ShowBalloonTip(3000, "开奖提示", text, ToolTipIcon.Info);
            }
            catch
            {
            }
        }

        private void Ckb_DownMore_Click(object sender, EventArgs e)
        {
            // Asks for 1000 draws more than the feed now fetches; the other button asks for a flat
            // 20000.
            DownloadOpenData(AppState.ThreadHolder.OpenDataFeed.DataCount + 1000);
        }

        private void Ckb_DownMore1_Click(object sender, EventArgs e)
        {
            DownloadOpenData(20000);
        }

        /// <summary> 导入开奖：文件的每行与开奖数据同一格式 </summary>
        private void Ckb_ImportCXG_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "文本文件|*.txt|所有文件|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                List<string> list = HelperUtils.ReadFileLines(dlg.FileName);
                // The flag is set before the call so that RefreshData sees the data as an import.
                // The file lines take the same path as downloaded lines.
                AppState.ShowImportHint = true;
                RefreshData(list, AppState.Config.Lottery.Type, list.Count);
            }
        }

        /// <summary> 下载更多历史开奖，以后的开奖数据也按这个期数获取 </summary>
        private void DownloadOpenData(int pCount)
        {
            ConfigurationStatus.LotteryConfig lottery = AppState.Config.Lottery;
            if (lottery == null)
            {
                return;
            }
            // Both download buttons stay disabled while the request runs. The failure path below
            // enables them directly; the success path hands the data to RefreshData without
            // enabling them here.
            Ckb_DownMore.Enabled = Ckb_DownMore1.Enabled = false;
            // Max keeps the feed's count from shrinking. With a current 3000, a request for 2000
            // leaves 3000 while 4000 raises it, so later fetches also get the larger history.
            AppState.ThreadHolder.OpenDataFeed.DataCount = Math.Max(AppState.ThreadHolder.OpenDataFeed.DataCount, pCount);
            Thread thread = new Thread(delegate ()
            {
                List<string> list = new List<string>();
                try
                {
                    string reply = HttpHelper.GetWebData(AppState.GetOpenDataUrl(lottery.ID, pCount), "");
                    // The reply is split into non-empty lines; a failed request leaves the list
                    // empty.
                    list = reply.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                catch (Exception ex)
                {
                    ErrorLogger.LogException(ex, "");
                }
                try
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        // The result is dropped if it is empty, or if the lottery changed during
                        // the download. The check compares by reference with the lottery captured
                        // at the start.
                        if (list.Count == 0 || AppState.Config.Lottery != lottery)
                        {
                            Ckb_DownMore.Enabled = Ckb_DownMore1.Enabled = true;
                            return;
                        }
                        AppState.ShowDownloadHint = true;
                        RefreshData(list, lottery.Type, list.Count);
                    });
                }
                catch
                {
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Cbb_MNYZExpect_SelectedIndexChanged(object sender, EventArgs e)
        {
            CountMNYZExpect();
        }

        #endregion

        #region 投注

        /// <summary> 开奖后结算前的检查：有开奖数据和投注 </summary>
        private bool HasOpenDataAndBets(bool pShowHint)
        {
            // Needs a lottery, a first draw and at least one betting entry. The hint text is the
            // same whichever condition failed.
            bool ready = AppState.Config.Lottery != null && GetOpenDataFirstExpect != null && autoBetsByName.Count > 0;
            if (!ready && pShowHint)
            {
                HelperUtils.ShowMessage("没有开奖数据！", true, MessageBoxIcon.Asterisk, "");
            }
            return ready;
        }

        /// <summary> 开奖后：运行中的投注等待设定的秒数后投注下一期 </summary>
        private void StartNextBets()
        {
            foreach (ConfigurationStatus.AutoBets autoBets in autoBetsByName.Values)
            {
                // Only running plans are triggered, with both flags set together; stopped plans
                // are left alone.
                if (autoBets.PlanRun)
                {
                    autoBets.StartBets = true;
                    autoBets.IsSleepTime = true;
                }
            }
        }

        /// <summary> 开启投注前的检查 </summary>
        private bool CheckCanStartBets(bool pShowHint)
        {
            string text = "";
            // The checks run in order and the first failure wins: login, then draws, then at least
            // one ticked scheme.
            if (AppState.CurrentPT == null || !AppState.CurrentPT.PTLoginStatus)
            {
                text = "请先登录平台！";
            }
            else if (AppState.OpenDataList.Count == 0)
            {
                text = "还没有开奖数据，请稍后再开启投注！";
            }
            else if ((!AppState.IsShareBetsShown || Rdb_CGBets.Checked) && !AppState.SchemeNameList.Any(t => AppState.AccountData.SchemeDic.ContainsKey(t) && AppState.AccountData.SchemeDic[t].Selected))
            {
                text = "请先勾选要投注的方案！";
            }
            if (text != "")
            {
                if (pShowHint)
                {
                    HelperUtils.ShowMessage(text, true, MessageBoxIcon.Asterisk, "");
                }
                return false;
            }
            return true;
        }

        /// <summary> 一注的金额：平台以 1 元为一注时是单位金额，否则是 2 元的单位金额 </summary>
        private decimal GetBetMoney(ConfigurationStatus.SCUnitType pUnitType)
        {
            decimal unitMoney = AppState.CurrentPT.GetUnitMoney(pUnitType);
            // Example: a unit money of 0.5 on a platform that does not bet in units of 1 is
            // returned as 1.0.
            return AppState.CurrentPT.IsBetsMoney1(pUnitType) ? unitMoney : (unitMoney * 2m);
        }

        /// <summary>
        /// 投注一个计划。合并投注时这里只检查，计划在最后一起投注；模拟投注不发给平台。
        /// </summary>
        private bool PlacePlanBet(ConfigurationStatus.AutoBets autoBets, ConfigurationStatus.SCPlan plan, ConfigurationStatus.BetsScheme betsScheme)
        {
            // Returning true lets the caller treat these plans as placed, even though the platform
            // is not contacted.
            if (autoBets.IsCombinaBets || plan.IsMNBets)
            {
                return true;
            }
            // PTState is passed by ref and receives the platform's raw reply, which
            // ParseBetResponse turns into the hint.
            if (AppState.CurrentPT.BetsMain(plan, ref autoBets.PTState))
            {
                return true;
            }
            string hint = AppState.CurrentPT.ParseBetResponse(autoBets.PTState);
            autoBets.ErrorState = "投注失败(" + hint + ")";
            string message = string.Format("第{0}期【{1}】投注失败({2})", plan.CurrentExpect, plan.FNName, hint);
            // Each message is logged once. A repeated failure for the same draw and scheme finds
            // its text already in the history.
            if (!AppStatus.ExecutionHistoryList.Select(t => t.Message).Contains(message))
            {
                AppStatus.AddExecutionHistory(new ExecutionHistory { Type = "自动投注", Message = message });
                // This runs on the betting thread, so the grid refresh is posted to the UI thread.
                BeginInvoke((MethodInvoker)AppState.HistoryGrid.RefreshRowCount);
            }
            return false;
        }

        /// <summary> 真实投注成功后刷新余额（投注线程） </summary>
        private void RefreshBalanceAfterBet()
        {
            // Runs on the calling betting thread; RefreshAccountsMem posts the display update
            // itself.
            RefreshAccountsMem();
        }

        /// <summary> 投注状态 </summary>
        private void ShowBetsState(ConfigurationStatus.AutoBets autoBets)
        {
            string text;
            Color color = AppState.GetDefaultColor();
            // Priority order: not running, then success, then any error other than "无", and
            // otherwise waiting.
            if (!autoBets.PlanRun)
            {
                text = "未开始";
            }
            else if (autoBets.IsBetsYes)
            {
                text = "投注成功";
                color = AppState.GetGainColor();
            }
            else if (autoBets.ErrorState != "无")
            {
                text = autoBets.ErrorState;
                color = AppState.myRed;
            }
            else
            {
                text = "等待投注";
            }
            Lbl_BetsValue.Text = text;
            Lbl_BetsValue.ForeColor = color;
            Lbl_BetsExpectValue.Text = autoBets.PlanRun ? autoBets.Expect : "";
            // Shows the platform's raw reply in parsed form; it is empty when there is no reply or
            // no platform.
            Lbl_BetsHint.Text = (autoBets.PTState == "" || AppState.CurrentPT == null) ? "" : AppState.CurrentPT.ParseBetResponse(autoBets.PTState);
        }

        /// <summary> 共享投注、跟单投注的状态 </summary>
        private void ShowShareBetsState(ConfigurationStatus.AutoBets autoBets)
        {
            ConfigurationStatus.ShareBets shareBets = autoBets.ShareBetsInfo;
            string text = "";
            // Sending shows the send error, or the total across SendPlanCountDic. Any other type
            // except FNBets shows the follow error or the follow total. FNBets shows nothing.
            if (shareBets.BetsTypeInfo == ConfigurationStatus.BetsType.SendBets)
            {
                text = (shareBets.SendErrorHint != "") ? shareBets.SendErrorHint : string.Format("已共享【{0}】个计划", shareBets.SendPlanCountDic.Values.Sum());
            }
            else if (shareBets.BetsTypeInfo != ConfigurationStatus.BetsType.FNBets)
            {
                text = (shareBets.FollowErrorHint != "") ? shareBets.FollowErrorHint : string.Format("已跟单【{0}】个计划", shareBets.FollowPlanCountDic.Values.Sum());
            }
            // Blank while the plan is stopped.
            Lbl_ShareBetsHint.Text = autoBets.PlanRun ? text : "";
        }

        /// <summary> 计划的显示行（一计划一行） </summary>
        private void AddPlanViewRows(ConfigurationStatus.SCPlan plan, List<ConfigurationStatus.SCPlan> pList, ConfigurationStatus.BetsFNTotal pTotal)
        {
            // The plan itself becomes its single row; a null plan adds nothing.
            if (plan != null)
            {
                pList.Add(plan);
            }
        }

        /// <summary> 方案开始投注前：倍数、倍投跳转和整体倍数 </summary>
        private bool SetBetsSchemeInfo(ConfigurationStatus.AutoBets autoBets, ConfigurationStatus.BetsScheme betsScheme)
        {
            string error = "";
            // Three checks run in order and stop at the first failure: count, multiplier
            // preparation, then jump validation. The failing check's message goes to ErrorState
            // and the scheme does not start.
            if (!betsScheme.SchemeInfo.FNInfo.CheckCount(betsScheme, ref error) || !PrepareMultiplier(betsScheme, ref error) || !ValidateTimesJumps(betsScheme, ref error))
            {
                autoBets.ErrorState = error;
                return false;
            }
            if (Ckb_ZTTimes.Checked)
            {
                double value = Convert.ToDouble(Nm_ZTTimes.Value);
                // When index 1 of Cbb_ZTTimes is selected, the value divides: with 4, every
                // multiplier is scaled by 0.25, otherwise by 4. Results are rounded to three
                // places, so with 3 a multiplier of 1 becomes 0.333.
                double times = (Cbb_ZTTimes.SelectedIndex == 1) ? (1.0 / value) : value;
                foreach (List<double> list in betsScheme.Times.TimesList.Values)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // The lists are changed in place, so running this again on the same lists
                        // would scale them twice.
                        list[i] = Math.Round(list[i] * times, 3);
                    }
                }
            }
            return true;
        }

        private void ShowZTTimesInfo()
        {
            // The operator and value controls can be edited only while the box is ticked. The
            // label repeats the combo text and value, and is blank when the box is unticked.
            Cbb_ZTTimes.Enabled = Nm_ZTTimes.Enabled = Ckb_ZTTimes.Checked;
            Lbl_ZTTimes.Text = Ckb_ZTTimes.Checked ? string.Format("全部方案的倍数{0}{1}", Cbb_ZTTimes.Text, Nm_ZTTimes.Value) : "";
        }

        /// <summary> 盈亏走势：按期汇总投注记录，打开或刷新走势窗口 </summary>
        private void RefreshQSGain(bool pAutoRefresh)
        {
            FrmQSGain frmQSGain = AppState.QSGainForm as FrmQSGain;
            // An automatic refresh does nothing unless the chart window already exists; a manual
            // call opens it.
            if (pAutoRefresh && frmQSGain == null)
            {
                return;
            }
            Dictionary<string, ConfigurationStatus.QSGain> gainByExpect = new Dictionary<string, ConfigurationStatus.QSGain>();
            List<string> list = new List<string>();
            foreach (ConfigurationStatus.SCPlan plan in GetOrCreateAutoBets("").PlanList)
            {
                // Only plans that are not waiting and whose SkipBets result equals
                // AppState.IsMNBets are summed.
                if (plan.IsWait || plan.SkipBets("", true) != AppState.IsMNBets)
                {
                    continue;
                }
                string expect = plan.CurrentExpect;
                // The list keeps draw numbers in the order they first appear in the plans, and the
                // running totals follow that order.
                if (!gainByExpect.ContainsKey(expect))
                {
                    gainByExpect[expect] = new ConfigurationStatus.QSGain();
                    list.Add(expect);
                }
                ConfigurationStatus.QSGain qSGain = gainByExpect[expect];
                qSGain.FNCount++;
                qSGain.Money += plan.FNAutoTotalMoney;
                qSGain.Gain += plan.Gain;
            }
            double totalMoney = 0.0;
            double totalGain = 0.0;
            // Running totals: if draws A then B have money 10 and 20 and gain 5 and -8, then B
            // gets TotalMoney 30 and TotalGain -3.
            foreach (string expect in list)
            {
                totalMoney += gainByExpect[expect].Money;
                totalGain += gainByExpect[expect].Gain;
                gainByExpect[expect].TotalMoney = totalMoney;
                gainByExpect[expect].TotalGain = totalGain;
            }
            // Newest first, as the chart window reads it.
            AppState.QSGainDic.Clear();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                AppState.QSGainDic[list[i]] = gainByExpect[list[i]];
            }
            // An open window is refreshed in place and brought forward only on a manual request. A
            // disposed window is replaced by a new one owned by this form.
            if (frmQSGain != null && !frmQSGain.IsDisposed)
            {
                frmQSGain.RefreshAllData(pAutoRefresh);
                if (!pAutoRefresh)
                {
                    frmQSGain.Activate();
                }
                return;
            }
            frmQSGain = new FrmQSGain();
            AppState.QSGainForm = frmQSGain;
            frmQSGain.Show(this);
        }

        #endregion

        #region 方案

        private string GetSelectLSFN()
        {
            // The combo text counts only if it names an existing scheme; typed or stale text gives
            // an empty name.
            return AppState.SchemeNameList.Contains(Cbb_LSFN.Text) ? Cbb_LSFN.Text : "";
        }

        private string GetSelectTJFN()
        {
            return AppState.SchemeNameList.Contains(Cbb_TJFN.Text) ? Cbb_TJFN.Text : "";
        }

        private string GetDefultSchemeName()
        {
            int i = 1;
            // Picks the lowest free number: with 方案1 and 方案3 taken, it returns 方案2.
            while (AppState.SchemeNameList.Contains(string.Format("方案{0}", i)))
            {
                i++;
            }
            return string.Format("方案{0}", i);
        }

        /// <summary> 加密的方案不能查看和复制 </summary>
        private bool CheckFNEncrypt(ConfigurationStatus.Scheme scheme)
        {
            // Returns true, after showing the message built from Lbl_FNEncrypt, when the scheme
            // cannot be viewed, so callers stop on true.
            if (scheme.IsViewFNEncrypt)
            {
                HelperUtils.ShowMessage("【" + scheme.Name + "】" + Lbl_FNEncrypt.Text, true, MessageBoxIcon.Asterisk, "");
                return true;
            }
            return false;
        }

        #endregion
    }
}
