/*
 * Holds the control fields of the automatic betting form, together with read-only properties that
 * build folder paths and look up the current and next draw issues. Every path property starts from
 * HelperUtils.GetAppDirectory() and is recomputed on each read, so it follows whatever AppState
 * currently holds. The draw lookups chain together: GetOpenDataFirstExpectString calls
 * GetOpenDataFirstExpect, which calls GetOpenDataFirstExpectIndex, and that index switches to
 * AppState.MNYZ when AppState.IsMNYZ is set. NextExpect makes the same switch between MNYZ and the
 * Lbl_NextExpect label. SaveErrorVerifyCode moves a captured image into the folder that
 * VerifyCodeErrorPath points to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using IntelligentPlanning.CustomControls;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public field, so any code holding this form can read or replace the progress form
        /// directly, without going through a property.
        /// </summary>
        public FrmRunProgress runProgress;

        private IContainer ComponentContainer;
        /// <summary>
        /// In most field names the prefix matches the declared type, for example Pnl_ for Panel,
        /// Lbl_ for Label, Ckb_ for CheckBox, Cbb_ for ComboBox or ImageComboBox, Egv_ for
        /// CustomGrid and Tap_ for TabPage. A few names break the pattern, such as Pnl_TJDataHint,
        /// which is a Label, so check the type before relying on the prefix.
        /// </summary>
        private Panel Pnl_Main;
        private Panel Pnl_OpenData;
        private Panel Pnl_DataMain;
        private Panel Pnl_UserLogin1;
        private Label Lbl_BetsExpectValue;
        private Label Lbl_BetsExpectKey;
        private Panel Pnl_DataTop;
        private Label Lbl_BankBalanceValue;
        private Label Lbl_BankBalanceKey;
        private Label Lbl_SelectBalanceType;
        private Label Lbl_IDValue;
        private Label Lbl_IDKey;
        private Label Lbl_KSStopBets;
        private Label Lbl_YLStopBets;
        private Label Lbl_StopBets;
        private Panel Pnl_DataBottom1;
        private Panel Pnl_UserLogin2;
        private Label PasswordLabel;
        private Label Lbl_ID;
        private Panel Pnl_Bets;
        private NumTextBox Txt_KSStopBets;
        private NumTextBox Txt_YLStopBets;
        /// <summary>
        /// This is the Windows Forms timer, so its Tick event runs on the UI thread and handlers
        /// may update the controls declared here without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer RefreshTimer;
        private Panel Pnl_Bets1;
        private Panel RowPanel;
        private CustomGrid Egv_PlanList;
        private Panel Pnl_PlanListTop;
        private Label Lbl_BetsGainPlanValue;
        private Label Lbl_BetsGainPlanKey;
        private Panel Pnl_BetsInfoTop2;
        private Button Btn_Bets;
        private Label Lbl_LoginHint;
        private Panel Pnl_Top;
        private ToolTip MainToolTip;
        private NotifyIcon TrayIcon;
        private ContextMenuStrip Cms_Menu;
        private ToolStripMenuItem Tsm_Vis;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem Tsm_Colse;
        private Panel Pnl_BetsLeft;
        private Panel Pnl_BetsRight;
        private Panel Pnl_BetsInfoMain;
        private Label Lbl_LoginPT;
        private TabControl Tab_Main;
        private TabPage Tap_ZDBets;
        private DateTimePicker Dtp_BetsBeginTime;
        private CheckBox Ckb_BetsBeginTime;
        private DateTimePicker Dtp_BetsEndTime;
        private CheckBox Ckb_BetsEndTime;
        private Panel Pnl_BetsInfoTop1;
        private NumTextBox Txt_MN1;
        private CheckBox Ckb_MN1;
        private NumTextBox Txt_MN2;
        private CheckBox Ckb_MN2;
        private Panel Pnl_RrfreshPT;
        private CustomGrid Egv_PTLineList;
        private Panel Pnl_PTRefresh;
        private CheckBox Ckb_PlaySound;
        private Label Lbl_BetsKey;
        private Label Lbl_BetsValue;
        private TabPage Tap_Scheme;
        private Panel Pnl_Scheme;
        private Panel Pnl_SchemeLeft;
        private Panel Pnl_SchemeMain;
        private CustomGrid Egv_SchemeList;
        private Panel Pnl_SchemeTop2;
        private Panel Pnl_SchemeTop1;
        private Panel Pnl_SchemeInfo;
        private Label Lbl_FNName;
        private Label Lbl_FNCHType;
        private ComboBox Cbb_FNCHType;
        private TextBox Txt_FNName;
        private NumTextBox Txt_MN4;
        private CheckBox Ckb_MN4;
        private NumTextBox Txt_MN3;
        private CheckBox Ckb_MN3;
        private Panel Pnl_BetsInfoTop;
        private Panel Pnl_BetsInfoTopLeft;
        private Panel Pnl_BetsInfoTopMain;
        private Panel Pnl_BetsInfoTopRight;
        private Label Lbl_MNBetsGainPlanValue;
        private Label Lbl_MNBetsGainPlanKey;
        private Label Lbl_MNBets;
        private Label Lbl_MNBetsMoneyPlanValue;
        private Label Lbl_MNBetsMoneyPlanKey;
        private Label Lbl_BetsMoneyPlanValue;
        private Label Lbl_BetsMoneyPlanKey;
        private TabPage Tap_LSData;
        private Panel Pnl_LSData;
        private Panel Pnl_LSDataTop;
        private Label LsDataRangeLabel;
        private DateTimePicker Dtp_LSDataRange;
        private Label Lbl_LSLotteryKey;
        private ComboBox Cbb_LSFN;
        private Label Lbl_LSFN;
        private Button Btn_LSRefresh;
        private Panel Pnl_LSDataMain;
        private CustomGrid Egv_LSDataList;
        private Panel Pnl_BetsInfoMN;
        private CheckBox Ckb_LSBJ;
        private ComboBox Cbb_LSBJType;
        private NumericUpDown Nm_LSBJExpect;
        private Label Lbl_LSBJExpect2;
        private ComboBox Cbb_BetsEndType;
        private RadioButton Rdb_LSBJExpect;
        private RadioButton Rdb_LSBJType;
        private Panel Pnl_BetsInfoTopRight1;
        private CheckBox Ckb_LSAutoRefresh;
        private TabPage Tap_BTCount;
        private TabPage TjTabPage;
        private Panel Pnl_TJData;
        private Panel Pnl_TJDataMain;
        private CustomGrid Egv_TJDataList1;
        private Panel Pnl_TJDataTop;
        private DateTimePicker Dtp_TJDataRange1;
        private Label Lbl_TJDataRange;
        private Label Lbl_TJData;
        private Label Lbl_TJFN;
        private ComboBox Cbb_TJFN;
        private Label Lbl_TJLotteryKey;
        private Label TjPrizeLabel;
        private NumTextBox Txt_TJPrize;
        private DateTimePicker Dtp_TJTimeRange2;
        private Label Lbl_TJTime;
        private DateTimePicker Dtp_TJTimeRange1;
        private CheckBox Ckb_TJTimeRange;
        private CheckBox Ckb_TJReset;
        private DateTimePicker Dtp_TJDataRange2;
        private Panel Pnl_TJRight1;
        private Button Btn_TJRefresh;
        private Panel Pnl_TJDataTop1;
        private Label Pnl_TJDataHint;
        private Panel Pnl_TJDataTop2;
        private Panel Pnl_TJDataFind;
        private CustomGrid Egv_TJDataList2;
        private Label Lbl_TJFindXS;
        private Label Lbl_LSRefreshHint;
        private CheckBox Ckb_ViewTop;
        private Panel Pnl_TJRight3;
        private Label Lbl_TJRefreshHint;
        private Label Lbl_BetsCountValue;
        private Label Lbl_BetsCountKey;
        private TextBox Txt_ID;
        private TextBox Txt_PW;
        private CheckBox Ckb_TJTop;
        private Label Lbl_Lottery;
        private Panel Pnl_LTUserInfo;
        private CheckBox Ckb_RrfreshPT;
        private CheckBox Ckb_LeftInfo;
        private Panel Pnl_AppName;
        private TextBox Txt_AppName;
        private Label Lbl_AppName;
        private CheckBox Ckb_Data;
        private CheckBox Ckb_OpenHint;
        private FNDMLHLine DmlhLine;
        private Label Lbl_BetsTime2;
        private Label Lbl_BetsTime1;
        private NumericUpDown Nm_BetsTime;
        private TabPage Tap_BTFN;
        private Panel Pnl_BTFN;
        private Panel Pnl_BTFNMain;
        private CustomGrid Egv_BTFNTimesList;
        private Panel Pnl_TimesBottom;
        private Panel Pnl_BTFNList;
        private CustomGrid Egv_BTFNMain;
        private Panel Pnl_FNBottom;
        private Label Lbl_ZQLValue;
        private Label Lbl_ZQLKey;
        private Label Lbl_LGMaxValue;
        private Label Lbl_LGMaxKey;
        private Label Lbl_LZMaxValue;
        private Label Lbl_LZMaxKey;
        private ComboBox Cbb_TJPrize;
        private Label Lbl_TJPlayValue;
        private NumericUpDown Nm_TJFindXS;
        private Label Lbl_LSLotteryValue;
        private Label Lbl_TJLotteryValue;
        private Label Lbl_TJPlayKey;
        private FNGJKMTMLine GjkmtmLine;
        private StatusStrip Stp_Hint;
        private ToolStripStatusLabel Tsp_PeopleKey;
        private ToolStripStatusLabel Tsp_PeopleValue;
        private ToolStripStatusLabel Tsp_LoginKey;
        private ToolStripStatusLabel Tsp_LoginValue;
        private CheckBox Ckb_CloseMin;
        private ToolStripStatusLabel Tsp_QQKey;
        private ToolStripStatusLabel Tsp_QQValue;
        private Panel Pnl_LSDataTop1;
        private Panel Pnl_LSDataRight;
        private Panel Pnl_LSDataLeft;
        private Label Lbl_LSPlayKey;
        private Label Lbl_LSPlayValue;
        private FNLRWCHLine LrwchLine;
        private FNWJJHLine WjjhLine;
        private CheckBox Ckb_BetsSort;
        private Panel Pnl_BetsInfoTop2Left;
        private CheckBox Ckb_BTFNEditSkip;
        private NumericUpDown Nm_BTFNEdit;
        private ComboBox Cbb_BTFNEdit;
        private Label Lbl_BTFNEdit;
        private Label Lbl_IDHint;
        private ToolStripStatusLabel Tsp_QQGroupKey;
        private ToolStripStatusLabel Tsp_QQGroupValue;
        private FNSJCHLine SjchLine;
        private Panel Pnl_DataBottom;
        private CustomGrid Egv_DataList;
        private Panel Pnl_GG;
        private PictureSwitch Piw_Main;
        private CheckBox SingleTargetCheckBox;
        private ErrorProvider InputErrorProvider;
        private FNGJDMLHLine GjdmlhLine;
        private ToolStripStatusLabel Tsp_HintKey;
        private ToolStripStatusLabel HintValueLabel;
        private FNYLCHLine YlchLine;
        private FNZJCHLine ZjchLine;
        private FNZGCHLine fNZGCHLine;
        private FNKMTMLine KmtmLine;
        private Label Lbl_FNEncrypt;
        private CheckBox Ckb_PlanShowHide;
        private Panel Pnl_BetsInfoExpect;
        private CheckBox Ckb_MNBets;
        private CheckBox Ckb_DQStopBets;
        private CheckBox Ckb_SBStopBets;
        private Panel Pnl_LTUserInfoTop;
        private Panel Pnl_BetsInfoMNRight;
        private Panel Pnl_PlanListBottom;
        private CheckBox Ckb_DeleteExpect;
        private NumericUpDown Nm_DeleteExpect;
        private Panel Pnl_Info;
        private Panel Pnl_InfoRight;
        private Panel Pnl_Scroll;
        private ScrollingText Sct_Notice;
        private Panel Pnl_NoticeLeft;
        private PictureBox Pic_Notice;
        private BTCount BT_Main;
        private TabPage Tap_TBCount;
        private TBCount TB_Main;
        private Label Lbl_GJFNEncrypt;
        private FNGDQMLine GdqmLine;
        private Label Lbl_BetsHint;
        private Panel Pnl_CurrentExpect;
        private Panel CurrentCodePanel;
        private Label Lbl_CurrentCode2;
        private Label Lbl_CurrentCode1;
        private Label Lbl_CurrentCode5;
        private Label Lbl_CurrentCode4;
        private Label Lbl_CurrentCode3;
        private Panel Pnl_CurrentCode2;
        private PK10CodeLineSmall PK_CodeSmall;
        private PK6CodeLineSmall PK6CodeSmall;
        private Label Lbl_NextExpect;
        private Label Lbl_NextTime;
        private Label Lbl_CurrentExpect;
        private CheckBox Ckb_DeleteLine;
        private CheckBox Ckb_AddLine;
        private CheckBox Ckb_RrfreshPTLine;
        private CheckBox Ckb_RefreshUser;
        private CheckBox Ckb_Login;
        private CheckBox Ckb_ClearBetsList;
        private CheckBox Ckb_AddScheme;
        private CheckBox Ckb_CopyScheme;
        private CheckBox Ckb_DeleteScheme;
        private CheckBox Ckb_EditScheme;
        private CheckBox Ckb_BatchEdit;
        private CheckBox Ckb_SaveScheme;
        private CheckBox Ckb_CancelScheme;
        private CheckBox Ckb_LSStop;
        private CheckBox Ckb_TJStop;
        private CheckBox Ckb_TJFindXS;
        private CheckBox Ckb_AutoSizeTJ;
        private CheckBox Ckb_DeleteBTFN;
        private CheckBox Ckb_AddBTFN;
        private CheckBox Ckb_BTFNEdit;
        private CheckBox Ckb_SaveTimes;
        private CheckBox Ckb_DeleteTimes;
        private CheckBox Ckb_AddTimes;
        private CheckBox Ckb_EditTimes;
        private CheckBox Ckb_ClearTimes;
        private CheckBox Ckb_TBCount;
        private CheckBox Ckb_AppName;
        private CheckBox Ckb_PWPaste;
        private CheckBox Ckb_PWClear;
        private Label Lbl_AppHint;
        private TabPage Tap_ZBJ;
        private CheckBox Ckb_ShowHideUser;
        private Panel Pnl_SchemeBottom;
        private CheckBox Ckb_ShareSchemeManage;
        private CheckBox Ckb_ShareScheme;
        private CheckBox Ckb_ExportScheme;
        private CheckBox Ckb_ImportScheme;
        private CheckBox Ckb_ClearScheme;
        private ToolTip HintToolTip;
        private Panel Pnl_BetsType;
        private RadioButton Rdb_ShareBets;
        private RadioButton Rdb_CGBets;
        private CheckBox Ckb_ShareBetsManage;
        private Label Lbl_ShareBetsHint;
        private TabPage Tap_Setting;
        private Panel Pnl_Setting;
        private CustomGrid Egv_ShowTapList;
        private TabPage Tap_HJFG;
        private HJFGCount HJFG_Main;
        private TabPage Tap_TrendView;
        private TrendView TV_Main;
        private TabPage Tap_ShrinkEX;
        private ShrinkEX SK_EX;
        private TabPage Tap_ShrinkSX;
        private ShrinkSX SK_SX;
        private Panel Pnl_SchemeShare;
        private FNLHKMTMLine LhkmtmLine;
        private Panel Pnl_PlanListExTop;
        private NumericUpDown Nm_ZTTimes;
        private CheckBox Ckb_ZTTimes;
        private Label Lbl_ZTYLHTValue;
        private Label Lbl_ZTYLHTKey;
        private NumTextBox Txt_ZTYLHT;
        private CheckBox Ckb_ZTYLHT;
        private Label Lbl_ZTYLHTGainValue;
        private Label Lbl_ZTYLHTGainKey;
        private Label Lbl_ZTTimes;
        private ComboBox Cbb_ZTTimes;
        private CheckBox Ckb_DownMore;
        private CheckBox Ckb_TJPT;
        private ImageComboBox Cbb_LoginPT;
        private ImageComboBox Cbb_BalanceType;
        private Label Lbl_FNZJHTValue;
        private Label Lbl_FNZJHTKey;
        private CheckBox Ckb_FNZJHT;
        private NumTextBox Txt_SLTT;
        private CheckBox Ckb_SLTT;
        private NumTextBox FnzjhtTextBox;
        private CheckBox Ckb_XYPT;
        private Panel Pnl_Expect;
        private CheckBox Ckb_HMBG;
        private ComboBox Cbb_MNBets;
        private FNCJKMTMLine CjkmtmLine;
        private CheckBox GbqkckCheckBox;
        private Label Lbl_GBQKCKGainValue;
        private Label Lbl_GBQKCKGainKey;
        private Label Lbl_GBQKCKValue;
        private Label Lbl_GBQKCKKey;
        private NumTextBox Txt_GBQKCK;
        private CheckBox Ckb_GBQKCK;
        private CheckBox Ckb_GFCP;
        private FNZHFNCHLine ZhfnchLine;
        private NumTextBox ZhfnchNumTextBox;
        private Label Lbl_ZTCJHTValue;
        private Label Lbl_ZTCJHTKey;
        private CheckBox Ckb_ZTCJHT;
        private Label Lbl_MNYZExpect;
        private ImageComboBox Cbb_MNYZExpect1;
        private CheckBox SimulatedVerifyCheckBox;
        private Label Lbl_MNYZCountValue;
        private Label Lbl_MNYZCountKey;
        private ImageComboBox Cbb_MNYZExpect2;
        private Panel Pnl_MNYZ;
        private Panel Pnl_DeleteExpect;
        private FNZHFNLTLine ZhfnltLine;
        private CheckBox Ckb_CombinaBets;
        private NumericUpDown Nm_MTTZExpect;
        private CheckBox Ckb_MTTZExpect;
        private DateTimePicker Dtp_MTTZTime;
        private Label Lbl_MTTZExpect;
        private Panel Pnl_TJRight2;
        private CheckBox Ckb_ImportCXG;
        private CheckBox Ckb_SaveLog;
        private CheckBox Ckb_QSGain;
        private TabControl Tab_PlanListExTop;
        private TabPage Tap_ExHT;
        private TabPage Tap_ExTT;
        private TabPage Tap_ExMain;
        private CheckBox Ckb_LHBT;
        private Label Lbl_DQYLHTValue;
        private Label Lbl_DQYLHTKey;
        private CheckBox Ckb_DQYLHT;
        private NumTextBox Txt_DQYLHT;
        private Label Lbl_BDHTValue;
        private Label Lbl_BDHTKey;
        private CheckBox Ckb_BDHT;
        private Label Lbl_DFNYLHTValue;
        private Label Lbl_DFNYLHTKey;
        private CheckBox Ckb_DFNYLHT;
        private NumTextBox Txt_DFNYLHT;
        private CheckBox Ckb_BQKJ;
        private CheckBox Ckb_DownMore1;
        private CheckBox Ckb_BDQKCK;
        private CheckBox Ckb_MultiDevice;
        private ImageComboBox Cbb_Lottery;
        private bool IsUIReady;
        private List<CheckBox> CheckBoxesPrimary;
        private List<Button> ButtonsList;
        private List<CheckBox> CheckBoxesSecondary;
        private List<RadioButton> RadioButtonsList;
        private List<Label> LabelsList;
        private List<ComboBox> ComboBoxesList;
        private List<string> DefaultSchemeCHTypes;
        private bool IsEditingScheme;
        private int RetryCount;
        private string[] ExpectValues;
        private List<string> OpenLotteryList;
        private List<Control> ControlsPrimary;
        private List<Control> ControlsSecondary;
        private TabPage Tap_ExecutionHistory;
        private IContainer components;
        private CustomGrid egv_ExecutionHistory;
        private Panel Pnl_CurrentOpenCode;
        private Label lbl_currentOpenCode;
        private Panel Pnl_PK6OpenCode;
        private Label lbl_pk6OpenCode;
        private GroupBox gb_currency;
        private RadioButton rb_currency_usd;
        private RadioButton rb_currency_rmb;

        /// <summary>
        /// Ends with a backslash so file names can be appended directly. The other
        /// verification-code properties build on this value.
        /// </summary>
        public static string VerifyCodePath { get { return HelperUtils.GetAppDirectory() + @"\VerifyCode\"; } }

        /// <summary>
        /// Fixed file name inside VerifyCodePath, giving for example
        /// &lt;app&gt;\VerifyCode\VerifyCode.png. Each capture therefore uses the same path unless
        /// the file is moved away, as SaveErrorVerifyCode does.
        /// </summary>
        public static string VerifyCodeFile { get { return AutoBetsWindow.VerifyCodePath + @"VerifyCode.png"; } }

        /// <summary>
        /// Built by appending to VerifyCodePath, so the error folder always sits inside the
        /// verification-code folder and moves with it.
        /// </summary>
        public static string VerifyCodeErrorPath { get { return AutoBetsWindow.VerifyCodePath + @"\ErrorList\"; } }

        /// <summary>
        /// A separate root folder under the application directory. Unlike SchemePath it has no
        /// lottery or group subfolder, so every lottery shares it.
        /// </summary>
        public static string BTFNPath { get { return HelperUtils.GetAppDirectory() + @"\GJBTScheme\"; } }

        /// <summary>
        /// Returns the upcoming issue number. When AppState.IsMNYZ is set it comes from
        /// MNYZ; otherwise it is read back from the label text.
        /// </summary>
        public string NextExpect
        {
            get
            {
                // Starts empty. This is also the value returned when not in MNYZ mode and
                // Lbl_NextExpect shows no text.
                string s = "";
                // The MNYZ branch ignores the label completely, so in that mode the label text has
                // no effect on the result.
                if (AppState.IsMNYZ)
                {
                    // Returned exactly as stored, with no splitting, unlike the label branch
                    // below.
                    s = AppState.MNYZ.CurrentExpect;
                }
                else
                {
                    // Reads the text currently shown to the user, so the result is only as current
                    // as the last update of Lbl_NextExpect.
                    s = Lbl_NextExpect.Text;
                    // Guards the split below. An empty label gives back the empty string set
                    // above.
                    if (s != "")
                    {
                        // Takes the second space-separated token. For example, "Next 1234 10:00"
                        // gives "1234". A non-empty text with no space splits into one element,
                        // and indexing [1] then throws IndexOutOfRangeException. Two spaces in a
                        // row give an empty second token.
                        s = s.Split(' ')[1];
                    }
                }
                return s;
            }
        }

        /// <summary>
        /// Turns the null result of GetOpenDataFirstExpect into an empty string, so callers that
        /// only need the issue number can skip the null check. It follows the same MNYZ-aware
        /// index.
        /// </summary>
        public string GetOpenDataFirstExpectString
        {
            get
            {
                // Read once into a local, so the index and list lookup run a single time per call.
                ConfigurationStatus.OpenData openData = GetOpenDataFirstExpect;
                if (openData != null)
                {
                    return openData.Expect;
                }
                // Reached when OpenDataList has no entry at the chosen index, including when the
                // list is empty.
                return "";
            }
        }

        /// <summary>
        /// Returns the draw record at GetOpenDataFirstExpectIndex. It returns null when OpenDataList is
        /// empty or shorter than that index, so callers must check for null.
        /// </summary>
        public ConfigurationStatus.OpenData GetOpenDataFirstExpect
        {
            get
            {
                // Taken from the property below, so in MNYZ mode this points at MNYZ.CurrentIndex
                // instead of the newest entry at 0.
                int index = this.GetOpenDataFirstExpectIndex;

                // Bounds check with <=. With Count 3, index 3 returns null and index 2 returns the
                // third record. AppState.OpenDataList itself must not be null, or reading Count
                // throws NullReferenceException.
                if (AppState.OpenDataList.Count <= index)
                    return null;

                // Returns the shared list element itself, so changes made through it show in
                // AppState.OpenDataList.
                return AppState.OpenDataList[index];
            }
        }

        /// <summary>
        /// Index into AppState.OpenDataList used as the first draw. It is 0 by default.
        /// </summary>
        public int GetOpenDataFirstExpectIndex
        {
            get
            {
                // Index 0 is used whenever MNYZ mode is off, even if MNYZ still holds a
                // CurrentIndex from an earlier run.
                var index = 0;
                // MNYZ.CurrentIndex is used only when IsMNYZ is set and MNYZ exists. A value
                // of -1 counts as unset and falls back to 0.
                if (AppState.IsMNYZ && AppState.MNYZ != null  && AppState.MNYZ.CurrentIndex != -1)
                    index = AppState.MNYZ.CurrentIndex;
                // For example, with IsMNYZ set and CurrentIndex 5 this returns 5. With IsMNYZ
                // cleared it returns 0 whatever CurrentIndex is.
                return index;
            }
        }

        /// <summary>
        /// Plan lists are kept per platform, lottery and account:
        /// &lt;root&gt;\BetsPlanList\&lt;PTID&gt;\&lt;Lottery.ID&gt;\&lt;account ID&gt;\. Switching
        /// any of the three points to a different folder. This throws NullReferenceException if
        /// CurrentPT, Config or AccountData is null.
        /// </summary>
        public string BetsPlanListPath
        {
            get
            {
                // Rebuilt on every read, so a path kept by a caller before switching platform,
                // lottery or account still points at the old folder. The ID values are joined
                // exactly as they are, with no checks and no escaping.
                return HelperUtils.GetAppDirectory() + @"\BetsPlanList\" + AppState.CurrentPT.PTID + @"\" + AppState.Config.Lottery.ID + @"\" + AppState.AccountData.ID + @"\";
            }

        }

        /// <summary>
        /// The root Scheme folder without any group subfolder. Every SchemePath folder is a direct
        /// child of this one, so listing it shows all group folders together with any files stored
        /// at the root.
        /// </summary>
        public string SchemeOldPath
        {
            get
            {
                return HelperUtils.GetAppDirectory() + @"\Scheme\";
            }
        }

        /// <summary>
        /// Schemes are grouped by Lottery.GroupString, not by lottery ID, so lotteries that share a
        /// group string read and write the same folder. This needs Config and its
        /// Lottery to be set.
        /// </summary>
        public string SchemePath
        {
            get
            {
                // For example, a GroupString of "G" gives <app>\Scheme\G\. An empty GroupString
                // gives two backslashes in a row at the end, so the result points at the root
                // Scheme folder.
                return HelperUtils.GetAppDirectory() + @"\Scheme\" + AppState.Config.Lottery.GroupString + @"\";
            }
        }

        /// <summary>
        /// Moves the file rather than copying it, so pFile no longer exists once this returns.
        /// pFile must exist, or File.Move throws FileNotFoundException.
        /// </summary>
        public void SaveErrorVerifyCode(string pFile)
        {
            // Read once, so the folder that is created and the destination path share the same
            // base.
            string errorDir = AutoBetsWindow.VerifyCodeErrorPath;
            // DateTime.Now.ToOADate() gives a day count since 30 December 1899, with the time of
            // day as its fractional part, formatted using the current culture's decimal separator.
            // Two calls within the same clock tick produce the same name, and File.Move then
            // throws IOException because the destination already exists.
            string errorFile = errorDir + string.Format("VerifyCode_{0}.png", DateTime.Now.ToOADate());
            // Creates the error folder before the move, because File.Move throws
            // DirectoryNotFoundException when the destination folder is missing.
            HelperUtils.CreateFolder(errorDir);
            // The source and destination may be on different volumes. File.Move then copies the
            // file and deletes the source, and a failure part way can leave the source in place.
            File.Move(pFile, errorFile);
        }

    }
}
