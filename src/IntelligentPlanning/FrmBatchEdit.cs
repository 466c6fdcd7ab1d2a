/*
 * A dialog that applies chosen settings to several schemes at once. The constructor lists each
 * scheme named in AppState.SchemeNameList that exists in SchemeDic and is not encrypted. It ticks
 * the scheme it was given and copies that scheme's values into the inputs. On OK the inputs are
 * checked first; then each ticked setting is written into the FNInfo of every ticked scheme, and
 * DialogResult OK closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 批量修改方案：把勾选的项目（单位、直线倍投、止盈、止损）写入勾选的各个方案
    /// </summary>
    public class FrmBatchEdit : Form
    {
        private Label Lbl_Schemes;
        private CheckedListBox Ckl_Schemes;
        private CheckBox Ckb_SelectAll;
        private CheckBox Ckb_Unit;
        private ComboBox Cbb_Unit;
        private CheckBox Ckb_BTPlan;
        private TextBox Txt_BTPlan;
        private CheckBox Ckb_YLStop;
        private TextBox Txt_YLStop;
        private CheckBox Ckb_KSStop;
        private TextBox Txt_KSStop;
        private Label Lbl_Hint;
        private Button Btn_OK;
        private Button Btn_Cancel;

        /// <param name="pScheme">填入初始值的方案，加密方案传 null</param>
        public FrmBatchEdit(ConfigurationStatus.Scheme pScheme)
        {
            InitializeComponent();
            // Encrypted schemes are neither listed nor changed.
            foreach (string name in AppState.SchemeNameList)
            {
                ConfigurationStatus.Scheme scheme;
                // Only names found in SchemeDic are listed, so Btn_OK_Click can look each ticked
                // name up there again.
                if (AppState.AccountData.SchemeDic.TryGetValue(name, out scheme) && !scheme.IsViewFNEncrypt)
                    Ckl_Schemes.Items.Add(name, pScheme != null && name == pScheme.Name);
            }
            Cbb_Unit.SelectedIndex = 0;
            Txt_BTPlan.Text = "1";
            if (pScheme != null)
            {
                ConfigurationStatus.FNBase info = pScheme.FNInfo;
                // The unit index and the enum value are cast to each other here and in
                // Btn_OK_Click, so the combo items must keep the enum's order.
                Cbb_Unit.SelectedIndex = (int)info.Unit;
                Txt_BTPlan.Text = HelperUtils.JoinList(info.list_0, ",");
                // A stop that is turned off shows as an empty box, and an empty box turns the stop
                // off again on OK.
                Txt_YLStop.Text = info.YLStopSelect ? info.string_6 : "";
                Txt_KSStop.Text = info.KSStopSelect ? info.string_7 : "";
            }
        }

        private void InitializeComponent()
        {
            Lbl_Schemes = new Label();
            Ckl_Schemes = new CheckedListBox();
            Ckb_SelectAll = new CheckBox();
            Ckb_Unit = new CheckBox();
            Cbb_Unit = new ComboBox();
            Ckb_BTPlan = new CheckBox();
            Txt_BTPlan = new TextBox();
            Ckb_YLStop = new CheckBox();
            Txt_YLStop = new TextBox();
            Ckb_KSStop = new CheckBox();
            Txt_KSStop = new TextBox();
            Lbl_Hint = new Label();
            Btn_OK = new Button();
            Btn_Cancel = new Button();
            SuspendLayout();
            Lbl_Schemes.AutoSize = true;
            Lbl_Schemes.Location = new Point(10, 10);
            Lbl_Schemes.Name = "Lbl_Schemes";
            Lbl_Schemes.Text = "方案：";
            Ckl_Schemes.CheckOnClick = true;
            Ckl_Schemes.IntegralHeight = false;
            Ckl_Schemes.Location = new Point(12, 32);
            Ckl_Schemes.Name = "Ckl_Schemes";
            Ckl_Schemes.Size = new Size(200, 210);
            Ckb_SelectAll.AutoSize = true;
            Ckb_SelectAll.Location = new Point(12, 250);
            Ckb_SelectAll.Name = "Ckb_SelectAll";
            Ckb_SelectAll.Text = "全选";
            Ckb_SelectAll.CheckedChanged += new EventHandler(Ckb_SelectAll_CheckedChanged);
            Ckb_Unit.AutoSize = true;
            Ckb_Unit.Location = new Point(230, 34);
            Ckb_Unit.Name = "Ckb_Unit";
            Ckb_Unit.Text = "单位";
            Cbb_Unit.DropDownStyle = ComboBoxStyle.DropDownList;
            Cbb_Unit.Items.AddRange(new object[] { "圆", "角", "分", "厘" });
            Cbb_Unit.Location = new Point(320, 32);
            Cbb_Unit.Name = "Cbb_Unit";
            Cbb_Unit.Size = new Size(80, 25);
            Ckb_BTPlan.AutoSize = true;
            Ckb_BTPlan.Location = new Point(230, 74);
            Ckb_BTPlan.Name = "Ckb_BTPlan";
            Ckb_BTPlan.Text = "直线倍投";
            Txt_BTPlan.Location = new Point(320, 72);
            Txt_BTPlan.Name = "Txt_BTPlan";
            Txt_BTPlan.Size = new Size(200, 25);
            Ckb_YLStop.AutoSize = true;
            Ckb_YLStop.Location = new Point(230, 114);
            Ckb_YLStop.Name = "Ckb_YLStop";
            Ckb_YLStop.Text = "盈利停止";
            Txt_YLStop.Location = new Point(320, 112);
            Txt_YLStop.Name = "Txt_YLStop";
            Txt_YLStop.Size = new Size(80, 25);
            Ckb_KSStop.AutoSize = true;
            Ckb_KSStop.Location = new Point(230, 154);
            Ckb_KSStop.Name = "Ckb_KSStop";
            Ckb_KSStop.Text = "亏损停止";
            Txt_KSStop.Location = new Point(320, 152);
            Txt_KSStop.Name = "Txt_KSStop";
            Txt_KSStop.Size = new Size(80, 25);
            Lbl_Hint.ForeColor = Color.Gray;
            Lbl_Hint.Location = new Point(230, 190);
            Lbl_Hint.Name = "Lbl_Hint";
            Lbl_Hint.Size = new Size(290, 40);
            Lbl_Hint.Text = "只修改勾选的项目；止盈止损金额不填表示不启用。";
            Btn_OK.Location = new Point(364, 246);
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new Size(75, 27);
            Btn_OK.Text = "确定";
            Btn_OK.Click += new EventHandler(Btn_OK_Click);
            Btn_Cancel.DialogResult = DialogResult.Cancel;
            Btn_Cancel.Location = new Point(445, 246);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(75, 27);
            Btn_Cancel.Text = "取消";
            CancelButton = Btn_Cancel;
            ClientSize = new Size(532, 284);
            Controls.AddRange(new Control[] { Lbl_Schemes, Ckl_Schemes, Ckb_SelectAll, Ckb_Unit, Cbb_Unit, Ckb_BTPlan, Txt_BTPlan, Ckb_YLStop, Txt_YLStop, Ckb_KSStop, Txt_KSStop, Lbl_Hint, Btn_OK, Btn_Cancel });
            Font = new Font("微软雅黑", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBatchEdit";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "批量修改方案";
            ResumeLayout(false);
            PerformLayout();
        }

        private void Ckb_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking this box unticks every scheme, not just the ones it ticked.
            for (int i = 0; i < Ckl_Schemes.Items.Count; i++)
                Ckl_Schemes.SetItemChecked(i, Ckb_SelectAll.Checked);
        }

        private static bool IsStopMoney(string pText)
        {
            double value;
            // Empty text is allowed and means off. Otherwise the text must be a number above zero,
            // so "0", "-5" and "abc" fail.
            return pText == "" || (double.TryParse(pText, out value) && value > 0.0);
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            string error = "";
            // Full-width commas become plain ones so either kind can separate the values.
            List<string> btPlan = HelperUtils.SplitText(Txt_BTPlan.Text.Replace("，", ","), ",", -1);
            // The checks run in order, and only the first failure is reported.
            if (Ckl_Schemes.CheckedItems.Count == 0)
                error = "请勾选要修改的方案！";
            else if (!(Ckb_Unit.Checked || Ckb_BTPlan.Checked || Ckb_YLStop.Checked || Ckb_KSStop.Checked))
                error = "请勾选要修改的项目！";
            else if (Ckb_BTPlan.Checked && btPlan.Count == 0)
                error = "至少要输入一个直线倍投！";
            else if ((Ckb_YLStop.Checked && !IsStopMoney(Txt_YLStop.Text.Trim())) || (Ckb_KSStop.Checked && !IsStopMoney(Txt_KSStop.Text.Trim())))
                error = "止盈止损金额输入错误！";
            // The first value that CheckTimes rejects ends the loop, and error is passed by ref
            // for its message.
            if (error == "" && Ckb_BTPlan.Checked)
                foreach (string item in btPlan)
                    if (!HelperUtils.CheckTimes(item, ref error))
                        break;
            if (error != "")
            {
                HelperUtils.ShowMessage(error, true, MessageBoxIcon.Asterisk, "");
                return;
            }
            foreach (object item in Ckl_Schemes.CheckedItems)
            {
                ConfigurationStatus.FNBase info = AppState.AccountData.SchemeDic[item.ToString()].FNInfo;
                if (Ckb_Unit.Checked)
                    info.Unit = (ConfigurationStatus.SCUnitType)Cbb_Unit.SelectedIndex;
                if (Ckb_BTPlan.Checked)
                {
                    // Writing a plan also switches the scheme to plan mode.
                    info.BTType = ConfigurationStatus.SCTimesType.Plan;
                    // Each scheme gets its own copy, so a later change to one list does not reach
                    // the others.
                    info.list_0 = new List<string>(btPlan);
                }
                if (Ckb_YLStop.Checked)
                {
                    info.string_6 = Txt_YLStop.Text.Trim();
                    // The stop is on only when an amount was entered.
                    info.YLStopSelect = info.string_6 != "";
                }
                if (Ckb_KSStop.Checked)
                {
                    info.string_7 = Txt_KSStop.Text.Trim();
                    info.KSStopSelect = info.string_7 != "";
                }
            }
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
