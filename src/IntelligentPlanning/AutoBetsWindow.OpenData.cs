/*
 * Applies per-edition flags, loads and saves form settings, and turns downloaded draw strings into
 * the shared draw list and its on-screen views. Settings are read from and written to a key path
 * built from the app name and window title, through two control lists that both the load and save
 * methods walk. Draw data flows through LoadDataList, which parses strings into
 * AppState.OpenDataList. When the platform is logged in, it then runs FilterOpenData,
 * RefreshNewData and RefreshMNYZControl, and RefreshData follows that with the betting cycle.
 * Index 0 of OpenDataList is handled as the newest draw throughout. ResetTime and LoadTime derive
 * AppState.NextOpenTime and drive the countdown timer.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// Sets process-wide AppState flags from the current AppType and account configuration; it
        /// only ever sets bool_8 to false and bool_9 to true, so a type absent from a list keeps
        /// whatever value those flags already had.
        /// </summary>
        public void AppConfig()
        {
            // QuickOpen, or any AppType in this list, clears bool_8.
            if (AppState.AccountData.Configuration.QuickOpen || AppState.AppType == ConfigurationStatus.AppType.CXGGJ || AppState.AppType == ConfigurationStatus.AppType.YFENG || AppState.AppType == ConfigurationStatus.AppType.DPCGJ || AppState.AppType == ConfigurationStatus.AppType.BNGJ || AppState.AppType == ConfigurationStatus.AppType.BMGJ || AppState.AppType == ConfigurationStatus.AppType.QQTGJ || AppState.AppType == ConfigurationStatus.AppType.NBGJ || AppState.AppType == ConfigurationStatus.AppType.YSENGJ || AppState.AppType == ConfigurationStatus.AppType.NRLM || AppState.AppType == ConfigurationStatus.AppType.YRYLGJ || AppState.AppType == ConfigurationStatus.AppType.TAGJ || AppState.AppType == ConfigurationStatus.AppType.YDGJ || AppState.AppType == ConfigurationStatus.AppType.BKCGJ || AppState.AppType == ConfigurationStatus.AppType.HZGJ || AppState.AppType == ConfigurationStatus.AppType.ZXGJ || AppState.AppType == ConfigurationStatus.AppType.UT8GJ || AppState.AppType == ConfigurationStatus.AppType.MZCGJ || AppState.AppType == ConfigurationStatus.AppType.DQGJ || AppState.AppType == ConfigurationStatus.AppType.FEICGJ || AppState.AppType == ConfigurationStatus.AppType.OEGJ || AppState.AppType == ConfigurationStatus.AppType.LMHGJ || AppState.AppType == ConfigurationStatus.AppType.HANYGJ || AppState.AppType == ConfigurationStatus.AppType.HUIY2GJ || AppState.AppType == ConfigurationStatus.AppType.CAIHGJ || AppState.AppType == ConfigurationStatus.AppType.SLTHGJ || AppState.AppType == ConfigurationStatus.AppType.LYSGJ || AppState.AppType == ConfigurationStatus.AppType.HENRGJ || AppState.AppType == ConfigurationStatus.AppType.RDYLGJ || AppState.AppType == ConfigurationStatus.AppType.FLCGJ || AppState.AppType == ConfigurationStatus.AppType.CAITTGJ || AppState.AppType == ConfigurationStatus.AppType.QJCGJ || AppState.AppType == ConfigurationStatus.AppType.BWTGJ || AppState.AppType == ConfigurationStatus.AppType.WHCGJ || AppState.AppType == ConfigurationStatus.AppType.ZYLGJ || AppState.AppType == ConfigurationStatus.AppType.CBLGJ || AppState.AppType == ConfigurationStatus.AppType.CLYLGJ || AppState.AppType == ConfigurationStatus.AppType.LDYLGJ || AppState.AppType == ConfigurationStatus.AppType.HKCGJ || AppState.AppType == ConfigurationStatus.AppType.SYYLGJ || AppState.AppType == ConfigurationStatus.AppType.MTYLGJ || AppState.AppType == ConfigurationStatus.AppType.DAZGJ || AppState.AppType == ConfigurationStatus.AppType.HDYLGJ || AppState.AppType == ConfigurationStatus.AppType.ALGJGJ || AppState.AppType == ConfigurationStatus.AppType.KYYLGJ || AppState.AppType == ConfigurationStatus.AppType.GJYLGJ || AppState.AppType == ConfigurationStatus.AppType.CTXGJ || AppState.AppType == ConfigurationStatus.AppType.KXYLGJ || AppState.AppType == ConfigurationStatus.AppType.JCXGJ || AppState.AppType == ConfigurationStatus.AppType.ZLJGJ || AppState.AppType == ConfigurationStatus.AppType.HCYLGJ || AppState.AppType == ConfigurationStatus.AppType.SSHCGJ || AppState.AppType == ConfigurationStatus.AppType.HCZXGJ || AppState.AppType == ConfigurationStatus.AppType.BHGJ || AppState.AppType == ConfigurationStatus.AppType.XDBGJ || AppState.AppType == ConfigurationStatus.AppType.DYGJ || AppState.AppType == ConfigurationStatus.AppType.HONDGJ || AppState.AppType == ConfigurationStatus.AppType.QFGJ || AppState.AppType == ConfigurationStatus.AppType.XINCGJ || AppState.AppType == ConfigurationStatus.AppType.CYYLGJ || AppState.AppType == ConfigurationStatus.AppType.BLGJ || AppState.AppType == ConfigurationStatus.AppType.WCGJ || AppState.AppType == ConfigurationStatus.AppType.XHHCGJ || AppState.AppType == ConfigurationStatus.AppType.MCGJ || AppState.AppType == ConfigurationStatus.AppType.YHSGGJ || AppState.AppType == ConfigurationStatus.AppType.QQGJ || AppState.AppType == ConfigurationStatus.AppType.XGLLGJ || AppState.AppType == ConfigurationStatus.AppType.HENDGJ || AppState.AppType == ConfigurationStatus.AppType.XTYLGJ || AppState.AppType == ConfigurationStatus.AppType.TYGJ || AppState.AppType == ConfigurationStatus.AppType.XWYLGJ || AppState.AppType == ConfigurationStatus.AppType.TIYUGJ || AppState.AppType == ConfigurationStatus.AppType.ZBYLGJ || AppState.AppType == ConfigurationStatus.AppType.FNYXGJ || AppState.AppType == ConfigurationStatus.AppType.QFZXGJ || AppState.AppType == ConfigurationStatus.AppType.ZBEIGJ || AppState.AppType == ConfigurationStatus.AppType.JXINGJ || AppState.AppType == ConfigurationStatus.AppType.XQYLGJ || AppState.AppType == ConfigurationStatus.AppType.JLGJ || AppState.AppType == ConfigurationStatus.AppType.VBYLGJ || AppState.AppType == ConfigurationStatus.AppType.DF2GJ || AppState.AppType == ConfigurationStatus.AppType.HTXGJ || AppState.AppType == ConfigurationStatus.AppType.FXYLGJ || AppState.AppType == ConfigurationStatus.AppType.NHMEIGJ || AppState.AppType == ConfigurationStatus.AppType.MSYLGJ || AppState.AppType == ConfigurationStatus.AppType.FCGJ || AppState.AppType == ConfigurationStatus.AppType.TTYGJ || AppState.AppType == ConfigurationStatus.AppType.GNYLGJ || AppState.AppType == ConfigurationStatus.AppType.BHYLGJ || AppState.AppType == ConfigurationStatus.AppType.JDYLGJ || AppState.AppType == ConfigurationStatus.AppType.CHYLGJ || AppState.AppType == ConfigurationStatus.AppType.BYYLGJ || AppState.AppType == ConfigurationStatus.AppType.HHYLGJ || AppState.AppType == ConfigurationStatus.AppType.JCZXGJ || AppState.AppType == ConfigurationStatus.AppType.GJUEGJ || AppState.AppType == ConfigurationStatus.AppType.ZDZXGJ || AppState.AppType == ConfigurationStatus.AppType.HYUNGJ || AppState.AppType == ConfigurationStatus.AppType.HMEIGJ || AppState.AppType == ConfigurationStatus.AppType.TAIYGJ || AppState.AppType == ConfigurationStatus.AppType.CXCPGJ || AppState.AppType == ConfigurationStatus.AppType.LYYLGJ || AppState.AppType == ConfigurationStatus.AppType.LINDGJ || AppState.AppType == ConfigurationStatus.AppType.XGANGJ || AppState.AppType == ConfigurationStatus.AppType.JBPGJ || AppState.AppType == ConfigurationStatus.AppType.JINDGJ || AppState.AppType == ConfigurationStatus.AppType.HCAIGJ || AppState.AppType == ConfigurationStatus.AppType.BLMGJ || AppState.AppType == ConfigurationStatus.AppType.YGYLGJ || AppState.AppType == ConfigurationStatus.AppType.EHZGJ || AppState.AppType == ConfigurationStatus.AppType.BMYXGJ || AppState.AppType == ConfigurationStatus.AppType.FHYLGJ || AppState.AppType == ConfigurationStatus.AppType.HMIGJ || AppState.AppType == ConfigurationStatus.AppType.MJYLGJ || AppState.AppType == ConfigurationStatus.AppType.WFYLGJ || AppState.AppType == ConfigurationStatus.AppType.SYAOGJ)
            {
                AppState.bool_8 = false;
            }
            // Set on every call, whatever the AppType.
            AppState.bool_10 = true;
            // Some types (NRLM, YDGJ, BNGJ, BMGJ, YFENG, DPCGJ) appear in both lists, so they get
            // bool_8 false and bool_9 true together.
            if (AppState.AppType == ConfigurationStatus.AppType.CSCGJ || AppState.AppType == ConfigurationStatus.AppType.ZZJT || AppState.AppType == ConfigurationStatus.AppType.LHLM || AppState.AppType == ConfigurationStatus.AppType.NRLM || AppState.AppType == ConfigurationStatus.AppType.HRCP || AppState.AppType == ConfigurationStatus.AppType.MDLM || AppState.AppType == ConfigurationStatus.AppType.JDGJ || AppState.AppType == ConfigurationStatus.AppType.SIJIGJ || AppState.AppType == ConfigurationStatus.AppType.JCLM3 || AppState.AppType == ConfigurationStatus.AppType.YDGJ || AppState.AppType == ConfigurationStatus.AppType.BNGJ || AppState.AppType == ConfigurationStatus.AppType.BMGJ || AppState.AppType == ConfigurationStatus.AppType.YFENG || AppState.AppType == ConfigurationStatus.AppType.DPCGJ)
            {
                AppState.bool_9 = true;
            }
            // In this mode the login platform list is cut down to the single platform LotteryPT,
            // and any name in SkipPTNameList is then removed; if LotteryPT itself is listed there,
            // LoginPTList ends up empty.
            if (AppState.IsOnlyLogin() && !AppState.AccountData.IsDL)
            {
                AppState.AccountData.Configuration.LoginPTList = new List<string>() { LotteryPT };
                if (AppState.AccountData.Configuration.SkipPTNameList.Count > 0)
                {
                    foreach (string item in AppState.AccountData.Configuration.SkipPTNameList)
                    {
                        AppState.AccountData.Configuration.LoginPTList.Remove(item);
                    }
                }
            }
            // Shows or hides the app name panel on every call, following the account's ViewAppName
            // setting.
            Pnl_AppName.Visible = AppState.AccountData.Configuration.ViewAppName;
        }
        /// <summary>
        /// 根据注册表设置控件信息
        /// </summary>
        public void SetControlInfoByReg()
        {
            // The key ends with the window title up to its first 'V'; for a title "Tool V2.1" that
            // segment is "Tool " with its trailing space, and a title with no 'V' is used whole.
            // The same path is shared by every load and save method here, so changing the title
            // text moves all stored settings.
            ConfigFilePath = @"software\GARVERIA\CXGGJ\DlgConfig\" + AppState.AppCnName + @"\" + Text.Split('V')[0];
        
            // Every control in this list is loaded here and saved in SaveControlInfoByReg, so a
            // control only persists across runs if it is listed; both methods use this same field.
            ControlsPrimary = new List<Control>() { this, Txt_KSStopBets, Txt_YLStopBets, Dtp_BetsBeginTime, Dtp_BetsEndTime,  Ckb_MN1, Ckb_MN2, Ckb_MN3, Ckb_MN4, Txt_MN1, Txt_MN2, Txt_MN3, Txt_MN4, Ckb_PlaySound, Ckb_LSBJ, Rdb_LSBJType, Rdb_LSBJExpect, Nm_LSBJExpect, Ckb_LSAutoRefresh, Nm_BetsTime,  Txt_TJPrize, Ckb_TJReset, Ckb_TJTimeRange, Dtp_TJTimeRange1, Dtp_TJTimeRange2, Nm_TJFindXS, Ckb_PlanShowHide, Ckb_BetsSort, Ckb_RrfreshPT, Ckb_Data, Ckb_OpenHint, Ckb_CloseMin, Nm_BTFNEdit, Ckb_BTFNEditSkip, SingleTargetCheckBox, Ckb_DQStopBets, Ckb_SBStopBets, Ckb_DeleteExpect, Nm_DeleteExpect, Rdb_ShareBets, Rdb_CGBets, Ckb_ZTTimes, Nm_ZTTimes, Ckb_ZTYLHT, Txt_ZTYLHT, Ckb_SLTT, Txt_SLTT, Ckb_FNZJHT, FnzjhtTextBox, Ckb_GBQKCK, Txt_GBQKCK, Ckb_ZTCJHT, ZhfnchNumTextBox, Ckb_CombinaBets, Nm_MTTZExpect, Ckb_MTTZExpect, Dtp_MTTZTime, Ckb_SaveLog, Tab_PlanListExTop, Ckb_LHBT, Ckb_DFNYLHT, Ckb_DQYLHT, Ckb_BDHT, Txt_DFNYLHT, Txt_DQYLHT, Ckb_BQKJ, Ckb_BDQKCK, Ckb_MultiDevice, rb_currency_rmb, rb_currency_usd};
            // Combo boxes are kept apart because they are restored by LoadComboValues, after the
            // primary controls and the radio defaults below.
            ControlsSecondary = new List<Control>() { Cbb_Lottery, Cbb_LSBJType, Cbb_BetsEndType, Cbb_TJPrize, Cbb_BTFNEdit, Cbb_ZTTimes, Cbb_MNBets };
          
            // Login data and tab visibility are loaded before the saved control values are
            // applied.
            HelperUtils.UseAppDirectory();
            ReloadLoginData("");
            LoadShowTaps();
            HelperUtils.LoadControlValues(ControlsPrimary, ConfigFilePath);
            // With no saved choice, neither radio button in each pair is checked, so the first
            // option of the betting pair and the USD currency button become the defaults.
            if (!(Rdb_CGBets.Checked || Rdb_ShareBets.Checked))
            {
                Rdb_CGBets.Checked = true;
            }
            if (!(rb_currency_rmb.Checked || rb_currency_usd.Checked))
            {
                rb_currency_usd.Checked = true;
            }
            HelperUtils.LoadComboValues(ControlsSecondary, ConfigFilePath);
            SetPTLoginCountInfo();
            SetLotteryLoginCountInfo();
            // SelectedIndex -1 means no saved entry matched; index 0 assumes the combo has at
            // least one item.
            if (Cbb_Lottery.SelectedIndex == -1)
            {
                Cbb_Lottery.SelectedIndex = 0;
            }
            if (Cbb_ZTTimes.SelectedIndex == -1)
            {
                Cbb_ZTTimes.SelectedIndex = 0;
            }
            // For YHGJ and YBGJ these values overwrite what was just loaded on every start, so the
            // saved Nm_BetsTime and Ckb_DQStopBets values are ignored for them.
            if (AppState.AppType == ConfigurationStatus.AppType.YHGJ || AppState.AppType == ConfigurationStatus.AppType.YBGJ)
            {
                Nm_BetsTime.Value = 2M;
                Ckb_DQStopBets.Checked = false;
                if (AppState.AppType == ConfigurationStatus.AppType.YBGJ)
                {
                    // Needs a "TXFFC" entry in LotteryDic; its display name is then selected by
                    // text.
                    HelperUtils.SelectComboText(Cbb_Lottery, AppState.Config.LotteryDic["TXFFC"].Name);
                }
            }
            // Forced on every load, replacing any saved value; this needs at least five items in
            // the combo.
            Cbb_LSBJType.SelectedIndex = 4;
            // The date pickers always start at the current date rather than a saved one.
            Dtp_LSDataRange.Value = DateTime.Now;
            Dtp_TJDataRange1.Value = Dtp_TJDataRange2.Value = DateTime.Now;
        }
        /// <summary>
        /// 保存控件信息到注册表
        /// </summary>
        public void SaveControlInfoByReg()
        {
            // Writes back the same two lists and path that SetControlInfoByReg reads, then lets
            // each child view save its own settings.
            HelperUtils.SaveControlValues(ControlsPrimary, ConfigFilePath);
            HelperUtils.SaveComboValues(ControlsSecondary, ConfigFilePath);
            // The login platform combo is stored under the fixed name "PTNameValue" rather than
            // through the control lists.
            HelperUtils.WriteRegValue(ConfigFilePath, "PTNameValue", Cbb_LoginPT.Text);
            BT_Main.SaveControlInfoByReg();
            TB_Main.SaveControlInfoByReg();
            HJFG_Main.SaveControlInfoByReg();
            TV_Main.SaveControlInfoByReg();
            SK_EX.SaveControlInfoByReg();
            SK_SX.SaveControlInfoByReg();
            // Platform lines, all schemes, tab visibility and both login-count records are saved
            // last; the two count records are the ones SetControlInfoByReg reloads.
            SavePTLines();
            ExportAllSchemes("");
            SaveShowTaps();
            SavePTLoginCountInfo();
            SaveLotteryLoginCountInfo();
        }
        /// <summary>
        /// 设置平台信息
        /// </summary>
        public void SetPTInfoByReg()
        {
            // Values are keyed by CurrentPTName plus the control name, so each CurrentPTName value
            // has its own ID and password. An empty string is the default.
            Txt_ID.Text = HelperUtils.ReadRegValue(ConfigFilePath, CurrentPTName + Txt_ID.Name, "");
            Txt_PW.Text = HelperUtils.ReadRegValue(ConfigFilePath, CurrentPTName + Txt_PW.Name, "");
        }
        /// <summary>
        /// 保存平台信息
        /// </summary>
        public void SavePTInfoByReg()
        {
            // Uses the same CurrentPTName-plus-control-name keys as SetPTInfoByReg, so
            // CurrentPTName must hold the same value at save time for the pair to be read back.
            HelperUtils.WriteRegValue(ConfigFilePath, CurrentPTName + Txt_ID.Name, Txt_ID.Text);
            HelperUtils.WriteRegValue(ConfigFilePath, CurrentPTName + Txt_PW.Name, Txt_PW.Text);
        }
        /// <summary>
        /// 刷新最新开奖信息
        /// </summary>
        public void RefreshNewData()
        {
            // With no draws, the previous display, countdown and notice stay as they were.
            if (AppState.OpenDataList == null || AppState.OpenDataList.Count == 0)
            {
                return;
            }
            // Hidden first so only the PK6 branch below can show this panel.
            Pnl_PK6OpenCode.Visible = false;
            // Element 0 is shown as the current draw.
            ConfigurationStatus.OpenData openData = AppState.OpenDataList[0];
            // Writes the whole draw list as JSON to the console on each refresh.
            Console.WriteLine("RefreshNewData " + JsonConvert.SerializeObject(AppState.OpenDataList));
            // Expects longer than 10 characters switch the label to 8-point text; nothing in this
            // method restores the earlier size for shorter expects.
            if (openData.Expect.Length > 10)
            {
                Lbl_CurrentExpect.Font = new Font(Lbl_CurrentExpect.Font.FontFamily, 8);
            }
            Lbl_CurrentExpect.Text = AppState.Config.Lottery.Name + @" 第 " + openData.Expect + " 期开奖号码";
            // The lottery group picks which panel and labels display these codes.
            List<string> codeList = openData.CodeList;
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // Each branch is wrapped in a try with an empty catch, so a missing code stops
                // filling that branch silently while the rest of the method still runs.
                try
                {
                    CurrentCodePanel.Visible = false;
                    Pnl_CurrentOpenCode.Visible = false;
                    Pnl_CurrentCode2.Visible = true;
                    PK_CodeSmall.LoadOpenData(codeList);
                }
                catch { }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                try
                {
                    CurrentCodePanel.Visible = false;
                    Pnl_CurrentOpenCode.Visible = false;
                    Pnl_CurrentCode2.Visible = false;
                    Pnl_PK6OpenCode.Visible = true;
                    PK6CodeSmall.LoadOpenData(codeList);
                }
                catch { }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                try
                {
                    Pnl_CurrentOpenCode.Visible = true;
                    // The sign in Code picks the prefix and colour: "+1.2" becomes "上+1.2" in
                    // green, "-0.3" becomes "下-0.3" in red, and any other code gets "持" in black.
                    // "+" is tested first, so a code containing both signs counts as up.
                    if (openData.Code.Contains("+"))
                    {
                        lbl_currentOpenCode.Text = "上" + openData.Code;
                        lbl_currentOpenCode.ForeColor = Color.Green;
                    }
                    else if (openData.Code.Contains("-"))
                    {
                        lbl_currentOpenCode.Text = "下" + openData.Code;
                        lbl_currentOpenCode.ForeColor = Color.Red;
                    }
                    else
                    {
                        lbl_currentOpenCode.Text = "持" + openData.Code;
                        lbl_currentOpenCode.ForeColor = Color.Black;
                    }
                }
                catch { }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.LuckyHash || AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.LuckyDragonTiger || AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.TailBigSmall || AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.TailSingleDouble)
            {
                try
                {
                    // These groups show Code as a single string instead of separate digits.
                    Pnl_CurrentOpenCode.Visible = true;
                    lbl_currentOpenCode.Text = openData.Code;
                }
                catch { }
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D || AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SumSingleDouble || AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.Lucky28)
            {
                try
                {
                    // Three-code groups hide labels 4 and 5; the default branch makes them visible
                    // again when the group changes back.
                    CurrentCodePanel.Visible = true;
                    Pnl_CurrentOpenCode.Visible = false;
                    Pnl_CurrentCode2.Visible = false;
                    Lbl_CurrentCode1.Text = codeList[0];
                    Lbl_CurrentCode2.Text = codeList[1];
                    Lbl_CurrentCode3.Text = codeList[2];
                    Lbl_CurrentCode4.Visible = false;
                    Lbl_CurrentCode5.Visible = false;
                }
                catch { }
            }
            else
            {
                try
                {
                    // The default branch expects five codes; with fewer, the labels up to the
                    // missing index are filled and the rest keep their old text.
                    Lbl_CurrentCode4.Visible = true;
                    Lbl_CurrentCode5.Visible = true;
                    CurrentCodePanel.Visible = true;
                    Pnl_CurrentOpenCode.Visible = false;
                    Pnl_CurrentCode2.Visible = false;
                    Lbl_CurrentCode1.Text = codeList[0];
                    Lbl_CurrentCode2.Text = codeList[1];
                    Lbl_CurrentCode3.Text = codeList[2];
                    Lbl_CurrentCode4.Text = codeList[3];
                    Lbl_CurrentCode5.Text = codeList[4];
                }
                catch { }
            }
            // After the draw is shown, the next expect and the countdown are recomputed from it,
            // and the lottery is marked as having server data.
            ShowNextExpect(openData.Expect, true);
            ResetTime();
            AppState.Config.Lottery.IsLoadServerData = true;
            // A warning message takes priority over the configured scroll text and is shown in
            // red.
            if (!string.IsNullOrEmpty(AppStatus.WarnMessage))
            {
                Sct_Notice.ScrollText = AppStatus.WarnMessage;
                Sct_Notice.ForeColor = Color.Red;
            }
            else
            {
                Sct_Notice.ScrollText = AppState.AccountData.Configuration.ScrollText;
                Sct_Notice.ForeColor = AppState.GetHintColor();
            }
            HelperUtils.SetGridRowCount(this.egv_ExecutionHistory, AppStatus.ExecutionHistoryList.Count);
        }
        /// <summary>
        /// 获取当前选择彩种ID
        /// </summary>
        /// <returns></returns>
        public string GetSelectLotteryID()
        {
            // Looks the combo text up in LotteryIDDic; a name not in the dictionary throws, is
            // logged with its text, and yields an empty string, so callers must treat "" as not
            // found.
            string lotteryName = Cbb_Lottery.Text;
            try
            {
                return AppState.LotteryIDDic[lotteryName];
            }
            catch (Exception ex)
            {
                Console.WriteLine(lotteryName + " " + ex.Message); return string.Empty;
            }
        }
        /// <summary>
        /// 过滤是否保留开奖数据
        /// </summary>
        public void FilterOpenData()
        {
            // Cleared first so no draws from an earlier load remain.
            AppState.RecentOpenDataList.Clear();
            // Keeps at most the first 120 draws, which are the newest; 300 loaded draws give 120
            // rows, 50 give 50.
            int num = 120;
            if (num > AppState.OpenDataList.Count)
            {
                num = AppState.OpenDataList.Count;
            }
            for (int i = 0; i < num; i++)
            {
                AppState.RecentOpenDataList.Add(AppState.OpenDataList[i]);
            }
            HelperUtils.SetGridRowCount(this.Egv_DataList, AppState.RecentOpenDataList.Count);
        }
        /// <summary>
        /// 刷新开奖数据
        /// </summary>
        public void RefreshData(List<string> pList, ConfigurationStatus.LotteryType pLottery, int pDataCount)
        {
            // The pLottery and pDataCount arguments are not read here. Any exception is logged and
            // ends the sequence at that step, so later refreshes in the chain are skipped.
            try
            {
                this.LoadDataList(pList);
                // The betting cycle runs only when AppState.IsMNYZ is false and at least one draw
                // was parsed; its order is fixed: hint, process bets, save plans, start next bets,
                // then the trend, bet view and gain refreshes.
                if (!AppState.IsMNYZ && AppState.OpenDataList.Count > 0)
                {
                    if (Ckb_OpenHint.Checked)
                    {
                        ShowOpenHint(GetOpenDataFirstExpect);
                    }
                    ProcessAutoBets();
                    SaveBetsPlans();
                    StartNextBets();
                    TV_Main.RefreshTrend(null, null);
                    RefreshBetsView(true);
                    RefreshQSGain(true);
                    if (Ckb_LSAutoRefresh.Checked)
                    {
                        Btn_LSRefresh_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.LogException(ex, "");
            }
        }
        /// <summary>
        /// 加载开奖数据
        /// </summary>
        public void LoadDataList(List<string> pList)
        {
            // A new list is built and assigned whole, so OpenDataList never holds a half-parsed
            // set; OpenDataDic is cleared here and refilled by ParseOpenData through the ref
            // argument.
            List<ConfigurationStatus.OpenData> list = new List<ConfigurationStatus.OpenData>();
            AppState.OpenDataDic.Clear();
            for (int i = 0; i < pList.Count; i++)
            {
                // Empty strings are skipped, and strings ParseOpenData returns null for are
                // dropped, so the result can be shorter than pList while keeping its order.
                if (pList[i] != "")
                {
                    ConfigurationStatus.OpenData openData = HelperUtils.ParseOpenData(pList[i], AppState.Config.Lottery.ID, ref AppState.OpenDataDic);
                    if (openData != null)
                    {
                        list.Add(openData);
                    }
                }
            }
            AppState.OpenDataList = list;
            // The displays refresh only with data and a logged-in platform; this also gives
            // RefreshMNYZControl the non-empty list it needs.
            if (AppState.OpenDataList.Count > 0 && AppState.CurrentPT.PTLoginStatus)
            {
                FilterOpenData();
                RefreshNewData();
                RefreshMNYZControl();
            }
            // The login checkbox is re-enabled after each load unless a login is in progress.
            if (!AppState.IsLoggingIn)
            {
                Ckb_Login.Enabled = true;
            }
            Ckb_DownMore.Visible = Ckb_DownMore1.Visible = AppState.AccountData.Configuration.DownMore;
            // These hint flags are one-shot: each message is shown once and its flag cleared, so
            // the next load stays silent. The reported expect is the last element's, or empty text
            // when nothing parsed.
            if (AppState.ShowDownloadHint)
            {
                this.Ckb_DownMore.Enabled = this.Ckb_DownMore1.Enabled = true;
                string text = (AppState.OpenDataList.Count > 0) ? AppState.OpenDataList[AppState.OpenDataList.Count - 1].Expect : "";
                HelperUtils.ShowMessage("下载历史开奖号码成功！\r\n最后一期的期号为【" + text + "】。", true, MessageBoxIcon.Asterisk, "");
                AppState.ShowDownloadHint = false;
            }
            if (AppState.ShowImportHint)
            {
                Ckb_ImportCXG.Enabled = true;
                string lastExpect = (AppState.OpenDataList.Count > 0) ? AppState.OpenDataList[AppState.OpenDataList.Count - 1].Expect : "";
                HelperUtils.ShowMessage(string.Format("成功导入开奖数据【{0}】条！\r\n最后一期的期号为【{1}】。", AppState.OpenDataList.Count, lastExpect), true, MessageBoxIcon.Asterisk, "");
                AppState.ShowImportHint = false;
            }
        }
        /// <summary>
        /// 刷新模拟验证控件
        /// </summary>
        public void RefreshMNYZControl()
        {
            // Rebuilds ExpectIndexDic from expect to list index on every call; if an expect
            // repeats, the later index wins. list2 gets the first nine expects (newest) and list
            // the last ten (oldest); with 100 draws that is indices 0–8 and 90–99.
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();
            AppState.ExpectIndexDic.Clear();
            for (int i = 0; i < AppState.OpenDataList.Count; i++)
            {
                ConfigurationStatus.OpenData openData = AppState.OpenDataList[i];
                string expect = openData.Expect;
                if (i < 9)
                {
                    list2.Add(expect);
                }
                if (i >= AppState.OpenDataList.Count - 10)
                {
                    list.Add(expect);
                }
                AppState.ExpectIndexDic[expect] = i;
            }
            // The index is rebuilt even while AppState.IsMNYZ is true, but the combos are then
            // left untouched.
            if (AppState.IsMNYZ)
            {
                return;
            }
            bool flag = false;
            if (Cbb_MNYZExpect1.Items.Count != 0)
            {
                // The lists are rebuilt only when the oldest loaded draw has changed or either
                // combo is empty, so the user's selection survives a normal refresh. The caller
                // must ensure OpenDataList is not empty here.
                if (Cbb_MNYZExpect1.Items[0].ToString() != AppState.OpenDataList[AppState.OpenDataList.Count - 1].Expect)
                {
                    flag = true;
                }
            }
            if (flag || Cbb_MNYZExpect1.Items.Count == 0 || Cbb_MNYZExpect2.Items.Count == 0)
            {
                // Reversed so the start combo lists indices 99 down to 90 in the 100-draw case,
                // oldest first; the end combo gets "最新一期" ahead of the nine newest expects.
                list.Reverse();
                list2.Insert(0, "最新一期");
                HelperUtils.FillCombo(Cbb_MNYZExpect1, list);
                HelperUtils.FillCombo(Cbb_MNYZExpect2, list2);
                // The computed expect is selected only when it is a loaded expect; otherwise the
                // start combo keeps the text FillCombo left.
                string text = HelperUtils.GetFirstExpect(GetOpenDataFirstExpectString, 0);
                if (AppState.ExpectIndexDic.ContainsKey(text))
                {
                    Cbb_MNYZExpect1.Text = text;
                }
            }
            // The period count label is recomputed on every refresh, rebuilt or not.
            CountMNYZExpect();
        }
        /// <summary>
        /// 计算模拟验证期数
        /// </summary>
        /// <returns></returns>
        public ConfigurationStatus.MNYZ CountMNYZExpect()
        {
            // Returns null and leaves the count label unchanged when either expect is not in
            // ExpectIndexDic.
            ConfigurationStatus.MNYZ mNYZ = null;
            string text = Cbb_MNYZExpect1.Text;
            string endExpect = Cbb_MNYZExpect2.Text;
            // "最新一期" in the end combo stands for the newest loaded expect.
            if (endExpect == "最新一期")
            {
                endExpect = GetOpenDataFirstExpectString;
            }
            if (AppState.ExpectIndexDic.ContainsKey(text) && AppState.ExpectIndexDic.ContainsKey(endExpect))
            {
                int num = AppState.ExpectIndexDic[text];
                int endIndex = AppState.ExpectIndexDic[endExpect];
                // Start is the older draw and so has the higher index: start index 99 and end
                // index 0 give 100 periods. If start is newer than end, the count is zero or
                // negative; with start index 3 and end index 5 it is -1.
                int expectCount = num - endIndex + 1;
                Lbl_MNYZCountValue.Text = string.Format("{0}期", expectCount);
                mNYZ = new ConfigurationStatus.MNYZ(text, endExpect, expectCount);
            }
            return mNYZ;
        }
        /// <summary>
        /// After clearing, the next RefreshMNYZControl sees empty combos and refills them.
        /// </summary>
        public void ClearMNYZControl()
        {
            AppState.ExpectIndexDic.Clear();
            Cbb_MNYZExpect1.Items.Clear();
            Cbb_MNYZExpect2.Items.Clear();
        }
        //加载中
        public void ShowRunProgress()
        {
            // An existing progress window is closed before it is replaced, so at most one stays
            // open through runProgress.
            if (runProgress != null)
            {
                runProgress.Close();
            }
            runProgress = new FrmRunProgress("加载中...");
            runProgress.ButtonClick += RunProgress_ButtonClick;
            // Shown non-modally and owned by this form through its window handle.
            runProgress.Show(new WindowWrap(this.Handle));
        }
        public void CloseRunProgress()
        {
            // ShowRunProgress must have run before this; runProgress is not checked for null.
            runProgress.Close();
            // Pending messages are processed before this form is brought back to the foreground.
            HelperUtils.DoEvents();
            HelperUtils.SetForegroundWindow(this.Handle);
        }
        //跳转到倍投计算
        public void SwitchToBTCount(string pValue)
        {
            // Does nothing when no scheme resolves; otherwise it switches to the calculation tab
            // and passes the scheme name and pValue to BT_Main.
            ConfigurationStatus.Scheme scheme = GetSchemeOrSelected("");
            if (scheme != null)
            {
                SetTabSelected(this.Tap_BTCount.Tag.ToString(), true, true);
                HelperUtils.SelectTab(this.Tab_Main, this.Tap_BTCount.Text);
                BT_Main.SetSelectBTFN(scheme.Name, pValue);
            }
        }
        //倍投计算的倍投填回方案，保存方案后生效
        public void SetSchemeBTPlan(string pFNName, string pValue)
        {
            // When not already editing, the scheme named pFNName is selected by column 1; if that
            // does not select it, the method returns without changes, and otherwise edit mode is
            // entered through the same handler as the edit button.
            if (!IsEditingScheme)
            {
                HelperUtils.SelectGridRowByText(this.Egv_SchemeList, pFNName, 1);
                if (GetSelectedSchemeName() != pFNName)
                {
                    return;
                }
                Ckb_EditScheme_Click(null, null);
            }
            ConfigurationStatus.Scheme scheme = GetSchemeOrSelected("");
            // The value is applied only if edit mode is active afterwards and a scheme is
            // available.
            if (IsEditingScheme && scheme != null)
            {
                SetTabSelected(this.Tap_Scheme.Tag.ToString(), true, true);
                HelperUtils.SelectTab(this.Tab_Main, this.Tap_Scheme.Text);
                ApplyBTPlanValue(scheme, pValue);
            }
        }
        //跳转到自动投注
        public void SwitchToFollowBets(string pValue)
        {
            // Refuses while a plan is running, before touching any tab.
            ConfigurationStatus.AutoBets autoBets = GetOrCreateAutoBets("");
            if (autoBets.PlanRun)
            {
                HelperUtils.ShowMessage("投注正在进行中，无法设置！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            SetTabSelected(this.Tap_ZDBets.Tag.ToString(), true, true);
            HelperUtils.SelectTab(this.Tab_Main, this.Tap_ZDBets.Text);
            // The follow dialog opens modally only when the radio button's text equals "跟单投注";
            // otherwise only the tab is switched.
            if (this.Rdb_ShareBets.Text == "跟单投注")
            {
                this.Rdb_ShareBets.Checked = true;
                new FrmFollowBets(this.ConfigFilePath, pValue).ShowDialog();
            }
        }
        /// <summary>
        /// 刷新开奖时间
        /// </summary>
        public void ResetTime()
        {
            try
            {
                int num = 0;
                int pAutoSec;
                // A non-numeric Nm_fixSec text gives 0 from TryParse, which is passed on as the
                // offset.
                int.TryParse(this.Nm_fixSec.Text, out pAutoSec);
                // num is passed by reference, but its value is not used afterwards in this method.
                string text = AppState.Config.CountNextOpenTime(ref num, pAutoSec);
                // The result must be "H:M:S". Any parse error leaves NextOpenTime unchanged, because
                // the catch is empty.
                int hour = Convert.ToInt32(text.Split(':')[0]);
                // For a result "13:05:30" the next draw time becomes 13:05:30 on today's date.
                int minute = Convert.ToInt32(text.Split(':')[1]);
                int second = Convert.ToInt32(text.Split(':')[2]);
                AppState.NextOpenTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 加载时间
        /// </summary>
        public void LoadTime()
        {
            // The time is computed and the countdown shown before the timer starts.
            ResetTime();
            this.ShowCountdown();
            // The Enabled check keeps a second call from restarting the timer or adding the Tick
            // handler again while it runs.
            if (!this.RefreshTimer.Enabled)
            {
                this.RefreshTimer.Start();
                this.RefreshTimer.Tick += this.RefreshTimer_Tick;
            }
        }
    }
}
