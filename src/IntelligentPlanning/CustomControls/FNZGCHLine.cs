/*
 * Edits one "重号" betting scheme as a WinForms user control and turns its settings into a
 * ConfigurationStatus.FNZGCH, or fills the control back from one. The Load handler runs once and
 * builds the shared lists (moreControls, positionCheckBoxes) that SetControlValue,
 * UpdateMoreVisible and SetPositionList read, so it must run before those are called.
 * SetControlValue copies a saved scheme into the controls, and GetControlValue validates the
 * inputs in order and returns null with pError set on the first failure. UpdatePlan previews the
 * current bet codes from AppState.OpenDataList through the static GetZJPlanValue. The static
 * GetPlanValue compares the latest draw with the previous one and yields codes only when the count
 * of equal positions matches ZGCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace IntelligentPlanning.CustomControls
{
    public partial class FNZGCHLine : System.Windows.Forms.UserControl
    {
        #region 变量定义

        /// <summary>
        /// Labels that get the shared label style at load; only Lbl_Name and Lbl_NumberValue are
        /// put in it.
        /// </summary>
        public List<Label> LabelList;
        public List<Button> ButtonList;
        /// <summary>
        /// Passed to the registry load and save helpers together with regPath; both lists are
        /// created anew on each SetControlInfoByReg call.
        /// </summary>
        private List<Control> regControlList;
        private List<Control> regComboBoxList;
        /// <summary>
        /// Controls shown only while the extra-settings section is open; set at load to just
        /// Pnl_More.
        /// </summary>
        private List<Control> moreControls;
        /// <summary>
        /// 是否显示更多参数
        /// </summary>
        private bool isMoreVisible = false;
        /// <summary>
        /// Position boxes in the order 万, 千, 百, 十, 个, so index 0 is the leftmost position and index
        /// 4 the rightmost; the default selection in Cbb_PlayName_SelectedIndexChanged relies on
        /// this order.
        /// </summary>
        private List<CheckBox> positionCheckBoxes;
        /// <summary>
        /// Builds a new list on each read, holding every number that can be bet for the current
        /// lottery group. PK10 uses the ten two-digit strings "01" to "10", PK6 uses "01" to "06",
        /// and any other group uses the digits "0" to "9". The anti-set in GetZJPlanValue subtracts
        /// draw numbers from this list, so the strings must match the format of the draw codes
        /// exactly.
        /// </summary>
        private static List<string> LegalBetList
        {
            get
            {
                if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
                    return new List<string> { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10" };
                else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
                    return new List<string> { "01", "02", "03", "04", "05", "06" };

                else
                    return new List<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            }
        }
        #endregion
        /// <summary>
        /// 方案显示提示
        /// </summary>
        public string Hint
        {
            get { return Lbl_Name.Text; }
            set { Lbl_Name.Text = value; }
        }
        /// <summary>
        /// 玩法名称
        /// </summary>
        public string Play
        {
            get
            {
                // The play is identified by the concatenated type and name text, for example "定位胆"
                // plus the chosen name; GetPosition and NeedsRXWZ match against this string.
                return Cbb_PlayType.Text + Cbb_PlayName.Text;
            }
        }
        /// <summary>
        /// 玩法信息
        /// </summary>
        public ConfigurationStatus.PlayBase PlayInfo
        {
            get
            {
                // Looks up the play definition from the two combo texts; its IndexList count is
                // how many positions the play needs.
                return HelperUtils.GetPlayBase(Cbb_PlayType.Text, Cbb_PlayName.Text);
            }
        }
        public FNZGCHLine()
        {
            InitializeComponent();
        }
        #region 事件
        /// <summary>
        /// Set at the end of the first Load; UpdatePlan and Ckb_WZ_CheckedChanged do nothing until
        /// it is true, so that changes made while the control is still being set up do not compute
        /// plans.
        /// </summary>
        private bool isLoaded = false;
        private void FNZGCHLine_Load(object sender, EventArgs e)
        {
            // Load can fire more than once (for example when the control is re-parented), so the
            // setup is guarded to run only the first time.
            if (!isLoaded)
            {
                LabelList = new List<Label>() { Lbl_Name, Lbl_NumberValue };
                HelperUtils.ApplyLabelStyles(LabelList);
                moreControls = new List<Control>() { Pnl_More };
                Ckb_More.ForeColor = AppState.GetHintColor();
                Lbl_MoreHint.ForeColor = AppState.GetGainColor();
                HelperUtils.SetErrorHint(errorProvider, Ckb_BetsJK, "当方案历史中挂情况满足设定条件时开始投注（0表示挂，1表示中），例如设置000就表示连挂3期后开始投注。");

                positionCheckBoxes = new List<CheckBox> { Ckb_WZ1, Ckb_WZ2, Ckb_WZ3, Ckb_WZ4, Ckb_WZ5 };
                List<CheckBox> list = new List<CheckBox>() { Ckb_EditJK,Ckb_BTCount, Ckb_BTFN, Ckb_More, Ckb_RefreshBets };
                HelperUtils.ApplyCheckBoxStyles(list);
                HelperUtils.SetupUnitCombos(Cbb_Unit, Cbb_Mode);
                // All the simulated and real bet switch controls share one visibility, hidden when
                // the account configuration asks to hide them.
                Ckb_MN4.Visible = Lbl_MNBets.Visible = Txt_MN4.Visible = Ckb_MN3.Visible = Txt_MN3.Visible = Ckb_MN2.Visible = Txt_MN2.Visible = Ckb_MN1.Visible = Txt_MN1.Visible = !AppState.AccountData.Configuration.IsHideMNBets;
                isLoaded = true;
            }
        }
        #endregion
        #region IControl 成员
        string regPath = "";
        public void SetControlInfoByReg(string pRegPath)
        {
            // Settings are stored under a subkey named after this control, for example
            // "Root\\FNZGCHLine" for a parent path "Root".
            regPath = pRegPath + "\\" + this.Name;
            regControlList = new List<Control>();
            regComboBoxList = new List<Control>();
            HelperUtils.LoadControlValues(regControlList, regPath);
            HelperUtils.LoadComboValues(regComboBoxList, regPath);
            // When nothing was restored, the first rule and the first doubling type are selected,
            // so GetSchemeMode and GetFBType do not cast -1.
            if (Cbb_Mode.SelectedIndex == -1)
                Cbb_Mode.SelectedIndex = 0;
            if (Cbb_FBType.SelectedIndex == -1)
                Cbb_FBType.SelectedIndex = 0;
        }

        public void SaveControlInfoByReg()
        {
            HelperUtils.SaveControlValues(regControlList, regPath);
            HelperUtils.SaveComboValues(regComboBoxList, regPath);
        }
        #endregion

        #region 事件
        private void Ckb_MN1_CheckedChanged(object sender, EventArgs e)
        {
            Txt_MN1.Enabled = Ckb_MN1.Checked;
        }

        private void Ckb_MN2_CheckedChanged(object sender, EventArgs e)
        {
            Txt_MN2.Enabled = Ckb_MN2.Checked;
        }

        private void Ckb_MN3_CheckedChanged(object sender, EventArgs e)
        {
            Txt_MN3.Enabled = Ckb_MN3.Checked;
        }

        private void Ckb_MN4_CheckedChanged(object sender, EventArgs e)
        {
            Txt_MN4.Enabled = Ckb_MN4.Checked;
        }
        private void Ckb_YLStopBets_CheckedChanged(object sender, EventArgs e)
        {
            Txt_YLStopBets.Enabled = Ckb_YLStopBets.Checked;
        }
        private void Ckb_KSStopBets_CheckedChanged(object sender, EventArgs e)
        {
            Txt_KSStopBets.Enabled = Ckb_KSStopBets.Checked;
        }

        /// <summary>
        /// Wired to both Rdb_BTPlan and Rdb_BTFN, so it runs on either change and enables only the
        /// inputs of the checked one: the plan text and calculator, or the scheme combo and its
        /// editor button.
        /// </summary>
        private void Rdb_BTFN_CheckedChanged(object sender, EventArgs e)
        {
            Ckb_BTCount.Enabled = Txt_BTPlan.Enabled = Rdb_BTPlan.Checked;
            Ckb_BTFN.Enabled = Cbb_BTFN.Enabled = Rdb_BTFN.Checked;
        }
        private void Cbb_PlayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string type = Cbb_PlayType.Text;
            List<string> list = HelperUtils.GetPlayNames(type);
            // Walks backwards so that RemoveAt does not shift an entry that has not been checked
            // yet; every name containing "定位胆" is removed from the list.
            for (int i = list.Count - 1; i >= 0; i--)
                if (list[i].Contains("定位胆"))
                    list.RemoveAt(i);
            HelperUtils.FillCombo(Cbb_PlayName, list);
            // Selecting the first name raises Cbb_PlayName_SelectedIndexChanged, which sets the
            // position boxes and refreshes the plan.
            Cbb_PlayName.SelectedIndex = 0;
            Lbl_RXZJ.Visible = Txt_RXZJ.Visible = HelperUtils.IsRXPlayType(type);
            // The 万 position box stays usable only when the platform supports that position for
            // this lottery and play; otherwise it is unchecked and disabled.
            if (AppState.CurrentPT.IsSupportTenThousand(AppState.Config.Lottery.Type, Cbb_PlayType.Text + Cbb_PlayName.Text))
                Ckb_WZ1.Enabled = true;
            else { Ckb_WZ1.Checked = false; Ckb_WZ1.Enabled = false; }
        }

        private void Cbb_PlayName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The five position boxes are shown only for plays that need a position choice.
            Ckb_WZ5.Visible = Ckb_WZ4.Visible = Ckb_WZ3.Visible = Ckb_WZ2.Visible = Ckb_WZ1.Visible = HelperUtils.NeedsRXWZ(Play);
            if (HelperUtils.NeedsRXWZ(Play))
            {
                // By default, the rightmost IndexList.Count boxes are checked. For a count of 3, i
                // = 4, 3 and 2 give 0, 1 and 2, all below 3, so 个, 十 and 百 are checked and 千 and 万
                // are cleared. Each change raises Ckb_WZ_CheckedChanged.
                for (int i = 4; i >= 0; i--)
                {
                    positionCheckBoxes[i].Checked = (4 - i) < PlayInfo.IndexList.Count;
                }
            }
            UpdatePlan();

            if (AppState.CurrentPT.IsSupportTenThousand(AppState.Config.Lottery.Type, Cbb_PlayType.Text + Cbb_PlayName.Text))
                Ckb_WZ1.Enabled = true;
            else { Ckb_WZ1.Checked = false; Ckb_WZ1.Enabled = false; }
        }
        private void Nm_YLExpect_ValueChanged(object sender, EventArgs e)
        {
            UpdatePlan();
        }
        private void Cbb_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The period count and its label are shown only for rules whose text contains "N",
            // such as "连挂N期换号".
            Nm_ModeExpect.Visible = Lbl_ModeExpect.Visible = Cbb_Mode.Text.Contains("N");
        }
        private void Ckb_BetsJK_CheckedChanged(object sender, EventArgs e)
        {
            Txt_BetsJK.Enabled = Ckb_BetsJK.Checked;
            // Ckb_BetsJKMode is a Label, and it is enabled together with the mode combo that it
            // names.
            Cbb_BetsJKMode.Enabled = Ckb_BetsJKMode.Enabled = Ckb_BetsJK.Checked;
        }
        private void Ckb_YLHT_CheckedChanged(object sender, EventArgs e)
        {
            Txt_YLHT.Enabled = Lbl_YLHT.Enabled = Nm_YLHT.Enabled = Ckb_YLHT.Checked;
        }

        private void Ckb_KSHT_CheckedChanged(object sender, EventArgs e)
        {
            Txt_KSHT.Enabled = Lbl_KSHT.Enabled = Nm_KSHT.Enabled = Ckb_KSHT.Checked;
        }

        private void Ckb_WZ_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoaded)
                UpdatePlan();
        }
        private void Ckb_EditJK_Click(object sender, EventArgs e)
        {
            FrmInputJK dlg = new FrmInputJK();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns its text through the static FrmInputJK.OutValue, which is
                // read only when the user confirms with OK.
                Txt_BetsJK.Text = FrmInputJK.OutValue;
            }
        }
        #endregion


        #region 设置和获取用户界面输入的信息

        /// <summary>
        /// 界面显示信息
        /// </summary>
        /// <param name="pInfo">界面显示信息</param>
        public void SetControlValue(ConfigurationStatus.FNBase pInfo)
        {
            // The play-type items are filled before SelectComboText selects the saved value, so the
            // selection has something to match.
            List<string> list = new List<string>();
            list.Add("定位胆");
            // The play-type combo is given only the "定位胆" entry here.
            HelperUtils.FillCombo(Cbb_PlayType, list);
            // The combo lists the scheme names from AppState.BTFNNameList, so a saved BTFNName can
            // only be selected if it is in that list.
            HelperUtils.FillCombo(Cbb_BTFN, AppState.BTFNNameList);

            ConfigurationStatus.FNZGCH tInfo = (ConfigurationStatus.FNZGCH)pInfo;
            // Selecting the type fills Cbb_PlayName through its handler, and only then can the
            // saved play name be selected.
            HelperUtils.SelectComboText(Cbb_PlayType, pInfo.PlayType);
            HelperUtils.SelectComboText(Cbb_PlayName, pInfo.PlayName);
            // Enum values are used directly as combo indexes, so the item order in the designer
            // must match the enum order.
            Cbb_Unit.SelectedIndex = (int)pInfo.Unit;
            Ckb_BetsJK.Checked = pInfo.BetsJKSelect;
            Txt_BetsJK.Text = pInfo.string_3;
            Cbb_BetsJKMode.SelectedIndex = (int)pInfo.jkmode_0;
            Txt_RXZJ.Text = tInfo.RXZJ;
            // Must come after the play is selected: SetPositionList checks Play, and it needs
            // positionCheckBoxes, which Load creates.
            SetPositionList(tInfo.RXWZList);
            Cbb_Mode.SelectedIndex = (int)pInfo.Mode;
            Nm_ModeExpect.Value = pInfo.ModeExpect;
            Cbb_FBType.SelectedIndex = (int)pInfo.FBInfo;
            // Both radios are set explicitly, so exactly one code-set option ends up checked.
            Rdb_CodeType1.Checked = pInfo.IsBetsZJ;
            Rdb_CodeType2.Checked = !pInfo.IsBetsZJ;
            Rdb_BTPlan.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.Plan;
            Rdb_BTFN.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.FN;
            Txt_BTPlan.Text = HelperUtils.JoinList(pInfo.list_0, ",");
            HelperUtils.SelectComboText(Cbb_BTFN, pInfo.BTFNName);
            isMoreVisible = pInfo.VisibleMore;
            Cbb_BetType.SelectedIndex = Convert.ToInt32(tInfo.zgchType);
            Txt_ZgNum.Text = tInfo.ZGCount;
            Txt_CodeNum.Text = tInfo.ZJCount;
            Txt_BetCode.Text = tInfo.BetCode;
            Ckb_IsAntiSet.Checked = tInfo.IsAntiSet;
            // The box-to-field pairing is crossed: MN1 and MN3 hold the ZS pair, MN2 and MN4 hold
            // the MN pair. GetControlValue uses the same pairing, so the two must be changed
            // together.
            Ckb_MN1.Checked = pInfo.ZSBetsSelect1;
            Ckb_MN3.Checked = pInfo.ZSBetsSelect2;
            Ckb_MN2.Checked = pInfo.MNBetsSelect1;
            Ckb_MN4.Checked = pInfo.MNBetsSelect2;
            Txt_MN1.Text = pInfo.ZSBetsMoney1;
            Txt_MN3.Text = pInfo.ZSBetsMoney2;
            Txt_MN2.Text = pInfo.MNBetsMoney1;
            Txt_MN4.Text = pInfo.MNBetsMoney2;
            Ckb_YLHT.Checked = pInfo.bool_0;
            Ckb_KSHT.Checked = pInfo.bool_1;
            Txt_YLHT.Text = pInfo.string_4;
            Txt_KSHT.Text = pInfo.string_5;
            Nm_YLHT.Value = pInfo.YLHTID;
            Nm_KSHT.Value = pInfo.KSHTID;
            Ckb_YLStopBets.Checked = pInfo.YLStopSelect;
            Ckb_KSStopBets.Checked = pInfo.KSStopSelect;
            Txt_YLStopBets.Text = pInfo.string_6;
            Txt_KSStopBets.Text = pInfo.string_7;
            BT_Time.SetControlValue(pInfo);
            // Applies the saved isMoreVisible and then previews the plan from the restored inputs.
            UpdateMoreVisible();
            UpdatePlan();
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回错误信息
        /// </summary>
        /// <param name="pError">验证结果，如果符合要求返回空，否则返回错误信息</param>
        /// <returns></returns>
        public ConfigurationStatus.FNZGCH GetControlValue(ref string pError)
        {
            // BT_Time fills its part first through a ref parameter; the cast below expects pInfo
            // to still hold an FNZGCH afterwards.
            ConfigurationStatus.FNBase pInfo = new ConfigurationStatus.FNZGCH();
            BT_Time.GetControlValue(ref pInfo);
            // pInfo and tInfo refer to the same object, so fields written through either one end
            // up in the returned value.
            ConfigurationStatus.FNZGCH tInfo = (ConfigurationStatus.FNZGCH)pInfo;
            tInfo.PlayType = Cbb_PlayType.Text;
            tInfo.PlayName = Cbb_PlayName.Text;
            tInfo.Unit = GetUnitType();
            tInfo.BetsJKSelect = Ckb_BetsJK.Checked;
            tInfo.string_3 = Txt_BetsJK.Text;
            // A pattern is required only when monitoring is on. The 0/1 check below applies to the
            // text whether monitoring is on or off.
            if (tInfo.BetsJKSelect && tInfo.string_3 == "")
            {
                pError = "至少要输入一个监控形态！";
                Txt_BetsJK.Focus();
                return null;
            }
            if (!HelperUtils.ContainsOnly(tInfo.string_3, "01"))
            {
                pError = "监控形态只能输入0或1！";
                Txt_BetsJK.Focus();
                return null;
            }
            tInfo.jkmode_0 = GetJKMode();
            tInfo.RXZJ = Txt_RXZJ.Text;
            tInfo.RXWZList = GetPositionList();
            if (HelperUtils.NeedsRXWZ(Play) && tInfo.RXWZList.Count < PlayInfo.IndexList.Count)
                pError = string.Format("【{0}】至少要选择{1}个位置！", Play, PlayInfo.IndexList.Count);
            tInfo.Mode = GetSchemeMode();
            // An active monitor pattern works only with the first rule, EveryTime ("每期换号").
            if (tInfo.BetsJKSelect && tInfo.Mode != ConfigurationStatus.SchemeMode.EveryTime)
            {
                pError = "启动监控形态后只能支持【每期换号】规则！";
                return null;
            }
            tInfo.ModeExpect = Convert.ToInt32(Nm_ModeExpect.Value);
            tInfo.FBInfo = GetFBType();
            tInfo.IsBetsZJ = Rdb_CodeType1.Checked;
            tInfo.BTType = GetTimesType();
            // Full-width commas are turned into ASCII commas before splitting, so "1，2,4" yields
            // three entries.
            tInfo.list_0 = HelperUtils.SplitText(Txt_BTPlan.Text.Replace("，", ","), ",", -1);
            // A plan is required only when straight doubling is chosen. Each entry is then checked
            // by CheckTimes, which writes its own message into pError.
            if (Rdb_BTPlan.Checked && tInfo.list_0.Count == 0)
            {
                pError = "至少要输入一个直线倍投！";
                Txt_BTPlan.Focus();
                return null;
            }
            foreach (string item in tInfo.list_0)
                if (!HelperUtils.CheckTimes(item, ref pError))
                {
                    Txt_BTPlan.SelectAll();
                    Txt_BTPlan.Focus();
                    return null;
                }
            tInfo.BTFNName = Cbb_BTFN.Text;
            tInfo.VisibleMore = isMoreVisible;

            tInfo.zgchType = this.GetZGCHType();
            tInfo.ZGCount = Txt_ZgNum.Text;
            tInfo.ZJCount = Txt_CodeNum.Text;
            tInfo.IsAntiSet = this.Ckb_IsAntiSet.Checked;
            // The bet code text is stored only for the fixed type; for the "last drawn" type the
            // codes are recomputed from the draws.
            if (tInfo.zgchType == ConfigurationStatus.ZGCHType.Fixed)
                tInfo.BetCode = Txt_BetCode.Text;

            tInfo.ZSBetsSelect1 = Ckb_MN1.Checked;
            tInfo.ZSBetsSelect2 = Ckb_MN3.Checked;
            tInfo.MNBetsSelect1 = Ckb_MN2.Checked;
            tInfo.MNBetsSelect2 = Ckb_MN4.Checked;
            tInfo.ZSBetsMoney1 = Txt_MN1.Text;
            tInfo.ZSBetsMoney2 = Txt_MN3.Text;
            tInfo.MNBetsMoney1 = Txt_MN2.Text;
            tInfo.MNBetsMoney2 = Txt_MN4.Text;

            pInfo.bool_0 = Ckb_YLHT.Checked;
            pInfo.bool_1 = Ckb_KSHT.Checked;
            pInfo.string_4 = Txt_YLHT.Text;
            pInfo.string_5 = Txt_KSHT.Text;
            pInfo.YLHTID = Convert.ToInt32(Nm_YLHT.Value);
            pInfo.KSHTID = Convert.ToInt32(Nm_KSHT.Value);
            tInfo.YLStopSelect = Ckb_YLStopBets.Checked;
            tInfo.KSStopSelect = Ckb_KSStopBets.Checked;
            tInfo.string_6 = Txt_YLStopBets.Text;
            tInfo.string_7 = Txt_KSStopBets.Text;
            // The play and the method's own settings are checked as the other editors check theirs.
            string error = tInfo.CheckValue();
            if (error != "")
            {
                pError = error;
                return null;
            }
            return tInfo;
        }
        /// <summary>
        /// 设置直线倍投
        /// </summary>
        /// <param name="pValue"></param>
        public void SetBTPlanValue(string pValue)
        {
            // Selecting and focusing the text shows the user the plan that another screen has put
            // in.
            Txt_BTPlan.Text = pValue;
            Txt_BTPlan.SelectAll();
            Txt_BTPlan.Focus();
        }
        #endregion

        #region 私有方法

        private ConfigurationStatus.SCUnitType GetUnitType()
        {
            return (ConfigurationStatus.SCUnitType)Cbb_Unit.SelectedIndex;
        }
        private ConfigurationStatus.JKMode GetJKMode()
        {
            return (ConfigurationStatus.JKMode)Cbb_BetsJKMode.SelectedIndex;
        }
        private ConfigurationStatus.SchemeMode GetSchemeMode()
        {
            return (ConfigurationStatus.SchemeMode)Cbb_Mode.SelectedIndex;
        }
        private ConfigurationStatus.FBType GetFBType()
        {
            return (ConfigurationStatus.FBType)Cbb_FBType.SelectedIndex;
        }
        private ConfigurationStatus.SCTimesType GetTimesType()
        {
            // Any state other than Rdb_BTPlan checked is treated as the advanced scheme (FN).
            if (Rdb_BTPlan.Checked)
                return ConfigurationStatus.SCTimesType.Plan;
            return ConfigurationStatus.SCTimesType.FN;
        }
        private ConfigurationStatus.ZGCHType GetZGCHType()
        {
            return (ConfigurationStatus.ZGCHType)Cbb_BetType.SelectedIndex;
        }

        private void Ckb_RefreshYLBets_Click(object sender, EventArgs e)
        {
            UpdatePlan();
        }
        /// <summary>
        /// 更新计划
        /// </summary>
        private void UpdatePlan()
        {
            try
            {
                if (isLoaded)
                {
                    // The last and latest draw boxes are refreshed first, from the same
                    // OpenDataList used below.
                    this.SetZGCode();
                    ConfigurationStatus.FNZGCH info = new ConfigurationStatus.FNZGCH();
                    info.PlayType = Cbb_PlayType.Text;
                    info.PlayName = Cbb_PlayName.Text;
                    info.zgchType = this.GetZGCHType();
                    info.ZGCount = this.Txt_ZgNum.Text;
                    info.ZJCount = this.Txt_CodeNum.Text;
                    info.IsAntiSet = this.Ckb_IsAntiSet.Checked;
                    // The preview always uses the "last drawn" selection and does not apply the
                    // repeat-count test in GetPlanValue. For the fixed type, the user's code text
                    // is kept as it is.
                    List<string> dataList = GetZJPlanValue(info, AppState.OpenDataList, GetPosition());
                    if (GetZGCHType() == ConfigurationStatus.ZGCHType.Fixed)
                        info.BetCode = this.Txt_BetCode.Text;
                    else
                        this.Txt_BetCode.Text = HelperUtils.GetBetsCodeText(dataList, info.Play);

                    // The count shown is worked out by the helper from the same list and play, not
                    // taken from the number of list entries.
                    Lbl_NumberValue.Text = string.Format("{0} 注", HelperUtils.GetBetsCodeCount(dataList, info.Play, null));
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Maps the play text to a position in each draw's CodeList, with 0 as the default. For
        /// SSC, "万位" to "个位" give 0 to 4. For PK10, "亚军" to "第十名" give 1 to 9, and PK6 goes up to
        /// 5. A PK10 play naming "第三名" gives 2, and any other group always gives 0.
        /// </summary>
        private int GetPosition()
        {
            int index = 0;
            if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.SSC)
            {
                if (Play.Contains("万位")) index = 0;
                else if (Play.Contains("千位")) index = 1;
                else if (Play.Contains("百位")) index = 2;
                else if (Play.Contains("十位")) index = 3;
                else if (Play.Contains("个位")) index = 4;
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // The first place has no branch of its own and falls to the default index 0.
                if (Play.Contains("亚军")) index = 1;
                else if (Play.Contains("第三名")) index = 2;
                else if (Play.Contains("第四名")) index = 3;
                else if (Play.Contains("第五名")) index = 4;
                else if (Play.Contains("第六名")) index = 5;
                else if (Play.Contains("第七名")) index = 6;
                else if (Play.Contains("第八名")) index = 7;
                else if (Play.Contains("第九名")) index = 8;
                else if (Play.Contains("第十名")) index = 9;
            }
            else if (AppState.Config.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                if (Play.Contains("亚军")) index = 1;
                else if (Play.Contains("第三名")) index = 2;
                else if (Play.Contains("第四名")) index = 3;
                else if (Play.Contains("第五名")) index = 4;
                else if (Play.Contains("第六名")) index = 5;
            }
            return index;
        }

        private void SetZGCode()
        {
            // Element 1 is read, so at least two draws are required; with fewer, both boxes keep
            // their old text.
            if (AppState.OpenDataList != null && AppState.OpenDataList.Count > 1)
            {
                // Element 1 is the previous draw and element 0 the latest, so two draws are
                // needed.
                Txt_LastCode.Text = AppState.OpenDataList[1].Code;
                Txt_NewCode.Text = AppState.OpenDataList.FirstOrDefault().Code;
            }
        }
        /// <summary>
        /// 根据历史号码和条件生成一个计划
        /// </summary>
        /// <param name="pInfo">号码输入的条件</param>
        /// <returns>生成的计划</returns>
        public static List<string> GetPlanValue(ConfigurationStatus.FNZGCH pInfo, List<ConfigurationStatus.OpenData> pDataList, int pIndex)
        {
            try
            {
                string latestCode = pDataList.FirstOrDefault().Code;//基本号码
                string previousCode = pDataList[1].Code;//比对号码
                int matchCount = 0;//比对的时候一致个数
                if (latestCode.Contains(","))
                {
                    string[] latestParts = latestCode.Split(',');
                    string[] previousParts = previousCode.Split(',');
                    // Indexes the previous draw by the latest draw's length, so both draws need
                    // the same layout.
                    for (int i = 0; i < latestParts.Length; i++)
                        if (latestParts[i] == previousParts[i]) ++matchCount;
                }
                else
                {
                    for (int i = 0; i < latestCode.Length; ++i)
                        if (latestCode[i] == previousCode[i]) ++matchCount;
                }

                bool qualified = false;//符合条件
                // A "min-max" form is an inclusive range; otherwise the value is a comma list of
                // exact counts. With a count of 3, both "2-4" and "1,3" qualify, while "4,5" does
                // not.
                if (pInfo.ZGCount.Contains("-"))
                {
                    var bounds = pInfo.ZGCount.Split('-');
                    int minCount = int.Parse(bounds[0]);
                    int maxCount = int.Parse(bounds[1]);
                    if (minCount <= matchCount && maxCount >= matchCount)
                        qualified = true;
                }
                else
                {
                    string[] counts = pInfo.ZGCount.Split(',');
                    qualified = counts.Contains(matchCount.ToString());
                }


                if (!qualified) return new List<string>();
                if (pInfo.zgchType == ConfigurationStatus.ZGCHType.Last)
                    return GetZJPlanValue(pInfo, pDataList, pIndex);
                else if (pInfo.zgchType == ConfigurationStatus.ZGCHType.Fixed)
                {
                    // Split() with no arguments splits on whitespace, so fixed codes are separated
                    // by spaces or line breaks.
                    string[] codes = pInfo.BetCode.Split();

                    return codes.ToList();
                }
            }
            catch (Exception)
            { }
            return new List<string>();
        }

        /// <summary>
        /// Takes the number at pIndex from each draw in list order, newest first, and keeps
        /// distinct values until the set holds ZJCount of them. If the set never reaches that
        /// count, all draws are used. With ZJCount 3 and numbers 5, 5, 2, 7, 1, the result is 5, 2,
        /// 7. int.Parse throws on a non-numeric ZJCount.
        /// </summary>
        public static List<string> GetZJPlanValue(ConfigurationStatus.FNZGCH pInfo, List<ConfigurationStatus.OpenData> pDataList, int pIndex)
        {
            HashSet<string> codeSet = new HashSet<string>();//直线
            int total = int.Parse(pInfo.ZJCount);

            foreach (var it in pDataList)
            {
                string expect = it.Expect;
                string check = expect[expect.Length - 1].ToString();
                bool isEven = int.Parse(check) % 2 == 0;
                codeSet.Add(it.CodeList[pIndex]);
                if (codeSet.Count == total)
                {
                    break;
                }
            }
            List<string> codes = codeSet.ToList();
            // For the anti-set, the result is the legal numbers not drawn, in LegalBetList order.
            // For digit games with 5, 2 and 7 drawn, that gives 0, 1, 3, 4, 6, 8, 9.
            if (pInfo.IsAntiSet)//反集
            {
                codes = LegalBetList.Except(codes).ToList();
            }
            return codes;
        }
        /// <summary>
        /// 更多玩法位置处理
        /// </summary>
        /// <param name="pValueList"></param>
        private void SetPositionList(List<int> pValueList)
        {
            // Only plays that need positions restore them. Each box is matched by looking up its
            // text in AppState.PositionIndexMap and checking whether that index is in the saved
            // list.
            if (HelperUtils.NeedsRXWZ(Play))
            {
                for (int i = 0; i < positionCheckBoxes.Count; i++)
                    positionCheckBoxes[i].Checked = pValueList.Contains(AppState.PositionIndexMap[positionCheckBoxes[i].Text]);
            }
        }
        /// <summary>
        /// 更多玩法位置处理
        /// </summary>
        private List<int> GetPositionList()
        {
            // Returns null, not an empty list, for plays without positions; the value is stored
            // like this in RXWZList.
            if (!HelperUtils.NeedsRXWZ(Play))
                return null;
            List<int> list = new List<int>();
            for (int i = 0; i < positionCheckBoxes.Count; i++)
                if (positionCheckBoxes[i].Checked)
                    list.Add(AppState.PositionIndexMap[positionCheckBoxes[i].Text]);
            return list;
        }
        #endregion

        private void Ckb_More_Click(object sender, EventArgs e)
        {
            isMoreVisible = !isMoreVisible;
            UpdateMoreVisible();
        }
        private void UpdateMoreVisible()
        {
            // The arrow icon shows the state: an up arrow while the extra settings are open. The
            // "click for more" hint is shown only while they are closed.
            Ckb_More.Image = isMoreVisible ? Properties.Resources.WindowUp : Properties.Resources.WindowDown;
            Lbl_MoreHint.Visible = !isMoreVisible;
            // moreControls is created in Load, so this method must not run before Load.
            foreach (Control item in moreControls)
            {
                item.Visible = isMoreVisible;
            }
        }

        private void Ckb_BTCount_Click(object sender, EventArgs e)
        {
            ((AutoBetsWindow)Launcher.MainForm).SwitchToBTCount(Txt_BTPlan.Text);
        }

        private void Ckb_BTFN_Click(object sender, EventArgs e)
        {
            ((AutoBetsWindow)Launcher.MainForm).SwitchToBTFN(Cbb_BTFN.Text);
        }
        /// <summary>
        /// Returns second minus first, so a larger Value sorts earlier. With first 3 and second 7,
        /// the result is 4, which places second ahead.
        /// </summary>
        static int CompareSortIntDescending(ConfigurationStatus.SortInt first, ConfigurationStatus.SortInt second)
        {
            int value = first.Value;
            int secondValue = second.Value;
            return secondValue - value;
        }

        private void Ckb_Refresh_Click(object sender, EventArgs e)
        {
            UpdatePlan();
        }

        private void Ckb_RefreshBets_Click(object sender, EventArgs e)
        {
            UpdatePlan();
        }

        private void Ckb_IsAntiSet_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePlan();
        }

        private void Cbb_ZJType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePlan();
        }

        private void Txt_ZJCount_TextChanged(object sender, EventArgs e)
        {
            UpdatePlan();
        }

        private void Cbb_BetType_SelectedValueChanged(object sender, EventArgs e)
        {
            // The "last drawn" type shows the count and anti-set inputs and makes the code box
            // read-only, because UpdatePlan fills it. The fixed type hides those inputs and lets
            // the user type the codes.
            if (GetZGCHType() == ConfigurationStatus.ZGCHType.Last)
            {
                Lbl_CodeNum.Visible = true;
                Txt_CodeNum.Visible = true;
                Ckb_IsAntiSet.Visible = true;
                Txt_BetCode.Enabled = false;
                Txt_BetCode.ReadOnly = true;
            }
            else
            {
                Lbl_CodeNum.Visible = false;
                Txt_CodeNum.Visible = false;
                Ckb_IsAntiSet.Visible = false;
                Txt_BetCode.Enabled = true;
                Txt_BetCode.ReadOnly = false;
            }
        }
    }
}
