using Microsoft.Win32;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WebSocketSharp;
namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        public void AppConfig()
        {
            // bool_8 is cleared by QuickOpen or by any listed app type, and is never set back to
            // true here.
            if (AppState.scaccountData_0.Configuration.QuickOpen || AppState.appType_0 == ConfigurationStatus.AppType.CXGGJ || AppState.appType_0 == ConfigurationStatus.AppType.YFENG || AppState.appType_0 == ConfigurationStatus.AppType.DPCGJ || AppState.appType_0 == ConfigurationStatus.AppType.BNGJ || AppState.appType_0 == ConfigurationStatus.AppType.BMGJ || AppState.appType_0 == ConfigurationStatus.AppType.QQTGJ || AppState.appType_0 == ConfigurationStatus.AppType.NBGJ || AppState.appType_0 == ConfigurationStatus.AppType.YSENGJ || AppState.appType_0 == ConfigurationStatus.AppType.NRLM || AppState.appType_0 == ConfigurationStatus.AppType.YRYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.TAGJ || AppState.appType_0 == ConfigurationStatus.AppType.YDGJ || AppState.appType_0 == ConfigurationStatus.AppType.BKCGJ || AppState.appType_0 == ConfigurationStatus.AppType.HZGJ || AppState.appType_0 == ConfigurationStatus.AppType.ZXGJ || AppState.appType_0 == ConfigurationStatus.AppType.UT8GJ || AppState.appType_0 == ConfigurationStatus.AppType.MZCGJ || AppState.appType_0 == ConfigurationStatus.AppType.DQGJ || AppState.appType_0 == ConfigurationStatus.AppType.FEICGJ || AppState.appType_0 == ConfigurationStatus.AppType.OEGJ || AppState.appType_0 == ConfigurationStatus.AppType.LMHGJ || AppState.appType_0 == ConfigurationStatus.AppType.HANYGJ || AppState.appType_0 == ConfigurationStatus.AppType.HUIY2GJ || AppState.appType_0 == ConfigurationStatus.AppType.CAIHGJ || AppState.appType_0 == ConfigurationStatus.AppType.SLTHGJ || AppState.appType_0 == ConfigurationStatus.AppType.LYSGJ || AppState.appType_0 == ConfigurationStatus.AppType.HENRGJ || AppState.appType_0 == ConfigurationStatus.AppType.RDYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.FLCGJ || AppState.appType_0 == ConfigurationStatus.AppType.CAITTGJ || AppState.appType_0 == ConfigurationStatus.AppType.QJCGJ || AppState.appType_0 == ConfigurationStatus.AppType.BWTGJ || AppState.appType_0 == ConfigurationStatus.AppType.WHCGJ || AppState.appType_0 == ConfigurationStatus.AppType.ZYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.CBLGJ || AppState.appType_0 == ConfigurationStatus.AppType.CLYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.LDYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.HKCGJ || AppState.appType_0 == ConfigurationStatus.AppType.SYYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.MTYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.DAZGJ || AppState.appType_0 == ConfigurationStatus.AppType.HDYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.ALGJGJ || AppState.appType_0 == ConfigurationStatus.AppType.KYYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.GJYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.CTXGJ || AppState.appType_0 == ConfigurationStatus.AppType.KXYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.JCXGJ || AppState.appType_0 == ConfigurationStatus.AppType.ZLJGJ || AppState.appType_0 == ConfigurationStatus.AppType.HCYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.SSHCGJ || AppState.appType_0 == ConfigurationStatus.AppType.HCZXGJ || AppState.appType_0 == ConfigurationStatus.AppType.BHGJ || AppState.appType_0 == ConfigurationStatus.AppType.XDBGJ || AppState.appType_0 == ConfigurationStatus.AppType.DYGJ || AppState.appType_0 == ConfigurationStatus.AppType.HONDGJ || AppState.appType_0 == ConfigurationStatus.AppType.QFGJ || AppState.appType_0 == ConfigurationStatus.AppType.XINCGJ || AppState.appType_0 == ConfigurationStatus.AppType.CYYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.BLGJ || AppState.appType_0 == ConfigurationStatus.AppType.WCGJ || AppState.appType_0 == ConfigurationStatus.AppType.XHHCGJ || AppState.appType_0 == ConfigurationStatus.AppType.MCGJ || AppState.appType_0 == ConfigurationStatus.AppType.YHSGGJ || AppState.appType_0 == ConfigurationStatus.AppType.QQGJ || AppState.appType_0 == ConfigurationStatus.AppType.XGLLGJ || AppState.appType_0 == ConfigurationStatus.AppType.HENDGJ || AppState.appType_0 == ConfigurationStatus.AppType.XTYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.TYGJ || AppState.appType_0 == ConfigurationStatus.AppType.XWYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.TIYUGJ || AppState.appType_0 == ConfigurationStatus.AppType.ZBYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.FNYXGJ || AppState.appType_0 == ConfigurationStatus.AppType.QFZXGJ || AppState.appType_0 == ConfigurationStatus.AppType.ZBEIGJ || AppState.appType_0 == ConfigurationStatus.AppType.JXINGJ || AppState.appType_0 == ConfigurationStatus.AppType.XQYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.JLGJ || AppState.appType_0 == ConfigurationStatus.AppType.VBYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.DF2GJ || AppState.appType_0 == ConfigurationStatus.AppType.HTXGJ || AppState.appType_0 == ConfigurationStatus.AppType.FXYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.NHMEIGJ || AppState.appType_0 == ConfigurationStatus.AppType.MSYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.FCGJ || AppState.appType_0 == ConfigurationStatus.AppType.TTYGJ || AppState.appType_0 == ConfigurationStatus.AppType.GNYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.BHYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.JDYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.CHYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.BYYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.HHYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.JCZXGJ || AppState.appType_0 == ConfigurationStatus.AppType.GJUEGJ || AppState.appType_0 == ConfigurationStatus.AppType.ZDZXGJ || AppState.appType_0 == ConfigurationStatus.AppType.HYUNGJ || AppState.appType_0 == ConfigurationStatus.AppType.HMEIGJ || AppState.appType_0 == ConfigurationStatus.AppType.TAIYGJ || AppState.appType_0 == ConfigurationStatus.AppType.CXCPGJ || AppState.appType_0 == ConfigurationStatus.AppType.LYYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.LINDGJ || AppState.appType_0 == ConfigurationStatus.AppType.XGANGJ || AppState.appType_0 == ConfigurationStatus.AppType.JBPGJ || AppState.appType_0 == ConfigurationStatus.AppType.JINDGJ || AppState.appType_0 == ConfigurationStatus.AppType.HCAIGJ || AppState.appType_0 == ConfigurationStatus.AppType.BLMGJ || AppState.appType_0 == ConfigurationStatus.AppType.YGYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.EHZGJ || AppState.appType_0 == ConfigurationStatus.AppType.BMYXGJ || AppState.appType_0 == ConfigurationStatus.AppType.FHYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.HMIGJ || AppState.appType_0 == ConfigurationStatus.AppType.MJYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.WFYLGJ || AppState.appType_0 == ConfigurationStatus.AppType.SYAOGJ)
            {
                AppState.bool_8 = false;
            }
            // Always set, whatever the app type.
            AppState.bool_10 = true;
            // Several types appear in both lists and get both settings. bool_9 is only ever raised
            // here, so an earlier true value remains.
            if (AppState.appType_0 == ConfigurationStatus.AppType.CSCGJ || AppState.appType_0 == ConfigurationStatus.AppType.ZZJT || AppState.appType_0 == ConfigurationStatus.AppType.LHLM || AppState.appType_0 == ConfigurationStatus.AppType.NRLM || AppState.appType_0 == ConfigurationStatus.AppType.HRCP || AppState.appType_0 == ConfigurationStatus.AppType.MDLM || AppState.appType_0 == ConfigurationStatus.AppType.JDGJ || AppState.appType_0 == ConfigurationStatus.AppType.SIJIGJ || AppState.appType_0 == ConfigurationStatus.AppType.JCLM3 || AppState.appType_0 == ConfigurationStatus.AppType.YDGJ || AppState.appType_0 == ConfigurationStatus.AppType.BNGJ || AppState.appType_0 == ConfigurationStatus.AppType.BMGJ || AppState.appType_0 == ConfigurationStatus.AppType.YFENG || AppState.appType_0 == ConfigurationStatus.AppType.DPCGJ)
            {
                AppState.bool_9 = true;
            }
            if (AppState.imkmxNjwOq() && !AppState.scaccountData_0.IsDL)
            {
                // The list is reset to the current platform alone, then skip names are removed. If
                // that platform is in the skip list, the list ends empty.
                AppState.scaccountData_0.Configuration.list_0 = new List<string>() { LotteryPT };
                if (AppState.scaccountData_0.Configuration.SkipPTNameList.Count > 0)
                {
                    foreach (string item in AppState.scaccountData_0.Configuration.SkipPTNameList)
                    {
                        AppState.scaccountData_0.Configuration.list_0.Remove(item);
                    }
                }
            }
            Pnl_AppName.Visible = AppState.scaccountData_0.Configuration.ViewAppName;
        }
        /// <summary>
        /// 根据注册表设置控件信息
        /// </summary>
        public void SetControlInfoByReg()
        {
            // The key depends on the window title up to its first 'V'; a title without 'V' is used
            // whole. Changing the title or AppCnName moves the settings to a new key, and the old
            // values are no longer read.
            ConfigFilePath = @"software\GARVERIA\CXGGJ\DlgConfig\" + AppState.AppCnName + @"\" + Text.Split('V')[0];
        
            // Settings are saved and restored from these same two lists, so a control added to one
            // list is both persisted and reloaded. The combo boxes are kept in the second list and
            // restored after the first.
            ControlsPrimary = new List<Control>() { this, Txt_KSStopBets, Txt_YLStopBets, Dtp_BetsBeginTime, Dtp_BetsEndTime,  Ckb_MN1, Ckb_MN2, Ckb_MN3, Ckb_MN4, Txt_MN1, Txt_MN2, Txt_MN3, Txt_MN4, Ckb_PlaySound, Ckb_LSBJ, Rdb_LSBJType, Rdb_LSBJExpect, Nm_LSBJExpect, Ckb_LSAutoRefresh, Nm_BetsTime,  Txt_TJPrize, Ckb_TJReset, Ckb_TJTimeRange, Dtp_TJTimeRange1, Dtp_TJTimeRange2, Nm_TJFindXS, Ckb_PlanShowHide, Ckb_BetsSort, Ckb_RrfreshPT, Ckb_Data, Ckb_OpenHint, Ckb_CloseMin, Nm_BTFNEdit, Ckb_BTFNEditSkip, SingleTargetCheckBox, Ckb_DQStopBets, Ckb_SBStopBets, Ckb_DeleteExpect, Nm_DeleteExpect, Rdb_ShareBets, Rdb_CGBets, Ckb_ZTTimes, Nm_ZTTimes, Ckb_ZTYLHT, Txt_ZTYLHT, Ckb_SLTT, Txt_SLTT, Ckb_FNZJHT, FnzjhtTextBox, Ckb_GBQKCK, Txt_GBQKCK, Ckb_ZTCJHT, ZhfnchNumTextBox, Ckb_CombinaBets, Nm_MTTZExpect, Ckb_MTTZExpect, Dtp_MTTZTime, Ckb_SaveLog, Tab_PlanListExTop, Ckb_LHBT, Ckb_DFNYLHT, Ckb_DQYLHT, Ckb_BDHT, Txt_DFNYLHT, Txt_DQYLHT, Ckb_BQKJ, Ckb_BDQKCK, Ckb_MultiDevice, rb_currency_rmb, rb_currency_usd};
            ControlsSecondary = new List<Control>() { Cbb_Lottery, Cbb_LSBJType, Cbb_BetsEndType, Cbb_TJPrize, Cbb_BTFNEdit, Cbb_ZTTimes, Cbb_MNBets };
          
            HelperUtils.smethod_116();
            ReloadLoginData("");
            method_159();
            // The defaults below apply only after the stored values are restored, so a saved
            // choice is never overwritten by them.
            HelperUtils.smethod_1(ControlsPrimary, ConfigFilePath);
            // If neither bet mode was stored, normal betting is the default.
            if (!(Rdb_CGBets.Checked || Rdb_ShareBets.Checked))
            {
                Rdb_CGBets.Checked = true;
            }
            // If no currency was stored, USD is the default.
            if (!(rb_currency_rmb.Checked || rb_currency_usd.Checked))
            {
                rb_currency_usd.Checked = true;
            }
            HelperUtils.smethod_3(ControlsSecondary, ConfigFilePath);
            SetPTLoginCountInfo();
            SetLotteryLoginCountInfo();
            // -1 means the stored text matched no item, or nothing was stored. Falling back to 0
            // requires a non-empty list.
            if (Cbb_Lottery.SelectedIndex == -1)
            {
                Cbb_Lottery.SelectedIndex = 0;
            }
            if (Cbb_ZTTimes.SelectedIndex == -1)
            {
                Cbb_ZTTimes.SelectedIndex = 0;
            }
            // These app types override the restored bet time and stop option on every start.
            if (AppState.appType_0 == ConfigurationStatus.AppType.YHGJ || AppState.appType_0 == ConfigurationStatus.AppType.YBGJ)
            {
                Nm_BetsTime.Value = 2M;
                Ckb_DQStopBets.Checked = false;
                if (AppState.appType_0 == ConfigurationStatus.AppType.YBGJ)
                {
                    HelperUtils.smethod_385(Cbb_Lottery, AppState.configurationStatus_0.LotteryDic["TXFFC"].Name);
                }
            }
            // Forced on every start regardless of the saved value; the combo must hold at least
            // five items.
            Cbb_LSBJType.SelectedIndex = 4;
            Dtp_LSDataRange.Value = DateTime.Now;
            // Both statistics range pickers start on the current moment.
            DateTime t = Dtp_TJDataRange2.Value = DateTime.Now;
            Dtp_TJDataRange1.Value = t;
        }
        /// <summary>
        /// 保存控件信息到注册表
        /// </summary>
        public void SaveControlInfoByReg()
        {
            // Uses the same lists and key as the restore, so the two stay symmetric.
            HelperUtils.smethod_0(ControlsPrimary, ConfigFilePath);
            HelperUtils.smethod_2(ControlsSecondary, ConfigFilePath);
            // The platform name is stored under its own value name, separate from the control
            // lists.
            HelperUtils.smethod_13(ConfigFilePath, "PTNameValue", Cbb_LoginPT.Text);
            BT_Main.SaveControlInfoByReg();
            TB_Main.SaveControlInfoByReg();
            HJFG_Main.SaveControlInfoByReg();
            TV_Main.SaveControlInfoByReg();
            SK_EX.SaveControlInfoByReg();
            SK_SX.SaveControlInfoByReg();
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
            // Values are keyed by StatusMessage plus the control name, so each StatusMessage value
            // has its own ID and password. An empty string is the default.
            Txt_ID.Text = HelperUtils.smethod_10(ConfigFilePath, StatusMessage + Txt_ID.Name, "");
            Txt_PW.Text = HelperUtils.smethod_10(ConfigFilePath, StatusMessage + Txt_PW.Name, "");
        }
        /// <summary>
        /// 保存平台信息
        /// </summary>
        public void SavePTInfoByReg()
        {
            // Must build the key the same way as SetPTInfoByReg, or the saved values will not be
            // read back.
            HelperUtils.smethod_13(ConfigFilePath, StatusMessage + Txt_ID.Name, Txt_ID.Text);
            HelperUtils.smethod_13(ConfigFilePath, StatusMessage + Txt_PW.Name, Txt_PW.Text);
        }
        /// <summary>
        /// 刷新最新开奖信息
        /// </summary>
        public void RefreshNewData()
        {
            // Nothing is shown for missing or empty data. Index 0 is treated as the latest draw.
            if (AppState.list_0 == null || AppState.list_0.Count() == 0)
            {
                return;
            }
            // Hidden first so that only the PK6 branch can show it.
            Pnl_PK6OpenCode.Visible = false;
            ConfigurationStatus.OpenData openData = AppState.list_0[0];
            Console.WriteLine("RefreshNewData " + JsonConvert.SerializeObject(AppState.list_0));
            // A draw number longer than 10 characters gets an 8-point font so it fits.
            if (openData.Expect.Length > 10)
            {
                Lbl_CurrentExpect.Font = new Font(Lbl_CurrentExpect.Font.FontFamily, 8);
            }
            Lbl_CurrentExpect.Text = AppState.configurationStatus_0.Lottery.Name + @" 第 " + openData.Expect + " 期开奖号码";
            List<string> codeList = openData.CodeList;
            if (AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // Each branch swallows its own errors. If the code list is shorter than expected,
                // labels set before the failure take new text and the rest keep the previous draw.
                try
                {
                    CurrentCodePanel.Visible = false;
                    Pnl_CurrentOpenCode.Visible = false;
                    Pnl_CurrentCode2.Visible = true;
                    PK_CodeSmall.LoadOpenData(codeList);
                }
                catch { }
            }
            else if (AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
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
            else if (AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                try
                {
                    Pnl_CurrentOpenCode.Visible = true;
                    // "+" is tested before "-", so a code containing both is shown green with the
                    // "上" prefix. A code with neither gets the "持" prefix.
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
            else if (AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.LuckyHash || AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.LuckyDragonTiger || AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.TailBigSmall || AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.TailSingleDouble)
            {
                try
                {
                    Pnl_CurrentOpenCode.Visible = true;
                    lbl_currentOpenCode.Text = openData.Code;
                }
                catch { }
            }
            else if (AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D || AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.SumSingleDouble || AppState.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.Lucky28)
            {
                try
                {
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
            // These steps still run when a display branch failed.
            method_24(openData.Expect, true);
            ResetTime();
            AppState.configurationStatus_0.Lottery.IsLoadServerData = true;
            // A warning message takes priority over the configured scroll text and is shown in
            // red.
            if (!string.IsNullOrEmpty(AppStatus.WarnMessage))
            {
                Sct_Notice.ScrollText = AppStatus.WarnMessage;
                Sct_Notice.ForeColor = Color.Red;
            }
            else
            {
                Sct_Notice.ScrollText = AppState.scaccountData_0.Configuration.ScrollText;
                Sct_Notice.ForeColor = AppState.duTmTxKopf();
            }
            // The execution history grid gets one row per error message.
            HelperUtils.smethod_397(this.egv_ExecutionHistory, AppStatus.ErrorMessage.Count());
        }
        /// <summary>
        /// 获取当前选择彩种ID
        /// </summary>
        /// <returns></returns>
        public string GetSelectLotteryID()
        {
            // Returns an empty string when the combo text is not a known lottery, so callers must
            // handle an empty ID.
            string Lottery = Cbb_Lottery.Text;
            try
            {
                return AppState.dictionary_8[Lottery];
            }
            catch (Exception ex)
            {
                Console.WriteLine(Lottery + " " + ex.Message); return string.Empty;
            }
        }
        /// <summary>
        /// 过滤是否保留开奖数据
        /// </summary>
        public void FilterOpenData()
        {
            // Keeps at most the first 120 loaded draws: 500 draws gives 120, and 80 draws gives
            // 80. The grid row count follows.
            AppState.list_1.Clear();
            int num = 120;
            if (num > AppState.list_0.Count)
            {
                num = AppState.list_0.Count;
            }
            for (int i = 0; i < num; i++)
            {
                AppState.list_1.Add(AppState.list_0[i]);
            }
            int count = AppState.list_1.Count;
            HelperUtils.smethod_397(this.Egv_DataList, count);
        }
        /// <summary>
        /// 刷新开奖数据
        /// </summary>
        public void RefreshData(List<string> pList, ConfigurationStatus.LotteryType pLottery, int pDataCount)
        {
            try
            {
                this.LoadDataList(pList);
                // The bet processing and view refreshes run only when not in this mode and when
                // draws exist. Any error is logged, not rethrown.
                if (!AppState.bool_20 && AppState.list_0.Count > 0)
                {
                    if (Ckb_OpenHint.Checked)
                    {
                        method_31(GetOpenDataFirstExpect);
                    }
                    ProcessAutoBets();
                    SaveBetsPlans();
                    LoadBetsTime();
                    TV_Main.Tgv_TrendList_CellMouseClick(null, null);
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
                ErrorLogger.smethod_5(ex, "");
            }
        }
        /// <summary>
        /// 加载开奖数据
        /// </summary>
        public void LoadDataList(List<string> pList)
        {
            List<ConfigurationStatus.OpenData> list = new List<ConfigurationStatus.OpenData>();
            int count = pList.Count;
            // Cleared before parsing so it holds only entries from this load; it is passed by ref
            // to the parser.
            AppState.dictionary_6.Clear();
            for (int i = 0; i < count; i++)
            {
                // Empty lines are skipped, and lines the parser returns null for are dropped.
                if (!(pList[i] == ""))
                {
                    string pStr = pList[i];
                    ConfigurationStatus.OpenData openData = HelperUtils.smethod_320(pStr, AppState.configurationStatus_0.Lottery.ID, ref AppState.dictionary_6);
                    if (openData != null)
                    {
                        list.Add(openData);
                    }
                }
            }
            // The list is replaced as a whole, not appended to.
            AppState.list_0 = list;
            // The display is refreshed only while the platform login is active.
            if (AppState.list_0.Count > 0 && AppState.ptbase_0.PTLoginStatus)
            {
                FilterOpenData();
                RefreshNewData();
                RefreshMNYZControl();
            }
            if (!AppState.bool_7)
            {
                Ckb_Login.Enabled = true;
            }
            CheckBox ckb_DownMore = Ckb_DownMore;
            bool flag;
            Ckb_DownMore1.Visible = flag = AppState.scaccountData_0.Configuration.DownMore;
            ckb_DownMore.Visible = flag;
            // One-shot flag: the message shows once, then the flag is cleared. The last draw
            // number is empty when nothing was loaded.
            if (AppState.bool_16)
            {
                this.Ckb_DownMore.Enabled = (this.Ckb_DownMore1.Enabled = true);
                string text = (AppState.list_0.Count > 0) ? AppState.list_0[AppState.list_0.Count - 1].Expect : "";
                HelperUtils.smethod_55("下载历史开奖号码成功！\r\n最后一期的期号为【" + text + "】。", true, MessageBoxIcon.Asterisk, "");
                AppState.bool_16 = false;
            }
            // One-shot flag for the import message, handled the same way.
            if (AppState.bool_17)
            {
                Ckb_ImportCXG.Enabled = true;
                string text2 = (AppState.list_0.Count > 0) ? AppState.list_0[AppState.list_0.Count - 1].Expect : "";
                HelperUtils.smethod_55(string.Format("成功导入开奖数据【{0}】条！\r\n最后一期的期号为【{1}】。", AppState.list_0.Count, text2), true, MessageBoxIcon.Asterisk, "");
                AppState.bool_17 = false;
            }
        }
        /// <summary>
        /// 刷新模拟验证控件
        /// </summary>
        public void RefreshMNYZControl()
        {
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();
            AppState.dictionary_12.Clear();
            for (int i = 0; i < AppState.list_0.Count; i++)
            {
                ConfigurationStatus.OpenData openData = AppState.list_0[i];
                string expect = openData.Expect;
                if (i < 9)
                {
                    list2.Add(expect);
                }
                if (i >= AppState.list_0.Count - 10)
                {
                    list.Add(expect);
                }
                // Maps each draw number to its position, where 0 is the newest. If a draw number
                // appears twice, the later position wins.
                AppState.dictionary_12[expect] = i;
            }
            // The lookup is rebuilt even in this mode, but the combos are left untouched.
            if (AppState.bool_20)
            {
                return;
            }
            bool flag = false;
            if (Cbb_MNYZExpect1.Items.Count != 0)
            {
                // The lists are rebuilt only when the oldest loaded draw has changed or either
                // combo is empty, so the user's selection survives a normal refresh. The caller
                // must ensure list_0 is not empty here.
                if (Cbb_MNYZExpect1.Items[0].ToString() != AppState.list_0[AppState.list_0.Count - 1].Expect)
                {
                    flag = true;
                }
            }
            if (flag || Cbb_MNYZExpect1.Items.Count == 0 || Cbb_MNYZExpect2.Items.Count == 0)
            {
                // The start list holds the 10 oldest draws, reversed so the very oldest comes
                // first. The end list holds the 9 newest, with "最新一期" placed in front.
                list.Reverse();
                list2.Insert(0, "最新一期");
                HelperUtils.smethod_386(Cbb_MNYZExpect1, list);
                HelperUtils.smethod_386(Cbb_MNYZExpect2, list2);
                string text = HelperUtils.jpOqFxjNur(GetOpenDataFirstExpectString, 0);
                // The computed draw is applied only when it is one of the loaded draws.
                if (AppState.dictionary_12.ContainsKey(text))
                {
                    Cbb_MNYZExpect1.Text = text;
                }
            }
            CountMNYZExpect();
        }
        /// <summary>
        /// 计算模拟验证期数
        /// </summary>
        /// <returns></returns>
        public ConfigurationStatus.MNYZ CountMNYZExpect()
        {
            ConfigurationStatus.MNYZ mNYZ = null;
            string text = Cbb_MNYZExpect1.Text;
            string text2 = Cbb_MNYZExpect2.Text;
            // The "latest draw" entry stands for the first loaded draw number.
            if (text2 == "最新一期")
            {
                text2 = GetOpenDataFirstExpectString;
            }
            // Returns null, and leaves the count label unchanged, when either selection is not a
            // loaded draw.
            if (AppState.dictionary_12.ContainsKey(text) && AppState.dictionary_12.ContainsKey(text2))
            {
                int num = AppState.dictionary_12[text];
                int num2 = AppState.dictionary_12[text2];
                // Start minus end plus one, because index 0 is the newest draw. With the start at
                // index 99 and the end at index 0 this gives 100 draws. A start newer than the end
                // gives zero or less.
                int num3 = num - num2 + 1;
                Lbl_MNYZCountValue.Text = string.Format("{0}期", num3);
                mNYZ = new ConfigurationStatus.MNYZ(text, text2, num3);
            }
            return mNYZ;
        }
        public void ClearMNYZControl()
        {
            AppState.dictionary_12.Clear();
            Cbb_MNYZExpect1.Items.Clear();
            Cbb_MNYZExpect2.Items.Clear();
        }
        //加载中
        public void ThreadStart()
        {
            // Any previous progress window is closed first, so only one is open at a time.
            if (runProgress != null)
            {
                runProgress.Close();
            }
            runProgress = new FrmRunProgress("加载中...");
            runProgress.ButtonClick += new EventHandler<EventArgs>(method_28);
            runProgress.Show(new WindowWrap(this.Handle));
        }
        public void ThreadEnd()
        {
            // ThreadStart must have run before this; runProgress is not checked for null.
            runProgress.Close();
            HelperUtils.smethod_167();
            HelperUtils.SetForegroundWindow(this.Handle);
        }
        //跳转到智能投注
        public void method_39(string pValue)
        {
            ConfigurationStatus.Scheme scheme = GetSchemeOrSelected("");
            // Does nothing when no scheme is found.
            if (scheme != null)
            {
                string value = scheme.Name;
                SetTabSelected(this.Tap_BTCount.Tag.ToString(), true, true);
                HelperUtils.smethod_403(this.Tab_Main, this.Tap_BTCount.Text);
                BT_Main.SetSelectBTFN(value, pValue);
            }
        }
        //倍投计算的倍投填回方案，保存方案后生效
        public void SetSchemeBTPlan(string pFNName, string pValue)
        {
            if (!IsRefreshing)
            {
                HelperUtils.smethod_387(this.Egv_SchemeList, pFNName, 1);
                if (GetSelectedSchemeName() != pFNName)
                {
                    return;
                }
                Ckb_EditScheme_Click(null, null);
            }
            ConfigurationStatus.Scheme scheme = GetSchemeOrSelected("");
            if (IsRefreshing && scheme != null)
            {
                SetTabSelected(this.Tap_Scheme.Tag.ToString(), true, true);
                HelperUtils.smethod_403(this.Tab_Main, this.Tap_Scheme.Text);
                ApplyBTPlanValue(scheme, pValue);
            }
        }
        //跳转到自动投注
        public void SetFNPHUserID(string pValue)
        {
            ConfigurationStatus.AutoBets autoBets = GetOrCreateAutoBets("");
            // Refused while a plan is running, so the active bets are not changed under it.
            if (autoBets.PlanRun)
            {
                HelperUtils.smethod_55("投注正在进行中，无法设置！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            SetTabSelected(this.Tap_ZDBets.Tag.ToString(), true, true);
            HelperUtils.smethod_403(this.Tab_Main, this.Tap_ZDBets.Text);
            // The follow dialog opens only when the radio's caption equals "跟单投注".
            if (this.Rdb_ShareBets.Text == "跟单投注")
            {
                this.Rdb_ShareBets.Checked = true;
                FrmFollowBets frmFollowBets = new FrmFollowBets(this.ConfigFilePath, pValue);
                frmFollowBets.ShowDialog();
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
                // A non-numeric value leaves pAutoSec at 0.
                int.TryParse(this.Nm_fixSec.Text, out pAutoSec);
                string text = AppState.configurationStatus_0.CheckTimeInOpenTime(ref num, pAutoSec);
                // The result must be "H:M:S". Any parse error leaves dateTime_0 unchanged, because
                // the catch is empty.
                int hour = Convert.ToInt32(text.Split(':')[0]);
                int minute = Convert.ToInt32(text.Split(':')[1]);
                int second = Convert.ToInt32(text.Split(':')[2]);
                // The time is placed on today's date.
                AppState.dateTime_0 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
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
            ResetTime();
            this.method_42();
            // The tick handler is attached together with the start.
            if (!this.RefreshTimer.Enabled)
            {
                this.RefreshTimer.Start();
                this.RefreshTimer.Tick += new EventHandler(this.timer_0_Tick);
            }
        }
    }
}
