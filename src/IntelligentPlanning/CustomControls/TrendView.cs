/*
 * Draws a trend table for one chosen position over the latest draws in AppState.OpenDataList. Each
 * row is a draw, with the newest on top. Each number column shows the number in a highlighted cell
 * when that position drew it; otherwise it shows how many shown draws have passed since it last
 * came up. RefreshTrend rebuilds the position list and the columns only when their counts change,
 * then refills every row. It runs when the options change, when a cell is clicked and when it is
 * called from outside with nulls, and isLoading keeps the option events from redrawing while
 * values are set in code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 走势图：所选位置最近若干期的开奖号码，开出的号码标色，其余格显示遗漏期数
    /// </summary>
    public class TrendView : UserControl
    {
        private Panel Pnl_Top;
        private Label Lbl_Position;
        private ComboBox Cbb_Position;
        private Label Lbl_Count;
        private NumericUpDown Nm_Count;
        private CustomGrid Tgv_TrendList;
        private List<Control> regControlList;
        private List<Control> regComboBoxList;
        /// <summary>
        /// Stays empty until SetControlInfoByReg supplies a path; SaveControlInfoByReg does nothing
        /// while it is empty.
        /// </summary>
        private string regPath = "";
        /// <summary>
        /// Starts true so that events raised while InitializeComponent sets the controls do not
        /// redraw. The constructor clears it last.
        /// </summary>
        private bool isLoading = true;

        public TrendView()
        {
            InitializeComponent();
            regControlList = new List<Control>() { Nm_Count };
            regComboBoxList = new List<Control>() { Cbb_Position };
            isLoading = false;
        }

        /// <summary>
        /// CellMouseClick goes straight to RefreshTrend, so clicking any cell redraws the whole
        /// table.
        /// </summary>
        private void InitializeComponent()
        {
            Pnl_Top = new Panel();
            Lbl_Position = new Label();
            Cbb_Position = new ComboBox();
            Lbl_Count = new Label();
            Nm_Count = new NumericUpDown();
            Tgv_TrendList = new CustomGrid();
            ((System.ComponentModel.ISupportInitialize)Nm_Count).BeginInit();
            SuspendLayout();
            Lbl_Position.AutoSize = true;
            Lbl_Position.Location = new Point(5, 10);
            Lbl_Position.Name = "Lbl_Position";
            Lbl_Position.Text = "位置：";
            Cbb_Position.DropDownStyle = ComboBoxStyle.DropDownList;
            Cbb_Position.Location = new Point(60, 6);
            Cbb_Position.Name = "Cbb_Position";
            Cbb_Position.Size = new Size(90, 25);
            Cbb_Position.SelectedIndexChanged += new EventHandler(Option_Changed);
            Lbl_Count.AutoSize = true;
            Lbl_Count.Location = new Point(165, 10);
            Lbl_Count.Name = "Lbl_Count";
            Lbl_Count.Text = "期数：";
            Nm_Count.Location = new Point(220, 6);
            Nm_Count.Minimum = 10;
            Nm_Count.Maximum = 500;
            Nm_Count.Value = 50;
            Nm_Count.Name = "Nm_Count";
            Nm_Count.Size = new Size(70, 25);
            Nm_Count.ValueChanged += new EventHandler(Option_Changed);
            Pnl_Top.Controls.AddRange(new Control[] { Lbl_Position, Cbb_Position, Lbl_Count, Nm_Count });
            Pnl_Top.Dock = DockStyle.Top;
            Pnl_Top.Name = "Pnl_Top";
            Pnl_Top.Size = new Size(700, 38);
            Tgv_TrendList.Dock = DockStyle.Fill;
            Tgv_TrendList.Name = "Tgv_TrendList";
            Tgv_TrendList.ReadOnly = true;
            Tgv_TrendList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            Tgv_TrendList.CellMouseClick += new DataGridViewCellMouseEventHandler(RefreshTrend);
            Controls.Add(Tgv_TrendList);
            Controls.Add(Pnl_Top);
            Font = new Font("微软雅黑", 9f);
            Name = "TrendView";
            Size = new Size(700, 400);
            ((System.ComponentModel.ISupportInitialize)Nm_Count).EndInit();
            ResumeLayout(false);
        }

        public void SetControlInfoByReg(string pRegPath)
        {
            // Settings are kept under a subkey named after this control.
            regPath = pRegPath + "\\" + Name;
            // Loading sets the count and the position, and either can fire Option_Changed without
            // this flag.
            isLoading = true;
            HelperUtils.LoadControlValues(regControlList, regPath);
            HelperUtils.LoadComboValues(regComboBoxList, regPath);
            isLoading = false;
        }

        public void SaveControlInfoByReg()
        {
            if (regPath == "")
                return;
            HelperUtils.SaveControlValues(regControlList, regPath);
            HelperUtils.SaveComboValues(regComboBoxList, regPath);
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            if (!isLoading)
                RefreshTrend(null, null);
        }

        private List<string> GetNumberList()
        {
            ConfigurationStatus.LotteryGroup group = AppState.Config.Lottery.Group;
            // These strings must match the codes in each draw's CodeList exactly, because
            // RefreshTrend compares them as text. The PK10 and PK6 groups use two-digit numbers;
            // every other group uses single digits.
            if (group == ConfigurationStatus.LotteryGroup.GPPK10)
                return new List<string> { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10" };
            if (group == ConfigurationStatus.LotteryGroup.PK6)
                return new List<string> { "01", "02", "03", "04", "05", "06" };
            return new List<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        }

        /// <summary>
        /// 按最新的开奖数据重画走势（开奖后主窗口以 null, null 调用）
        /// </summary>
        public void RefreshTrend(object sender, DataGridViewCellMouseEventArgs e)
        {
            List<ConfigurationStatus.OpenData> dataList = AppState.OpenDataList;
            // Returns before GetNumberList is reached, because that method reads
            // AppState.Config.Lottery without a check of its own.
            if (dataList == null || dataList.Count == 0 || AppState.Config == null || AppState.Config.Lottery == null)
                return;
            // The position list follows the length of the newest draw.
            int positionCount = dataList[0].CodeList.Count;
            // The list is rebuilt only when the length of the newest draw changes. The earlier
            // choice is kept if its text is still listed; otherwise the first position is picked.
            // isLoading stops the refill from calling this method again through
            // SelectedIndexChanged.
            if (Cbb_Position.Items.Count != positionCount)
            {
                List<string> positions = new List<string>();
                for (int i = 0; i < positionCount; i++)
                    positions.Add(string.Format("第{0}位", i + 1));
                string text = Cbb_Position.Text;
                isLoading = true;
                HelperUtils.FillCombo(Cbb_Position, positions);
                HelperUtils.SelectComboText(Cbb_Position, text);
                if (Cbb_Position.SelectedIndex == -1)
                    Cbb_Position.SelectedIndex = 0;
                isLoading = false;
            }
            // Guards against an empty selection, which reads as -1.
            int position = Math.Max(0, Cbb_Position.SelectedIndex);
            List<string> numbers = GetNumberList();
            // There are two fixed columns, issue and full code, and then one column per number.
            // Six numbers give 8 columns and ten numbers give 12, and the columns are rebuilt only
            // when this count differs.
            if (Tgv_TrendList.ColumnCount != numbers.Count + 2)
            {
                List<int> types = new List<int>();
                List<string> headers = new List<string> { "期号", "开奖号码" };
                List<int> widths = new List<int> { 110, 180 };
                List<bool> flags = new List<bool>();
                // The loop runs numbers.Count + 2 times for types and flags. Headers and widths
                // already hold the two fixed columns and get one entry per number, so all four
                // lists end up the same length.
                for (int i = 0; i < numbers.Count + 2; i++)
                {
                    types.Add(1);
                    flags.Add(true);
                    if (i < numbers.Count)
                    {
                        headers.Add(numbers[i]);
                        widths.Add(32);
                    }
                }
                Tgv_TrendList.BuildColumns(types, headers, widths, flags, flags, null);
                for (int i = 0; i < Tgv_TrendList.ColumnCount; i++)
                {
                    Tgv_TrendList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Tgv_TrendList.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            // Uses the chosen count of draws, or fewer if less data exists.
            int count = Math.Min(dataList.Count, Convert.ToInt32(Nm_Count.Value));
            // Misses are counted from the oldest shown draw forward; the list itself is newest first.
            Dictionary<string, int> missDic = new Dictionary<string, int>();
            foreach (string number in numbers)
                missDic[number] = 0;
            List<object[]> rows = new List<object[]>();
            // Walks from the oldest shown draw to the newest so that each miss count grows forward
            // in time. A number missing from the three oldest rows shows 1, 2, 3, then itself
            // where it is drawn, then 1 again. Draws older than the window are not counted.
            for (int i = count - 1; i >= 0; i--)
            {
                ConfigurationStatus.OpenData data = dataList[i];
                // A draw shorter than the chosen position gets an empty code, so it matches no
                // number and every count grows.
                string code = position < data.CodeList.Count ? data.CodeList[position] : "";
                object[] row = new object[numbers.Count + 2];
                row[0] = data.Expect;
                row[1] = string.Join(",", data.CodeList);
                for (int j = 0; j < numbers.Count; j++)
                {
                    if (numbers[j] == code)
                        missDic[numbers[j]] = 0;
                    else
                        missDic[numbers[j]]++;
                    row[j + 2] = numbers[j] == code ? numbers[j] : missDic[numbers[j]].ToString();
                }
                rows.Add(row);
            }
            // Puts the rows back to newest first, the same order as dataList. Each grid row index
            // then equals its draw's index in dataList, and the colouring below relies on this.
            rows.Reverse();
            Tgv_TrendList.Rows.Clear();
            foreach (object[] row in rows)
            {
                // The rows were cleared just above, so the returned index is this row's place in
                // rows.
                int index = Tgv_TrendList.Rows.Add(row);
                string code = position < dataList[index].CodeList.Count ? dataList[index].CodeList[position] : "";
                for (int j = 0; j < numbers.Count; j++)
                {
                    DataGridViewCellStyle style = Tgv_TrendList.Rows[index].Cells[j + 2].Style;
                    if (numbers[j] == code)
                    {
                        // Selection colours are set as well so that a clicked cell keeps its hit
                        // or miss look.
                        style.BackColor = style.SelectionBackColor = Color.FromArgb(220, 50, 50);
                        style.ForeColor = style.SelectionForeColor = Color.White;
                    }
                    else
                        style.ForeColor = style.SelectionForeColor = Color.Gray;
                }
            }
        }
    }
}
