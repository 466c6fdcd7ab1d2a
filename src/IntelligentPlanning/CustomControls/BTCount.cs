/*
 * Builds a panel of inputs that turns a multiplier plan into a table of stake and profit per
 * round. CountBTPlan checks every input and stops at the first problem. When all are valid it
 * fills one grid row per multiplier, with running totals. The count button, the apply button and
 * SetSelectBTFN all go through CountBTPlan. Apply then writes the plan text back to the selected
 * scheme in the main window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 倍投计算：按倍投计划、注数、单注金额和单注奖金算出每一轮的投入和盈利
    /// </summary>
    public class BTCount : RegUserControl
    {
        private Panel Pnl_Top;
        private Label Lbl_FN;
        private ComboBox Cbb_FN;
        private Label Lbl_BTPlan;
        private TextBox Txt_BTPlan;
        private Label Lbl_BetsCount;
        private NumTextBox Txt_BetsCount;
        private Label Lbl_Money;
        private NumTextBox Txt_Money;
        private Label Lbl_Prize;
        private NumTextBox Txt_Prize;
        private Button Btn_Count;
        private Button Btn_Apply;
        private CustomGrid Egv_BTList;

        public BTCount()
        {
            InitializeComponent();
            // Lists the four input boxes in the base class's regControlList.
            regControlList = new List<Control>() { Txt_BTPlan, Txt_BetsCount, Txt_Money, Txt_Prize };
            // Builds six text columns (type 1), all read-only and visible, with one header per
            // column. A null font keeps the grid's default font.
            Egv_BTList.BuildColumns(new List<int> { 1, 1, 1, 1, 1, 1 }, new List<string> { "轮次", "倍数", "当期投入", "累计投入", "中奖金额", "盈利" }, new List<int> { 60, 80, 100, 100, 100, 100 }, new List<bool> { true, true, true, true, true, true }, new List<bool> { true, true, true, true, true, true }, null);
            // Sorting is switched off so rows stay in round order.
            for (int i = 0; i < Egv_BTList.ColumnCount; i++)
            {
                Egv_BTList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                Egv_BTList.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // The last column, profit, takes whatever width is left.
            Egv_BTList.Columns[Egv_BTList.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out the inputs and wires the two button handlers. The defaults are the plan
        /// "1,2,4,8,16", 1 bet, 2 per bet and a prize of 19.5 per bet.
        /// </summary>
        private void InitializeComponent()
        {
            Pnl_Top = new Panel();
            Lbl_FN = new Label();
            Cbb_FN = new ComboBox();
            Lbl_BTPlan = new Label();
            Txt_BTPlan = new TextBox();
            Lbl_BetsCount = new Label();
            Txt_BetsCount = new NumTextBox();
            Lbl_Money = new Label();
            Txt_Money = new NumTextBox();
            Lbl_Prize = new Label();
            Txt_Prize = new NumTextBox();
            Btn_Count = new Button();
            Btn_Apply = new Button();
            Egv_BTList = new CustomGrid();
            SuspendLayout();
            Lbl_FN.AutoSize = true;
            Lbl_FN.Location = new Point(5, 10);
            Lbl_FN.Name = "Lbl_FN";
            Lbl_FN.Text = "方案：";
            Cbb_FN.DropDownStyle = ComboBoxStyle.DropDownList;
            Cbb_FN.Location = new Point(60, 6);
            Cbb_FN.Name = "Cbb_FN";
            Cbb_FN.Size = new Size(160, 25);
            Lbl_BTPlan.AutoSize = true;
            Lbl_BTPlan.Location = new Point(235, 10);
            Lbl_BTPlan.Name = "Lbl_BTPlan";
            Lbl_BTPlan.Text = "倍投：";
            Txt_BTPlan.Location = new Point(290, 6);
            Txt_BTPlan.Name = "Txt_BTPlan";
            Txt_BTPlan.Size = new Size(360, 25);
            Txt_BTPlan.Text = "1,2,4,8,16";
            Lbl_BetsCount.AutoSize = true;
            Lbl_BetsCount.Location = new Point(5, 42);
            Lbl_BetsCount.Name = "Lbl_BetsCount";
            Lbl_BetsCount.Text = "注数：";
            Txt_BetsCount.IsIntNum = true;
            Txt_BetsCount.Location = new Point(60, 38);
            Txt_BetsCount.Name = "Txt_BetsCount";
            Txt_BetsCount.Size = new Size(60, 25);
            Txt_BetsCount.Text = "1";
            Lbl_Money.AutoSize = true;
            Lbl_Money.Location = new Point(135, 42);
            Lbl_Money.Name = "Lbl_Money";
            Lbl_Money.Text = "单注金额：";
            Txt_Money.IsIntNum = false;
            Txt_Money.Location = new Point(210, 38);
            Txt_Money.Name = "Txt_Money";
            Txt_Money.Size = new Size(60, 25);
            Txt_Money.Text = "2";
            Lbl_Prize.AutoSize = true;
            Lbl_Prize.Location = new Point(285, 42);
            Lbl_Prize.Name = "Lbl_Prize";
            Lbl_Prize.Text = "单注奖金：";
            Txt_Prize.IsIntNum = false;
            Txt_Prize.Location = new Point(360, 38);
            Txt_Prize.Name = "Txt_Prize";
            Txt_Prize.Size = new Size(60, 25);
            Txt_Prize.Text = "19.5";
            Btn_Count.Location = new Point(440, 36);
            Btn_Count.Name = "Btn_Count";
            Btn_Count.Size = new Size(80, 27);
            Btn_Count.Text = "计算";
            Btn_Count.Click += new EventHandler(Btn_Count_Click);
            Btn_Apply.Location = new Point(530, 36);
            Btn_Apply.Name = "Btn_Apply";
            Btn_Apply.Size = new Size(90, 27);
            Btn_Apply.Text = "填回方案";
            Btn_Apply.Click += new EventHandler(Btn_Apply_Click);
            Pnl_Top.Controls.AddRange(new Control[] { Lbl_FN, Cbb_FN, Lbl_BTPlan, Txt_BTPlan, Lbl_BetsCount, Txt_BetsCount, Lbl_Money, Txt_Money, Lbl_Prize, Txt_Prize, Btn_Count, Btn_Apply });
            Pnl_Top.Dock = DockStyle.Top;
            Pnl_Top.Name = "Pnl_Top";
            Pnl_Top.Size = new Size(700, 70);
            Egv_BTList.Dock = DockStyle.Fill;
            Egv_BTList.Name = "Egv_BTList";
            Egv_BTList.ReadOnly = true;
            Controls.Add(Egv_BTList);
            Controls.Add(Pnl_Top);
            Font = new Font("微软雅黑", 9f);
            Name = "BTCount";
            Size = new Size(700, 400);
            ResumeLayout(false);
        }

        /// <summary>
        /// 刷新方案列表，原来选中的方案仍然选中
        /// </summary>
        public void RefreshBTList()
        {
            // The selected name is read before FillCombo replaces the items, then selected again
            // in the new list.
            string text = Cbb_FN.Text;
            HelperUtils.FillCombo(Cbb_FN, AppState.SchemeNameList);
            HelperUtils.SelectComboText(Cbb_FN, text);
        }

        /// <summary>
        /// 选中方案，填入它的倍投计划并计算
        /// </summary>
        public void SetSelectBTFN(string pFNName, string pBTPlan)
        {
            // The list is refreshed first so pFNName can be found among the current schemes.
            RefreshBTList();
            HelperUtils.SelectComboText(Cbb_FN, pFNName);
            Txt_BTPlan.Text = pBTPlan;
            CountBTPlan(true);
        }

        private void Btn_Count_Click(object sender, EventArgs e)
        {
            CountBTPlan(true);
        }

        /// <summary>
        /// 倍投填回所选的方案
        /// </summary>
        private void Btn_Apply_Click(object sender, EventArgs e)
        {
            // The plan is written back only when it passes validation. Launcher.MainForm is cast
            // to AutoBetsWindow, so any other main form type throws. The raw text is passed on,
            // full-width commas included.
            if (CountBTPlan(true))
                ((AutoBetsWindow)Launcher.MainForm).SetSchemeBTPlan(Cbb_FN.Text, Txt_BTPlan.Text);
        }

        /// <summary>
        /// 按输入算出各轮投入和盈利填入表格，输入有误时返回 false
        /// </summary>
        public bool CountBTPlan(bool pShowError)
        {
            // Clearing first means a failed check leaves an empty grid rather than rows from an
            // earlier plan.
            Egv_BTList.Rows.Clear();
            string error = "";
            List<double> times = new List<double>();
            // Full-width commas count as commas and empty entries are dropped, so "1，2,,4" gives
            // 1, 2 and 4.
            foreach (string item in Txt_BTPlan.Text.Replace("，", ",").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                double value;
                // Parsing stops at the first entry that is not a number or is 0 or less.
                if (!double.TryParse(item.Trim(), out value) || value <= 0.0)
                {
                    error = "倍投只能输入大于0的数字，用逗号隔开！";
                    break;
                }
                times.Add(value);
            }
            int count;
            double money, prize;
            // All three fields are parsed up front. The prize is only checked for being a number,
            // so 0 and negative prizes pass.
            bool countOk = int.TryParse(Txt_BetsCount.Text, out count) && count > 0;
            bool moneyOk = double.TryParse(Txt_Money.Text, out money) && money > 0.0;
            bool prizeOk = double.TryParse(Txt_Prize.Text, out prize);
            // Only one message is reported, checked in this order: bad multiplier, empty plan, bet
            // count, money per bet, prize.
            if (error == "" && times.Count == 0)
                error = "至少要输入一个倍数！";
            else if (error == "" && !countOk)
                error = "注数要大于0！";
            else if (error == "" && !moneyOk)
                error = "单注金额要大于0！";
            else if (error == "" && !prizeOk)
                error = "单注奖金输入错误！";
            if (error != "")
            {
                // With pShowError false the method validates silently and only reports through its
                // return value.
                if (pShowError)
                    HelperUtils.ShowMessage(error, true, MessageBoxIcon.Asterisk, "");
                return false;
            }
            // With 1 bet, 2 per bet, a prize of 19.5 and the plan 1,2,4, the rows are: stake 2,
            // total 2, win 19.5, profit 17.5; then stake 4, total 6, win 39, profit 33; then stake
            // 8, total 14, win 78, profit 64. The win is the prize times the multiplier and does
            // not depend on the bet count.
            double total = 0.0;
            for (int i = 0; i < times.Count; i++)
            {
                double current = count * money * times[i];
                total += current;
                double win = prize * times[i];
                int row = Egv_BTList.Rows.Add(i + 1, times[i], HelperUtils.FormatMoney(current, true), HelperUtils.FormatMoney(total, true), HelperUtils.FormatMoney(win, true), HelperUtils.FormatMoney(win - total, true));
                // A profit of exactly zero gets the loss color.
                Egv_BTList.Rows[row].Cells[5].Style.ForeColor = win - total > 0.0 ? AppState.GetGainColor() : AppState.GetLossColor();
            }
            return true;
        }
    }
}
