/*
 * Base editor for a number-picking scheme, holding the shared settings for play, money unit, bet
 * monitoring, any-position choice, multiplier, early stop and the "more" panel. SetControlValue
 * fills the combos, shows a FNBase and then calls the virtual SetMainValue so a subclass can show
 * its own inputs in Pnl_MainInfo. GetValue does the reverse: it writes every shared input into the
 * given FNBase, calls GetMainValue, then checks the result and either returns the object or
 * returns null after Refuse marks and focuses the failing input. The play type combo drives the
 * play name combo, and the current play decides whether the five position checkboxes are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 出号方式编辑器的共同部分：玩法、金额模式、投注监控、任选位置、倍投和更多设置。
    /// 各出号方式的编辑器继承它，把自己的输入放在 Pnl_MainInfo 中。
    /// </summary>
    public partial class FNBaseLine : System.Windows.Forms.UserControl
    {
        #region 变量定义

        /// <summary>
        /// Created in the Load handler, so it stays null until the control has loaded.
        /// </summary>
        public List<Label> LabelList;
        public List<Button> ButtonList;
        /// <summary>
        /// Created in SetControlInfoByReg and reused by SaveControlInfoByReg, so saving before that
        /// call has no list or path to work with.
        /// </summary>
        private List<Control> regControlList;
        private List<Control> regComboBoxList;
        /// <summary>
        /// Controls shown or hidden together by UpdateMoreVisible; only Pnl_More is in it.
        /// </summary>
        private List<Control> moreControls;
        /// <summary>
        /// 是否显示更多参数
        /// </summary>
        private bool isMoreVisible = false;
        /// <summary>
        /// Position checkboxes in order Ckb_WZ1 to Ckb_WZ5, so index 4 is the last position; the
        /// position code walks them by this index.
        /// </summary>
        private List<CheckBox> positionCheckBoxes;
        /// <summary>
        /// 上次标出错误的输入
        /// </summary>
        private Control errorControl;
        #endregion
        /// <summary>
        /// 方案显示提示
        /// </summary>
        public string Hint
        {
            // Lbl_Name is the display for the scheme hint, so setting Hint changes the label text.
            get { return Lbl_Name.Text; }
            set { Lbl_Name.Text = value; }
        }
        /// <summary>
        /// 玩法名称
        /// </summary>
        public string Play
        {
            // The play key is the type and name texts put together, the same form
            // HelperUtils.NeedsRXWZ receives.
            get { return Cbb_PlayType.Text + Cbb_PlayName.Text; }
        }
        /// <summary>
        /// 玩法信息
        /// </summary>
        public ConfigurationStatus.PlayBase PlayInfo
        {
            // Looked up again on each read from the current combo texts, so it follows the current
            // selection.
            get { return HelperUtils.GetPlayBase(Cbb_PlayType.Text, Cbb_PlayName.Text); }
        }
        /// <summary>
        /// 组合方案没有自己的玩法、金额模式和监控，由子方案投注
        /// </summary>
        protected virtual bool UsesPlay
        {
            // Read by the constructor and by GetValue to decide whether the play, unit and
            // monitoring parts are shown and validated.
            get { return true; }
        }
        public FNBaseLine()
        {
            InitializeComponent();
            // Pnl_More is the only member of moreControls.
            moreControls = new List<Control>() { Pnl_More };
            positionCheckBoxes = new List<CheckBox> { Ckb_WZ1, Ckb_WZ2, Ckb_WZ3, Ckb_WZ4, Ckb_WZ5 };
            // Each of these four combos starts on its first item, so GetValue can cast a valid
            // index even if SetControlValue is never called.
            Cbb_Unit.SelectedIndex = Cbb_BetsJKMode.SelectedIndex = Cbb_Mode.SelectedIndex = Cbb_FBType.SelectedIndex = 0;
            // The virtual UsesPlay is read here in the base constructor, so a subclass override
            // already decides this visibility before the subclass constructor body runs.
            Pnl_Play.Visible = Pnl_CodeType.Visible = Lbl_CodeType.Visible = UsesPlay;
        }
        #region 事件
        private bool isLoaded = false;
        private void FNBaseLine_Load(object sender, EventArgs e)
        {
            // isLoaded stops the styling and hint setup from running a second time if Load fires
            // again.
            if (!isLoaded)
            {
                LabelList = new List<Label>() { Lbl_Name };
                HelperUtils.ApplyLabelStyles(LabelList);
                Ckb_More.ForeColor = AppState.GetHintColor();
                Lbl_MoreHint.ForeColor = AppState.GetGainColor();
                HelperUtils.SetErrorHint(errorProvider, Ckb_BetsJK, "当方案历史中挂情况满足设定条件时开始投注（0表示挂，1表示中），例如设置000就表示连挂3期后开始投注。");
                List<CheckBox> list = new List<CheckBox>() { Ckb_EditJK, Ckb_BTCount, Ckb_BTFN, Ckb_More };
                HelperUtils.ApplyCheckBoxStyles(list);
                HelperUtils.SetupUnitCombos(Cbb_Unit, Cbb_Mode);
                // All simulated and real fixed-amount bet inputs are hidden together when the
                // account configuration hides them.
                Ckb_MN4.Visible = Lbl_MNBets.Visible = Txt_MN4.Visible = Ckb_MN3.Visible = Txt_MN3.Visible = Ckb_MN2.Visible = Txt_MN2.Visible = Ckb_MN1.Visible = Txt_MN1.Visible = !AppState.AccountData.Configuration.IsHideMNBets;
                isLoaded = true;
            }
        }
        #endregion
        #region IControl 成员
        string regPath = "";
        public void SetControlInfoByReg(string pRegPath)
        {
            // The storage key is the caller's path plus this control's Name, so two editors with
            // different names store their values separately.
            regPath = pRegPath + "\\" + this.Name;
            regControlList = new List<Control>();
            regComboBoxList = new List<Control>();
            HelperUtils.LoadControlValues(regControlList, regPath);
            HelperUtils.LoadComboValues(regComboBoxList, regPath);
        }

        public void SaveControlInfoByReg()
        {
            // Uses the path and lists set by SetControlInfoByReg.
            HelperUtils.SaveControlValues(regControlList, regPath);
            HelperUtils.SaveComboValues(regComboBoxList, regPath);
        }
        #endregion

        #region 事件
        private void Ckb_Option_CheckedChanged(object sender, EventArgs e)
        {
            // Each input is enabled only while its checkbox is checked; the unchecked value stays
            // in the box and GetValue still saves it.
            Txt_MN1.Enabled = Ckb_MN1.Checked;
            Txt_MN2.Enabled = Ckb_MN2.Checked;
            Txt_MN3.Enabled = Ckb_MN3.Checked;
            Txt_MN4.Enabled = Ckb_MN4.Checked;
            Txt_YLStopBets.Enabled = Ckb_YLStopBets.Checked;
            Txt_KSStopBets.Enabled = Ckb_KSStopBets.Checked;
            Txt_YLHT.Enabled = Lbl_YLHT.Enabled = Nm_YLHT.Enabled = Ckb_YLHT.Checked;
            Txt_KSHT.Enabled = Lbl_KSHT.Enabled = Nm_KSHT.Enabled = Ckb_KSHT.Checked;
            Txt_BetsJK.Enabled = Cbb_BetsJKMode.Enabled = Lbl_BetsJKMode.Enabled = Ckb_BetsJK.Checked;
        }

        private void Rdb_BTFN_CheckedChanged(object sender, EventArgs e)
        {
            // The two multiplier modes are exclusive: the plain multiplier list and its count
            // button work only under Rdb_BTPlan, and the scheme combo and its button work only
            // under Rdb_BTFN.
            Ckb_BTCount.Enabled = Txt_BTPlan.Enabled = Rdb_BTPlan.Checked;
            Ckb_BTFN.Enabled = Cbb_BTFN.Enabled = Rdb_BTFN.Checked;
        }
        private void Cbb_PlayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the play type refills the play names and selects the first one, which in
            // turn fires Cbb_PlayName_SelectedIndexChanged and resets the position boxes.
            string type = Cbb_PlayType.Text;
            List<string> list = HelperUtils.GetPlayNames(type);
            HelperUtils.FillCombo(Cbb_PlayName, list);
            if (list.Count > 0)
                Cbb_PlayName.SelectedIndex = 0;
            // The any-position count input is shown only for play types that
            // HelperUtils.IsRXPlayType accepts.
            Lbl_RXZJ.Visible = Txt_RXZJ.Visible = HelperUtils.IsRXPlayType(type);
        }

        private void Cbb_PlayName_SelectedIndexChanged(object sender, EventArgs e)
        {
            Ckb_WZ5.Visible = Ckb_WZ4.Visible = Ckb_WZ3.Visible = Ckb_WZ2.Visible = Ckb_WZ1.Visible = HelperUtils.NeedsRXWZ(Play);
            // For example, with an IndexList of 2 items, i=4 and i=3 give 0<2 and 1<2, so Ckb_WZ5
            // and Ckb_WZ4 are checked, and Ckb_WZ3 down to Ckb_WZ1 are cleared.
            if (HelperUtils.NeedsRXWZ(Play))
            {
                // Checks the last IndexList.Count boxes counting back from 个.
                for (int i = 4; i >= 0; i--)
                    positionCheckBoxes[i].Checked = (4 - i) < PlayInfo.IndexList.Count;
            }
        }
        private void Cbb_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The period-count input is shown only for modes whose text contains "N".
            Nm_ModeExpect.Visible = Lbl_ModeExpect.Visible = Cbb_Mode.Text.Contains("N");
        }
        private void Ckb_EditJK_Click(object sender, EventArgs e)
        {
            // The result comes from the static FrmInputJK.OutValue; if the dialog is cancelled,
            // the current pattern is kept.
            FrmInputJK dlg = new FrmInputJK();
            if (dlg.ShowDialog() == DialogResult.OK)
                Txt_BetsJK.Text = FrmInputJK.OutValue;
        }
        private void Ckb_More_Click(object sender, EventArgs e)
        {
            // Each click flips the panel state; SetControlValue sets the same flag from saved
            // data.
            isMoreVisible = !isMoreVisible;
            UpdateMoreVisible();
        }
        private void UpdateMoreVisible()
        {
            // The arrow image and the hint label follow the flag, so the hint shows only while the
            // panel is closed.
            Ckb_More.Image = isMoreVisible ? Properties.Resources.WindowUp : Properties.Resources.WindowDown;
            Lbl_MoreHint.Visible = !isMoreVisible;
            foreach (Control item in moreControls)
                item.Visible = isMoreVisible;
        }

        /// <summary>
        /// Hands the current multiplier text to the main window, which is cast to AutoBetsWindow.
        /// </summary>
        private void Ckb_BTCount_Click(object sender, EventArgs e)
        {
            ((AutoBetsWindow)Launcher.MainForm).SwitchToBTCount(Txt_BTPlan.Text);
        }

        /// <summary>
        /// Hands the selected multiplier scheme name to the main window.
        /// </summary>
        private void Ckb_BTFN_Click(object sender, EventArgs e)
        {
            ((AutoBetsWindow)Launcher.MainForm).SwitchToBTFN(Cbb_BTFN.Text);
        }
        #endregion

        #region 设置和获取用户界面输入的信息

        /// <summary>
        /// 界面显示信息
        /// </summary>
        /// <param name="pInfo">界面显示信息，须是本编辑器的出号方式</param>
        public void SetControlValue(ConfigurationStatus.FNBase pInfo)
        {
            // The play types are filled first so SelectText can find the saved type; selecting it
            // refills Cbb_PlayName, so the play name must be selected after it.
            HelperUtils.FillCombo(Cbb_PlayType, AppState.PlayDic.Keys.ToList());
            HelperUtils.FillCombo(Cbb_BTFN, AppState.BTFNNameList);
            // A multiplier scheme that is no longer in the list is still shown, so saving keeps it.
            if (pInfo.BTFNName != "" && !Cbb_BTFN.Items.Contains(pInfo.BTFNName))
                Cbb_BTFN.Items.Add(pInfo.BTFNName);
            SelectText(Cbb_PlayType, pInfo.PlayType);
            SelectText(Cbb_PlayName, pInfo.PlayName);
            // The saved unit is capped at the last item, so a value beyond the list selects the
            // final unit.
            Cbb_Unit.SelectedIndex = Math.Min((int)pInfo.Unit, Cbb_Unit.Items.Count - 1);
            Ckb_BetsJK.Checked = pInfo.BetsJKSelect;
            Txt_BetsJK.Text = pInfo.string_3;
            Cbb_BetsJKMode.SelectedIndex = (int)pInfo.jkmode_0;
            Txt_RXZJ.Text = pInfo.RXZJ;
            // SetPositionList runs after the play is selected because it checks NeedsRXWZ(Play);
            // it overrides the default boxes that the play name change just set. A null saved list
            // clears all boxes.
            SetPositionList(pInfo.RXWZList ?? new List<int>());
            Cbb_Mode.SelectedIndex = (int)pInfo.Mode;
            Nm_ModeExpect.Value = pInfo.ModeExpect;
            Cbb_FBType.SelectedIndex = (int)pInfo.FBInfo;
            Rdb_CodeType1.Checked = pInfo.IsBetsZJ;
            Rdb_CodeType2.Checked = !pInfo.IsBetsZJ;
            Rdb_BTPlan.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.Plan;
            Rdb_BTFN.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.FN;
            Txt_BTPlan.Text = HelperUtils.JoinList(pInfo.list_0, ",");
            // Runs after the saved name was added to the list, so an old scheme name is still
            // selected.
            SelectText(Cbb_BTFN, pInfo.BTFNName);
            isMoreVisible = pInfo.VisibleMore;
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
            // The subclass shows its own settings after the shared ones are set.
            SetMainValue(pInfo);
            // Needed because isMoreVisible was assigned directly, which does not update the panel.
            UpdateMoreVisible();
        }

        /// <summary>
        /// 读出界面上的设置写入 pInfo，不符合要求时返回 null 并给出错误信息，出错的输入标出提示并取得焦点
        /// </summary>
        protected ConfigurationStatus.FNBase GetValue(ConfigurationStatus.FNBase pInfo, ref string pError)
        {
            // The mark from the previous failed check is cleared first, so at most one input
            // carries an error hint.
            if (errorControl != null)
                errorProvider.SetError(errorControl, "");
            errorControl = null;
            BT_Time.GetControlValue(ref pInfo);
            pInfo.PlayType = Cbb_PlayType.Text;
            pInfo.PlayName = Cbb_PlayName.Text;
            pInfo.Unit = (ConfigurationStatus.SCUnitType)Cbb_Unit.SelectedIndex;
            pInfo.BetsJKSelect = Ckb_BetsJK.Checked;
            pInfo.string_3 = Txt_BetsJK.Text;
            pInfo.jkmode_0 = (ConfigurationStatus.JKMode)Cbb_BetsJKMode.SelectedIndex;
            pInfo.RXZJ = Txt_RXZJ.Text;
            pInfo.RXWZList = GetPositionList();
            pInfo.Mode = (ConfigurationStatus.SchemeMode)Cbb_Mode.SelectedIndex;
            pInfo.ModeExpect = Convert.ToInt32(Nm_ModeExpect.Value);
            pInfo.FBInfo = (ConfigurationStatus.FBType)Cbb_FBType.SelectedIndex;
            pInfo.IsBetsZJ = Rdb_CodeType1.Checked;
            // Any state other than Rdb_BTPlan checked is saved as the FN type.
            pInfo.BTType = Rdb_BTPlan.Checked ? ConfigurationStatus.SCTimesType.Plan : ConfigurationStatus.SCTimesType.FN;
            // Full-width commas are turned into ASCII commas before splitting, so "1，2,4" gives
            // three items.
            pInfo.list_0 = HelperUtils.SplitText(Txt_BTPlan.Text.Replace("，", ","), ",", -1);
            pInfo.BTFNName = Cbb_BTFN.Text;
            pInfo.VisibleMore = isMoreVisible;
            pInfo.ZSBetsSelect1 = Ckb_MN1.Checked;
            pInfo.ZSBetsSelect2 = Ckb_MN3.Checked;
            pInfo.MNBetsSelect1 = Ckb_MN2.Checked;
            pInfo.MNBetsSelect2 = Ckb_MN4.Checked;
            pInfo.ZSBetsMoney1 = Txt_MN1.Text;
            pInfo.ZSBetsMoney2 = Txt_MN3.Text;
            pInfo.MNBetsMoney1 = Txt_MN2.Text;
            pInfo.MNBetsMoney2 = Txt_MN4.Text;
            pInfo.bool_0 = Ckb_YLHT.Checked;
            pInfo.bool_1 = Ckb_KSHT.Checked;
            pInfo.string_4 = Txt_YLHT.Text;
            pInfo.string_5 = Txt_KSHT.Text;
            pInfo.YLHTID = Convert.ToInt32(Nm_YLHT.Value);
            pInfo.KSHTID = Convert.ToInt32(Nm_KSHT.Value);
            pInfo.YLStopSelect = Ckb_YLStopBets.Checked;
            pInfo.KSStopSelect = Ckb_KSStopBets.Checked;
            pInfo.string_6 = Txt_YLStopBets.Text;
            pInfo.string_7 = Txt_KSStopBets.Text;
            GetMainValue(pInfo);
            // Monitoring is checked only for editors that use the play. The pattern must be
            // non-empty and contain only 0 and 1, so "000" passes and "012" fails.
            if (UsesPlay && pInfo.BetsJKSelect)
            {
                if (pInfo.string_3 == "")
                    return Refuse(Txt_BetsJK, "至少要输入一个监控形态！", ref pError);
                if (!HelperUtils.ContainsOnly(pInfo.string_3, "01"))
                    return Refuse(Txt_BetsJK, "监控形态只能输入0或1！", ref pError);
                // Pattern monitoring is accepted only with the 每期换号 rule.
                if (pInfo.Mode != ConfigurationStatus.SchemeMode.EveryTime)
                    return Refuse(Cbb_Mode, "启动监控形态后只能支持【每期换号】规则！", ref pError);
            }
            // Fields written above stay in pInfo even when a check fails and null is returned.
            if (Rdb_BTPlan.Checked && pInfo.list_0.Count == 0)
                return Refuse(Txt_BTPlan, "至少要输入一个直线倍投！", ref pError);
            string error = "";
            foreach (string item in pInfo.list_0)
                if (!HelperUtils.CheckTimes(item, ref error))
                    return Refuse(Txt_BTPlan, error, ref pError);
            // A failure in the base part of CheckValue marks the play panel; any other failure
            // marks the input that the subclass picks.
            error = pInfo.CheckValue();
            if (error != "")
                return Refuse(UsesPlay && pInfo.CheckValueBase() != "" ? (Control)Pnl_Play : GetErrorControl(pInfo), error, ref pError);
            return pInfo;
        }

        /// <summary>
        /// Keeps the marked control so the next GetValue can clear its hint, gives it focus and
        /// returns null so the caller can return its result directly.
        /// </summary>
        private ConfigurationStatus.FNBase Refuse(Control pControl, string pText, ref string pError)
        {
            pError = pText;
            errorControl = pControl;
            HelperUtils.SetErrorHint(errorProvider, pControl, pText);
            pControl.Focus();
            return null;
        }

        /// <summary>
        /// 显示出号方式自己的设置
        /// </summary>
        protected virtual void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
        }

        /// <summary>
        /// 把出号方式自己的设置写入 pInfo
        /// </summary>
        protected virtual void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
        }

        /// <summary>
        /// 出号方式自己的设置有错时标出的输入
        /// </summary>
        protected virtual Control GetErrorControl(ConfigurationStatus.FNBase pInfo)
        {
            // Labels are skipped; the first TextBox is preferred, then any other control, then the
            // panel itself when it holds only labels.
            List<Control> list = Pnl_MainInfo.Controls.Cast<Control>().Where(t => !(t is Label)).ToList();
            return list.FirstOrDefault(t => t is TextBox) ?? list.FirstOrDefault() ?? Pnl_MainInfo;
        }

        /// <summary>
        /// 设置直线倍投
        /// </summary>
        /// <param name="pValue"></param>
        public void SetBTPlanValue(string pValue)
        {
            // The text is selected and focused so the user can type over it at once.
            Txt_BTPlan.Text = pValue;
            Txt_BTPlan.SelectAll();
            Txt_BTPlan.Focus();
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 选中文字相同的项，没有时不选
        /// </summary>
        private static void SelectText(ComboBox pComboBox, string pText)
        {
            // A text that matches no item leaves SelectedIndex at -1 instead of keeping the old
            // selection.
            HelperUtils.SelectComboText(pComboBox, pText);
            if (pComboBox.Text != pText)
                pComboBox.SelectedIndex = -1;
        }
        private void SetPositionList(List<int> pValueList)
        {
            // Does nothing for plays without positions. Each box text maps to its position index
            // through AppState.PositionIndexMap.
            if (HelperUtils.NeedsRXWZ(Play))
            {
                for (int i = 0; i < positionCheckBoxes.Count; i++)
                    positionCheckBoxes[i].Checked = pValueList.Contains(AppState.PositionIndexMap[positionCheckBoxes[i].Text]);
            }
        }
        private List<int> GetPositionList()
        {
            List<int> list = new List<int>();
            // Returns an empty list for plays without positions, otherwise the mapped indexes in
            // box order WZ1 to WZ5.
            if (HelperUtils.NeedsRXWZ(Play))
            {
                for (int i = 0; i < positionCheckBoxes.Count; i++)
                    if (positionCheckBoxes[i].Checked)
                        list.Add(AppState.PositionIndexMap[positionCheckBoxes[i].Text]);
            }
            return list;
        }

        /// <summary>
        /// 当前彩种的位置名称（定位胆的各个位置，没有时为第1位起），至少 pCount 个
        /// </summary>
        protected static List<string> GetPositionNames(int pCount)
        {
            List<ConfigurationStatus.PlayBase> plays;
            List<string> list = new List<string>();
            // Only 定位胆 plays that cover exactly one position count, sorted by that position.
            // Missing names are filled as 第n位, and at least one name is always returned: with no
            // such plays and pCount 3 the list is 第1位, 第2位, 第3位, and with pCount 0 it is 第1位.
            if (AppState.PlayDic.TryGetValue("定位胆", out plays))
                list = plays.Where(t => t.IndexList.Count == 1).OrderBy(t => t.IndexList[0]).Select(t => t.PlayName).ToList();
            while (list.Count < pCount || list.Count == 0)
                list.Add("第" + (list.Count + 1) + "位");
            return list;
        }

        /// <summary>
        /// 位置下拉框：当前彩种的位置，选中第 pIndex 个
        /// </summary>
        protected static void SetPosition(ComboBox pComboBox, int pIndex)
        {
            pComboBox.Items.Clear();
            // Asking for pIndex+1 names makes sure the chosen index exists; a negative pIndex
            // still fills at least one name and selects nothing.
            pComboBox.Items.AddRange(GetPositionNames(pIndex + 1).ToArray());
            pComboBox.SelectedIndex = pIndex >= 0 ? pIndex : -1;
        }

        /// <summary>
        /// 位置勾选框：当前彩种的位置，勾选 pList 中的位置
        /// </summary>
        protected static void SetPositions(CheckedListBox pListBox, List<int> pList)
        {
            pListBox.Items.Clear();
            // The list is made long enough for the largest saved index; for example, [0,4] gives
            // at least five items, with items 0 and 4 checked.
            pListBox.Items.AddRange(GetPositionNames(pList.Count == 0 ? 0 : pList.Max() + 1).ToArray());
            for (int i = 0; i < pListBox.Items.Count; i++)
                pListBox.SetItemChecked(i, pList.Contains(i));
        }

        /// <summary>
        /// 勾选的位置：原来的位置保持原来的顺序，新勾选的按位置顺序排在后面
        /// </summary>
        protected static List<int> GetPositions(CheckedListBox pListBox, List<int> pOldList)
        {
            // For example, if the old list is [3,1] and boxes 0, 1 and 3 are checked, the result
            // is [3,1,0]. Old indexes that are out of range or unchecked are dropped, and
            // duplicates are removed.
            List<int> list = pOldList.Where(t => t >= 0 && t < pListBox.Items.Count && pListBox.GetItemChecked(t)).Distinct().ToList();
            for (int i = 0; i < pListBox.Items.Count; i++)
                if (pListBox.GetItemChecked(i) && !list.Contains(i))
                    list.Add(i);
            return list;
        }

        /// <summary>
        /// 多行输入的每一行（去掉空行和首尾空格）
        /// </summary>
        protected static List<string> GetLines(TextBox pTextBox)
        {
            // Splitting on both \r and \n with RemoveEmptyEntries drops the empty piece between
            // them; the lines are then trimmed and blank ones removed, so "a \r\n\r\n b" gives
            // ["a","b"].
            return pTextBox.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).Where(t => t != "").ToList();
        }

        protected static void SetLines(TextBox pTextBox, List<string> pList)
        {
            // Joins with \r\n, so lines read back through GetLines come out the same if they were
            // already trimmed and non-empty.
            pTextBox.Text = string.Join("\r\n", pList);
        }

        /// <summary>
        /// 整数输入，空或不是整数时为 0
        /// </summary>
        protected static int GetInt(TextBox pTextBox)
        {
            int value;
            // The text is trimmed first, so " 12 " gives 12; empty, non-numeric or out-of-range
            // text gives 0.
            return int.TryParse(pTextBox.Text.Trim(), out value) ? value : 0;
        }
        #endregion
    }
}
