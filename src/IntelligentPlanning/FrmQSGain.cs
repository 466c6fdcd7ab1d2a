/*
 * Shows per-period bet and profit totals from AppState.QSGainDic as a virtual-mode grid and a
 * DevExpress line chart, with an optional period range filter. LoadData is the single builder: it
 * walks the period keys, numbers each kept period from 1, and fills expectIndexMap and chartTable
 * together. The grid reads its cells through expectIndexMap, while all four chart series bind to
 * chartTable and only the one named in Cbb_Series is shown. The Load handler fixes the setup
 * order: grid columns and table columns exist before data is loaded, and the chart is built
 * afterwards. RefreshAllData is public so it can be called on each new draw, and closing the form
 * clears AppState.QSGainForm.
 */
using static IntelligentPlanning.ConfigurationStatus;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using IntelligentPlanning.CustomControls;
using IntelligentPlanning.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public class FrmQSGain : ExForm
    {
        private IContainer components;
        private Panel Pnl_Main;
        private Panel Pnl_Chart;
        private Panel Pnl_Top;
        private Panel Pnl_Info2;
        private Label Lbl_Series;
        private ComboBox Cbb_Series;
        private CustomGrid Egv_QSGainList;
        private Panel Pnl_QSGainList;
        private Panel Pnl_Info1;
        private Label Lbl_LotteryKey;
        private Label Lbl_LotteryValue;
        private CheckBox Ckb_AutoRefresh;
        private Label Lbl_ExpectCountValue;
        private ImageComboBox Cbb_FilteExpect1;
        private Label Lbl_ExpectCountKey;
        private Label Lbl_FilteExpect;
        private ImageComboBox Cbb_FilteExpect2;
        private CheckBox Ckb_FilteExpect;
        private CheckBox Ckb_RefreshFilte;
        private ErrorProvider Err_Hint;
        private ChartControl chartControl = new ChartControl();
        private ToolTipController toolTipController = new ToolTipController();
        /// <summary>
        /// Maps the 1-based row number, which is also the chart X argument, to its period key;
        /// rebuilt by every LoadData call, so grid row r reads key r+1.
        /// </summary>
        private Dictionary<int, string> expectIndexMap = new Dictionary<int, string>();
        /// <summary>
        /// Maps each period key to its position in the key list; refilled on every
        /// RefreshFilteExpectControl call.
        /// </summary>
        private Dictionary<string, int> expectPositionMap = new Dictionary<string, int>();
        /// <summary>
        /// Shared data source for every chart series; its columns are added once in InitDataTable
        /// and its rows are replaced in LoadData.
        /// </summary>
        private DataTable chartTable = new DataTable();
        /// <summary>
        /// Display captions, used both as grid headers and as chart series names, so the series
        /// combobox text must equal one of them.
        /// </summary>
        public string cExpectIndexString = "期数";
        public string cMoneyString = "当期下注";
        public string cGainString = "当期盈亏";
        public string cTotalMoneyString = "累计下注";
        public string cTotalGainString = "累计盈亏";
        public string cFNCountString = "方案个数";
        /// <summary>
        /// Column names of chartTable, used as the series argument and value members.
        /// </summary>
        public string cExpectIndex = "ExpectIndex";
        public string cMoney = "Money";
        public string cGain = "Gain";
        public string cTotalMoney = "TotalMoney";
        public string cTotalGain = "TotalGain";
        public string cFNCount = "FNCount";
        /// <summary>
        /// seriesTitles, seriesMembers and seriesColorIndexes are parallel lists: the same index
        /// links a caption, its table column and its palette slot.
        /// </summary>
        private List<string> seriesTitles;
        private List<string> seriesMembers;
        private List<int> seriesColorIndexes;
        private Panel Pnl_Info0;
        private CheckBox Ckb_Top;
        private Label Lbl_MinValue;
        private Label Lbl_MinKey;
        private Label Lbl_MaxValue;
        private Label Lbl_MaxKey;

        public FrmQSGain()
        {
            this.InitializeComponent();
            // The order here must match seriesMembers and seriesColorIndexes, because
            // RefreshMaxMin maps a title to its column through IndexOf.
            this.seriesTitles = new List<string>() { this.cMoneyString, this.cGainString, this.cTotalGainString, this.cFNCountString };
            this.seriesMembers = new List<string>() { this.cMoney, this.cGain, this.cTotalGain, this.cFNCount };
            this.seriesColorIndexes = new List<int>() { 2, 1, 0, 3 };
            HelperUtils.FillCombo(this.Cbb_Series, this.seriesTitles);
            this.ControlList = new List<Control>() { this, this.Ckb_AutoRefresh };
            this.SpecialControlList = new List<Control>() { this.Cbb_Series };
            this.CheckBoxList = new List<CheckBox>() { this.Ckb_RefreshFilte, this.Ckb_Top };
            this.LabelList = new List<Label>() { this.Lbl_LotteryValue, this.Lbl_ExpectCountValue, this.Lbl_MaxValue, this.Lbl_MinValue };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmQSGain));
            this.Pnl_Main = new Panel();
            this.Pnl_Chart = new Panel();
            this.Pnl_Info2 = new Panel();
            this.Lbl_MinValue = new Label();
            this.Lbl_MinKey = new Label();
            this.Lbl_MaxValue = new Label();
            this.Lbl_MaxKey = new Label();
            this.Ckb_Top = new CheckBox();
            this.Lbl_Series = new Label();
            this.Cbb_Series = new ComboBox();
            this.Pnl_Top = new Panel();
            this.Pnl_QSGainList = new Panel();
            this.Egv_QSGainList = new CustomGrid(this.components);
            this.Pnl_Info1 = new Panel();
            this.Ckb_RefreshFilte = new CheckBox();
            this.Ckb_FilteExpect = new CheckBox();
            this.Lbl_ExpectCountValue = new Label();
            this.Cbb_FilteExpect1 = new ImageComboBox();
            this.Lbl_ExpectCountKey = new Label();
            this.Lbl_FilteExpect = new Label();
            this.Cbb_FilteExpect2 = new ImageComboBox();
            this.Ckb_AutoRefresh = new CheckBox();
            this.Lbl_LotteryKey = new Label();
            this.Lbl_LotteryValue = new Label();
            this.Err_Hint = new ErrorProvider(this.components);
            this.Pnl_Main.SuspendLayout();
            this.Pnl_Chart.SuspendLayout();
            this.Pnl_Info2.SuspendLayout();
            this.Pnl_Top.SuspendLayout();
            this.Pnl_QSGainList.SuspendLayout();
            ((ISupportInitialize)this.Egv_QSGainList).BeginInit();
            this.Pnl_Info1.SuspendLayout();
            ((ISupportInitialize)this.Err_Hint).BeginInit();
            this.SuspendLayout();
            // Pnl_Main
            this.Pnl_Main.Controls.Add(this.Pnl_Chart);
            this.Pnl_Main.Controls.Add(this.Pnl_Top);
            this.Pnl_Main.Dock = DockStyle.Fill;
            this.Pnl_Main.Location = new Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new Size(1184, 701);
            this.Pnl_Main.TabIndex = 0;
            // Pnl_Chart
            this.Pnl_Chart.Controls.Add(this.Pnl_Info2);
            this.Pnl_Chart.Dock = DockStyle.Fill;
            this.Pnl_Chart.Location = new Point(0, 183);
            this.Pnl_Chart.Name = "Pnl_Chart";
            this.Pnl_Chart.Size = new Size(1184, 518);
            this.Pnl_Chart.TabIndex = 1;
            // Pnl_Info2
            this.Pnl_Info2.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_Info2.Controls.Add(this.Lbl_MinValue);
            this.Pnl_Info2.Controls.Add(this.Lbl_MinKey);
            this.Pnl_Info2.Controls.Add(this.Lbl_MaxValue);
            this.Pnl_Info2.Controls.Add(this.Lbl_MaxKey);
            this.Pnl_Info2.Controls.Add(this.Ckb_Top);
            this.Pnl_Info2.Controls.Add(this.Lbl_Series);
            this.Pnl_Info2.Controls.Add(this.Cbb_Series);
            this.Pnl_Info2.Dock = DockStyle.Top;
            this.Pnl_Info2.Location = new Point(0, 0);
            this.Pnl_Info2.Name = "Pnl_Info2";
            this.Pnl_Info2.Size = new Size(1184, 35);
            this.Pnl_Info2.TabIndex = 77;
            // Lbl_MinValue
            this.Lbl_MinValue.AutoSize = true;
            this.Lbl_MinValue.BackColor = Color.Transparent;
            this.Lbl_MinValue.ForeColor = SystemColors.ControlText;
            this.Lbl_MinValue.Location = new Point(388, 8);
            this.Lbl_MinValue.Name = "Lbl_MinValue";
            this.Lbl_MinValue.Size = new Size(22, 17);
            this.Lbl_MinValue.TabIndex = 210;
            this.Lbl_MinValue.Text = "00";
            // Lbl_MinKey
            this.Lbl_MinKey.AutoSize = true;
            this.Lbl_MinKey.BackColor = Color.Transparent;
            this.Lbl_MinKey.ForeColor = SystemColors.ControlText;
            this.Lbl_MinKey.Location = new Point(335, 8);
            this.Lbl_MinKey.Name = "Lbl_MinKey";
            this.Lbl_MinKey.Size = new Size(56, 17);
            this.Lbl_MinKey.TabIndex = 209;
            this.Lbl_MinKey.Text = "最小值：";
            // Lbl_MaxValue
            this.Lbl_MaxValue.AutoSize = true;
            this.Lbl_MaxValue.BackColor = Color.Transparent;
            this.Lbl_MaxValue.ForeColor = SystemColors.ControlText;
            this.Lbl_MaxValue.Location = new Point(243, 8);
            this.Lbl_MaxValue.Name = "Lbl_MaxValue";
            this.Lbl_MaxValue.Size = new Size(22, 17);
            this.Lbl_MaxValue.TabIndex = 208;
            this.Lbl_MaxValue.Text = "00";
            // Lbl_MaxKey
            this.Lbl_MaxKey.AutoSize = true;
            this.Lbl_MaxKey.BackColor = Color.Transparent;
            this.Lbl_MaxKey.ForeColor = SystemColors.ControlText;
            this.Lbl_MaxKey.Location = new Point(190, 8);
            this.Lbl_MaxKey.Name = "Lbl_MaxKey";
            this.Lbl_MaxKey.Size = new Size(56, 17);
            this.Lbl_MaxKey.TabIndex = 207;
            this.Lbl_MaxKey.Text = "最大值：";
            // Ckb_Top
            this.Ckb_Top.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Ckb_Top.Appearance = Appearance.Button;
            this.Ckb_Top.AutoCheck = false;
            this.Ckb_Top.FlatAppearance.BorderSize = 0;
            this.Ckb_Top.FlatStyle = FlatStyle.Flat;
            this.Ckb_Top.Image = Resources.WindowUp;
            this.Ckb_Top.Location = new Point(1150, 1);
            this.Ckb_Top.Name = "Ckb_Top";
            this.Ckb_Top.Size = new Size(30, 30);
            this.Ckb_Top.TabIndex = 180;
            this.Ckb_Top.UseVisualStyleBackColor = true;
            this.Ckb_Top.Click += new EventHandler(this.Ckb_Top_Click);
            // Lbl_Series
            this.Lbl_Series.AutoSize = true;
            this.Lbl_Series.Location = new Point(5, 8);
            this.Lbl_Series.Name = "Lbl_Series";
            this.Lbl_Series.Size = new Size(56, 17);
            this.Lbl_Series.TabIndex = 175;
            this.Lbl_Series.Text = "趋势图：";
            // Cbb_Series
            this.Cbb_Series.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_Series.FormattingEnabled = true;
            this.Cbb_Series.Items.AddRange(new object[] { "前五后五正反投注" });
            this.Cbb_Series.Location = new Point(68, 4);
            this.Cbb_Series.Name = "Cbb_Series";
            this.Cbb_Series.Size = new Size(100, 25);
            this.Cbb_Series.TabIndex = 174;
            this.Cbb_Series.SelectedIndexChanged += new EventHandler(this.Cbb_Series_SelectedIndexChanged);
            // Pnl_Top
            this.Pnl_Top.Controls.Add(this.Pnl_QSGainList);
            this.Pnl_Top.Dock = DockStyle.Top;
            this.Pnl_Top.Location = new Point(0, 0);
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new Size(1184, 183);
            this.Pnl_Top.TabIndex = 0;
            // Pnl_QSGainList
            this.Pnl_QSGainList.Controls.Add(this.Egv_QSGainList);
            this.Pnl_QSGainList.Controls.Add(this.Pnl_Info1);
            this.Pnl_QSGainList.Dock = DockStyle.Fill;
            this.Pnl_QSGainList.Location = new Point(0, 0);
            this.Pnl_QSGainList.Name = "Pnl_QSGainList";
            this.Pnl_QSGainList.Size = new Size(1184, 183);
            this.Pnl_QSGainList.TabIndex = 78;
            // Egv_QSGainList
            this.Egv_QSGainList.AllowUserToAddRows = false;
            this.Egv_QSGainList.AllowUserToDeleteRows = false;
            this.Egv_QSGainList.AllowUserToResizeColumns = false;
            this.Egv_QSGainList.AllowUserToResizeRows = false;
            this.Egv_QSGainList.BackgroundColor = SystemColors.Window;
            this.Egv_QSGainList.BorderStyle = BorderStyle.Fixed3D;
            this.Egv_QSGainList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Window;
            headerStyle.Font = new Font("微软雅黑", 9f);
            headerStyle.ForeColor = SystemColors.ControlText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.Egv_QSGainList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.Egv_QSGainList.ColumnHeadersHeight = 30;
            this.Egv_QSGainList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("微软雅黑", 9f);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.SteelBlue;
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.Egv_QSGainList.DefaultCellStyle = cellStyle;
            this.Egv_QSGainList.Dock = DockStyle.Fill;
            this.Egv_QSGainList.BorderColor = Color.Silver;
            this.Egv_QSGainList.ShowHeaderCheckBox = true;
            this.Egv_QSGainList.GridColor = Color.Silver;
            this.Egv_QSGainList.HeaderCheckState = CheckState.Checked;
            this.Egv_QSGainList.Location = new Point(0, 35);
            this.Egv_QSGainList.HeaderBackColor = SystemColors.Control;
            this.Egv_QSGainList.HeaderForeColor = Color.Black;
            this.Egv_QSGainList.MultiSelect = false;
            this.Egv_QSGainList.Name = "Egv_QSGainList";
            this.Egv_QSGainList.RowHeadersVisible = false;
            this.Egv_QSGainList.MinColumnWidth = 17;
            rowStyle.BackColor = SystemColors.Window;
            rowStyle.SelectionBackColor = Color.FromArgb(222, 232, 252);
            rowStyle.SelectionForeColor = Color.Black;
            this.Egv_QSGainList.RowsDefaultCellStyle = rowStyle;
            this.Egv_QSGainList.RowTemplate.Height = 23;
            this.Egv_QSGainList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Egv_QSGainList.Size = new Size(1184, 148);
            this.Egv_QSGainList.TabIndex = 78;
            this.Egv_QSGainList.VirtualMode = true;
            // Pnl_Info1
            this.Pnl_Info1.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_Info1.Controls.Add(this.Ckb_RefreshFilte);
            this.Pnl_Info1.Controls.Add(this.Ckb_FilteExpect);
            this.Pnl_Info1.Controls.Add(this.Lbl_ExpectCountValue);
            this.Pnl_Info1.Controls.Add(this.Cbb_FilteExpect1);
            this.Pnl_Info1.Controls.Add(this.Lbl_ExpectCountKey);
            this.Pnl_Info1.Controls.Add(this.Lbl_FilteExpect);
            this.Pnl_Info1.Controls.Add(this.Cbb_FilteExpect2);
            this.Pnl_Info1.Controls.Add(this.Ckb_AutoRefresh);
            this.Pnl_Info1.Controls.Add(this.Lbl_LotteryKey);
            this.Pnl_Info1.Controls.Add(this.Lbl_LotteryValue);
            this.Pnl_Info1.Dock = DockStyle.Top;
            this.Pnl_Info1.Location = new Point(0, 0);
            this.Pnl_Info1.Name = "Pnl_Info1";
            this.Pnl_Info1.Size = new Size(1184, 35);
            this.Pnl_Info1.TabIndex = 79;
            // Ckb_RefreshFilte
            this.Ckb_RefreshFilte.Appearance = Appearance.Button;
            this.Ckb_RefreshFilte.AutoCheck = false;
            this.Ckb_RefreshFilte.FlatAppearance.BorderSize = 0;
            this.Ckb_RefreshFilte.FlatStyle = FlatStyle.Flat;
            this.Ckb_RefreshFilte.Image = Resources.Refresh;
            this.Ckb_RefreshFilte.ImageAlign = ContentAlignment.MiddleLeft;
            this.Ckb_RefreshFilte.Location = new Point(625, 4);
            this.Ckb_RefreshFilte.Name = "Ckb_RefreshFilte";
            this.Ckb_RefreshFilte.Size = new Size(60, 25);
            this.Ckb_RefreshFilte.TabIndex = 316;
            this.Ckb_RefreshFilte.Text = "刷新";
            this.Ckb_RefreshFilte.TextAlign = ContentAlignment.MiddleRight;
            this.Ckb_RefreshFilte.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Ckb_RefreshFilte.UseVisualStyleBackColor = true;
            this.Ckb_RefreshFilte.Click += new EventHandler(this.Ckb_RefreshFilte_Click);
            // Ckb_FilteExpect
            this.Ckb_FilteExpect.AutoSize = true;
            this.Ckb_FilteExpect.Location = new Point(320, 7);
            this.Ckb_FilteExpect.Name = "Ckb_FilteExpect";
            this.Ckb_FilteExpect.Size = new Size(51, 21);
            this.Ckb_FilteExpect.TabIndex = 223;
            this.Ckb_FilteExpect.Text = "筛选";
            this.Ckb_FilteExpect.UseVisualStyleBackColor = true;
            // Lbl_ExpectCountValue
            this.Lbl_ExpectCountValue.AutoSize = true;
            this.Lbl_ExpectCountValue.Location = new Point(235, 8);
            this.Lbl_ExpectCountValue.Name = "Lbl_ExpectCountValue";
            this.Lbl_ExpectCountValue.Size = new Size(22, 17);
            this.Lbl_ExpectCountValue.TabIndex = 222;
            this.Lbl_ExpectCountValue.Text = "00";
            // Cbb_FilteExpect1
            this.Cbb_FilteExpect1.DrawMode = DrawMode.OwnerDrawFixed;
            this.Cbb_FilteExpect1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_FilteExpect1.FormattingEnabled = true;
            this.Cbb_FilteExpect1.Location = new Point(377, 5);
            this.Cbb_FilteExpect1.Name = "Cbb_FilteExpect1";
            this.Cbb_FilteExpect1.Size = new Size(105, 24);
            this.Cbb_FilteExpect1.TabIndex = 218;
            // Lbl_ExpectCountKey
            this.Lbl_ExpectCountKey.AutoSize = true;
            this.Lbl_ExpectCountKey.Location = new Point(170, 8);
            this.Lbl_ExpectCountKey.Name = "Lbl_ExpectCountKey";
            this.Lbl_ExpectCountKey.Size = new Size(68, 17);
            this.Lbl_ExpectCountKey.TabIndex = 221;
            this.Lbl_ExpectCountKey.Text = "统计期数：";
            // Lbl_FilteExpect
            this.Lbl_FilteExpect.AutoSize = true;
            this.Lbl_FilteExpect.Location = new Point(488, 8);
            this.Lbl_FilteExpect.Name = "Lbl_FilteExpect";
            this.Lbl_FilteExpect.Size = new Size(20, 17);
            this.Lbl_FilteExpect.TabIndex = 219;
            this.Lbl_FilteExpect.Text = "至";
            // Cbb_FilteExpect2
            this.Cbb_FilteExpect2.DrawMode = DrawMode.OwnerDrawFixed;
            this.Cbb_FilteExpect2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_FilteExpect2.FormattingEnabled = true;
            this.Cbb_FilteExpect2.Location = new Point(514, 5);
            this.Cbb_FilteExpect2.Name = "Cbb_FilteExpect2";
            this.Cbb_FilteExpect2.Size = new Size(105, 24);
            this.Cbb_FilteExpect2.TabIndex = 220;
            // Ckb_AutoRefresh
            this.Ckb_AutoRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Ckb_AutoRefresh.AutoSize = true;
            this.Ckb_AutoRefresh.Checked = true;
            this.Ckb_AutoRefresh.CheckState = CheckState.Checked;
            this.Ckb_AutoRefresh.Location = new Point(1082, 7);
            this.Ckb_AutoRefresh.Name = "Ckb_AutoRefresh";
            this.Ckb_AutoRefresh.Size = new Size(75, 21);
            this.Ckb_AutoRefresh.TabIndex = 167;
            this.Ckb_AutoRefresh.Text = "自动刷新";
            this.Ckb_AutoRefresh.UseVisualStyleBackColor = true;
            // Lbl_LotteryKey
            this.Lbl_LotteryKey.AutoSize = true;
            this.Lbl_LotteryKey.Location = new Point(5, 8);
            this.Lbl_LotteryKey.Name = "Lbl_LotteryKey";
            this.Lbl_LotteryKey.Size = new Size(44, 17);
            this.Lbl_LotteryKey.TabIndex = 166;
            this.Lbl_LotteryKey.Text = "彩种：";
            // Lbl_LotteryValue
            this.Lbl_LotteryValue.AutoSize = true;
            this.Lbl_LotteryValue.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            this.Lbl_LotteryValue.Location = new Point(51, 8);
            this.Lbl_LotteryValue.Name = "Lbl_LotteryValue";
            this.Lbl_LotteryValue.Size = new Size(68, 17);
            this.Lbl_LotteryValue.TabIndex = 168;
            this.Lbl_LotteryValue.Text = "重庆时时彩";
            // Err_Hint
            this.Err_Hint.ContainerControl = this;
            this.Err_Hint.Icon = (Icon)resources.GetObject("Err_Hint.Icon");
            // FrmQSGain
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1184, 701);
            this.Controls.Add(this.Pnl_Main);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FrmQSGain";
            this.Text = "期数盈亏统计";
            this.FormClosing += new FormClosingEventHandler(this.FrmQSGain_FormClosing);
            this.Load += new EventHandler(this.FrmQSGain_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Chart.ResumeLayout(false);
            this.Pnl_Info2.ResumeLayout(false);
            this.Pnl_Info2.PerformLayout();
            this.Pnl_Top.ResumeLayout(false);
            this.Pnl_QSGainList.ResumeLayout(false);
            ((ISupportInitialize)this.Egv_QSGainList).EndInit();
            this.Pnl_Info1.ResumeLayout(false);
            this.Pnl_Info1.PerformLayout();
            ((ISupportInitialize)this.Err_Hint).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters: InitDataTable must precede RefreshAllData so the rows have columns, and
        /// InitChart runs after it, so that first refresh stops at the Series.Count check and skips
        /// the axis adjustment.
        /// </summary>
        private void FrmQSGain_Load(object sender, EventArgs e)
        {
            this.InitControls();
            this.InitGrid();
            this.InitDataTable();
            this.RefreshAllData(false);
            this.InitChart();
            this.RefreshSeries();
            this.RefreshFilteExpectControl();
            // Set last so that combobox changes made during setup do not trigger RefreshSeries
            // early.
            this._RunEvent = true;
        }

        private void FrmQSGain_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppState.QSGainForm = null;
        }

        private void InitControls()
        {
            this.toolTipController.ShowBeak = true;
            this.toolTipController.AutoPopDelay = 60000;
            this.toolTipController.SetToolTip(this.Ckb_Top, "隐藏");
            HelperUtils.SetErrorHint(this.Err_Hint, this.Ckb_AutoRefresh, "开奖后统计数据和趋势图同步更新。");
            this.Cbb_FilteExpect1.SetSearchMode();
            this.Cbb_FilteExpect2.SetSearchMode();
        }

        private void RefreshLotteryName()
        {
            this.Lbl_LotteryValue.Text = AppState.Config.Lottery.Name;
        }

        /// <summary>
        /// pAutoRefresh marks an automatic call, which is ignored while the auto-refresh box is
        /// unchecked; manual calls always reload.
        /// </summary>
        public void RefreshAllData(bool pAutoRefresh)
        {
            if (pAutoRefresh && !this.Ckb_AutoRefresh.Checked)
                return;
            // The row count before reloading lets the X axis grow by exactly the number of newly
            // added periods.
            int count = this.expectIndexMap.Count;
            this.LoadData();
            this.RefreshGridCount();
            this.RefreshLotteryName();
            if (this.chartControl.Series.Count == 0)
                return;
            if (this.expectIndexMap.Count != 0)
            {
                XYDiagram diagram = this.chartControl.Diagram as XYDiagram;
                // Example: old count 50, new count 52, axis max 55 becomes 57; 57 − 52 = 5 is
                // under 10, so the max is reset to 62, which keeps at least ten empty slots to the
                // right.
                diagram.AxisX.Range.MaxValueInternal += this.expectIndexMap.Count - count;
                if (diagram.AxisX.Range.MaxValueInternal - this.expectIndexMap.Count < 10.0)
                    diagram.AxisX.Range.MaxValueInternal = this.expectIndexMap.Count + 10;
            }
            this.chartControl.Refresh();
            this.RefreshMaxMin();
            this.RefreshFilteExpectControl();
        }

        private void Cbb_Series_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._RunEvent)
                return;
            this.RefreshSeries();
        }

        /// <summary>
        /// AutoCheck is off, so the click only toggles the top panel; the image and tooltip follow
        /// the new visibility.
        /// </summary>
        private void Ckb_Top_Click(object sender, EventArgs e)
        {
            this.Pnl_Top.Visible = !this.Pnl_Top.Visible;
            this.Ckb_Top.Image = this.Pnl_Top.Visible ? Resources.WindowUp : Resources.WindowDown;
            this.toolTipController.SetToolTip(this.Ckb_Top, this.Pnl_Top.Visible ? "隐藏" : "显示");
        }

        /// <summary>
        /// Builds the range choices. The upper box gets the first nine keys plus a leading
        /// placeholder entry; the lower box gets the last ten keys in reversed order, so its first
        /// item is the last key. Example: with 30 keys, the upper box holds the placeholder and
        /// keys 0–8, and the lower box holds keys 29 down to 20.
        /// </summary>
        public void RefreshFilteExpectControl()
        {
            List<string> lowerExpects = new List<string>();
            List<string> upperExpects = new List<string>();
            this.expectPositionMap.Clear();
            List<string> list = HelperUtils.GetKeys<QSGain>(AppState.QSGainDic);
            for (int index = 0; index < list.Count; ++index)
            {
                string expect = list[index];
                if (index < 9)
                    upperExpects.Add(expect);
                if (index >= list.Count - 10)
                    lowerExpects.Add(expect);
                this.expectPositionMap[expect] = index;
            }
            // The boxes are rebuilt only when the first lower-bound entry is no longer the oldest
            // period (or there is none) or a box is empty, so the user's current choice survives
            // ordinary refreshes.
            bool oldestChanged = this.Cbb_FilteExpect1.Items.Count != 0 && (list.Count == 0 || this.Cbb_FilteExpect1.Items[0].ToString() != list[list.Count - 1]);
            if (!oldestChanged && this.Cbb_FilteExpect1.Items.Count != 0 && this.Cbb_FilteExpect2.Items.Count != 0)
                return;
            lowerExpects.Reverse();
            // LoadData replaces this placeholder with list[0], the key it treats as the newest
            // period.
            upperExpects.Insert(0, "最新一期");
            HelperUtils.FillCombo(this.Cbb_FilteExpect1, lowerExpects);
            HelperUtils.FillCombo(this.Cbb_FilteExpect2, upperExpects);
        }

        /// <summary>
        /// A manual refresh passes false, so it ignores the auto-refresh checkbox.
        /// </summary>
        private void Ckb_RefreshFilte_Click(object sender, EventArgs e)
        {
            this.RefreshAllData(false);
        }

        /// <summary>
        /// Adds one series per caption, all bound to chartTable and hidden later by RefreshSeries;
        /// the chart is docked into Pnl_Chart and brought in front of the info strip.
        /// </summary>
        private void InitChart()
        {
            this.chartControl.Legend.Visible = false;
            this.chartControl.RuntimeHitTesting = true;
            this.chartControl.CacheToMemory = true;
            this.chartControl.MouseMove += this.chartControl_MouseMove;
            this.chartControl.MouseLeave += this.chartControl_MouseLeave;
            this.chartControl.Dock = DockStyle.Fill;
            this.Pnl_Chart.Controls.Add(this.chartControl);
            this.chartControl.BringToFront();
            for (int index = 0; index < this.seriesTitles.Count; ++index)
            {
                this.chartControl.Series.Add(this.CreateSeries(this.seriesTitles[index], this.cExpectIndex, this.seriesMembers[index], index, false));
            }
            XYDiagram diagram = this.chartControl.Diagram as XYDiagram;
            diagram.AxisY.Interlaced = true;
            diagram.AxisX.Range.MinValueInternal = 0.0;
            diagram.AxisX.Tickmarks.MinorVisible = false;
            diagram.AxisY.Tickmarks.MinorVisible = false;
            diagram.AxisX.Title.Visible = true;
            diagram.AxisX.Title.Alignment = StringAlignment.Center;
            diagram.AxisX.Title.Text = "期数";
            diagram.AxisX.Title.Antialiasing = true;
            diagram.AxisX.Title.Font = new Font("微软雅黑", 9f);
            diagram.AxisY.Title.Visible = true;
            diagram.AxisY.Title.Alignment = StringAlignment.Center;
            diagram.AxisY.Title.Text = "";
            diagram.AxisY.Title.Antialiasing = true;
            diagram.AxisY.Title.Font = new Font("微软雅黑", 9f);
        }

        /// <summary>
        /// pIndex selects the line colour through seriesColorIndexes; a numerical argument scale
        /// places each point at its row number. Markers start hidden and the mouse handlers switch
        /// them on and off.
        /// </summary>
        private Series CreateSeries(string pName, string pArgumentMember, string pValueMember, int pIndex, bool pMarkerVisible)
        {
            Series series = new Series(pName, ViewType.Line);
            series.ArgumentDataMember = pArgumentMember;
            series.ValueDataMembers[0] = pValueMember;
            series.ArgumentScaleType = ScaleType.Numerical;
            series.Label.Visible = false;
            LineSeriesView view = series.View as LineSeriesView;
            view.Color = DevExpress.XtraCharts.Palettes.Office[this.seriesColorIndexes[pIndex]].Color;
            view.LineMarkerOptions.Size = 10;
            view.LineMarkerOptions.Visible = pMarkerVisible;
            series.DataSource = this.chartTable;
            return series;
        }

        /// <summary>
        /// Shows only the series whose name equals the combobox text and uses that text as the
        /// Y-axis title; a text matching no series leaves the chart empty.
        /// </summary>
        private void RefreshSeries()
        {
            string name = this.GetSeriesName();
            foreach (Series series in this.chartControl.Series)
                series.Visible = series.Name == name;
            XYDiagram diagram = this.chartControl.Diagram as XYDiagram;
            diagram.AxisY.Title.Text = name;
            this.RefreshMaxMin();
        }

        /// <summary>
        /// Scans the selected series' column in chartTable; the first row seeds both extremes.
        /// Example: values 5, −3, 8 give max 8 and min −3. An empty table shows 0 for both.
        /// </summary>
        private void RefreshMaxMin()
        {
            double max = 0.0;
            double min = 0.0;
            string memberName = this.seriesMembers[this.seriesTitles.IndexOf(this.GetSeriesName())];
            for (int index = 0; index < this.chartTable.Rows.Count; ++index)
            {
                DataRow row = this.chartTable.Rows[index];
                double value = Convert.ToDouble(row[memberName].ToString());
                if (index == 0)
                    max = min = value;
                else if (max < value)
                    max = value;
                else if (min > value)
                    min = value;
            }
            this.Lbl_MaxValue.Text = HelperUtils.FormatMoney(max, true);
            this.Lbl_MinValue.Text = HelperUtils.FormatMoney(min, true);
        }

        /// <summary>
        /// Column order must match the argument order of Rows.Add in LoadData.
        /// </summary>
        private void InitDataTable()
        {
            this.chartTable.Columns.Add(this.cExpectIndex, typeof(int));
            this.chartTable.Columns.Add(this.cMoney, typeof(double));
            this.chartTable.Columns.Add(this.cGain, typeof(double));
            this.chartTable.Columns.Add(this.cTotalMoney, typeof(double));
            this.chartTable.Columns.Add(this.cTotalGain, typeof(double));
            this.chartTable.Columns.Add(this.cFNCount, typeof(int));
        }

        /// <summary>
        /// Walks the key list from its last index down to 0, so the last key becomes row 1 and
        /// list[0] becomes the final row. With filtering on, a key is kept when it falls between
        /// the two combobox texts, both ends included, by string comparison.
        /// </summary>
        private void LoadData()
        {
            this.chartTable.Clear();
            this.expectIndexMap.Clear();
            int num = 1;
            List<string> list = HelperUtils.GetKeys<QSGain>(AppState.QSGainDic);
            string lower = this.Cbb_FilteExpect1.Text;
            string upper = this.Cbb_FilteExpect2.Text;
            // With no periods, the table and the map stay cleared, which gives an empty grid and
            // chart.
            if (list.Count < 1)
                return;
            if (upper == "最新一期")
                upper = list[0];
            for (int index = list.Count - 1; index >= 0; --index)
            {
                string key = list[index];
                if (!this.Ckb_FilteExpect.Checked || string.Compare(key, upper) <= 0 && string.Compare(key, lower) >= 0)
                {
                    this.expectIndexMap[num] = key;
                    QSGain gain = AppState.QSGainDic[key];
                    this.chartTable.Rows.Add(num, HelperUtils.FormatMoney(gain.Money, true), HelperUtils.FormatMoney(gain.Gain, true), HelperUtils.FormatMoney(gain.TotalMoney, true), HelperUtils.FormatMoney(gain.TotalGain, true), gain.FNCount);
                    ++num;
                }
            }
        }

        /// <summary>
        /// While the cursor is inside the diagram, the visible series shows its markers. When a
        /// point is hit, its argument is the row number: the grid selects row number − 1, and the
        /// tooltip shows the point value with its period key.
        /// </summary>
        private void chartControl_MouseMove(object sender, MouseEventArgs e)
        {
            ChartHitInfo chartHitInfo = this.chartControl.CalcHitInfo(e.Location);
            string name = this.GetSeriesName();
            if (chartHitInfo.InDiagram)
            {
                LineSeriesView view = (LineSeriesView)this.chartControl.Series[name].View;
                if (!view.LineMarkerOptions.Visible)
                    view.LineMarkerOptions.Visible = true;
            }
            if (chartHitInfo.SeriesPoint != null)
            {
                int pIndex = Convert.ToInt32(chartHitInfo.SeriesPoint.Argument);
                HelperUtils.SelectGridRow(this.Egv_QSGainList, pIndex - 1);
                string expectIndex = this.expectIndexMap[pIndex];
                QSGain gain = AppState.QSGainDic[expectIndex];
                // The cumulative-profit series uses cumulative wording in the tooltip, because its
                // value covers every period up to this one.
                this.toolTipController.ShowHint(name + "：" + chartHitInfo.SeriesPoint.Values[0], name == this.cTotalGainString ? "截止到第 " + expectIndex + " 期" : "第 " + expectIndex + " 期");
            }
            else
                this.toolTipController.HideHint();
        }

        /// <summary>
        /// Undoes the marker display turned on by MouseMove and hides any tooltip.
        /// </summary>
        private void chartControl_MouseLeave(object sender, EventArgs e)
        {
            ((LineSeriesView)this.chartControl.Series[this.GetSeriesName()].View).LineMarkerOptions.Visible = false;
            this.toolTipController.HideHint();
        }

        /// <summary>
        /// The combobox text is used as the key for Series[name] lookups and for caption matching.
        /// </summary>
        private string GetSeriesName()
        {
            return this.Cbb_Series.Text;
        }

        /// <summary>
        /// Builds six columns in the same order as the column-index branches in CellValueNeeded.
        /// Sorting is disabled because each row's value is tied to the expectIndexMap numbering,
        /// not to stored cells.
        /// </summary>
        private void InitGrid()
        {
            List<int> pList1 = new List<int>() { 1, 1, 1, 1, 1, 1 };
            List<string> headerTexts = new List<string>() { this.cExpectIndexString, this.cMoneyString, this.cGainString, this.cTotalMoneyString, this.cTotalGainString, this.cFNCountString };
            List<int> pWidths = new List<int>() { 100, 150, 150, 150, 150, 80 };
            List<bool> pList2 = new List<bool>() { true, true, true, true, true, true };
            List<bool> visible = new List<bool>() { true, true, true, true, true, true };
            this.Egv_QSGainList.BuildColumns(pList1, headerTexts, pWidths, pList2, visible, null);
            this.Egv_QSGainList.VirtualMode = true;
            this.Egv_QSGainList.MultiSelect = false;
            HelperUtils.SetGridFontSize(this.Egv_QSGainList, 9);
            this.Egv_QSGainList.CellValueNeeded += this.Egv_QSGainList_CellValueNeeded;
            for (int index = 0; index < this.Egv_QSGainList.ColumnCount; ++index)
                this.Egv_QSGainList.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Egv_QSGainList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Virtual-mode cell source: row e.RowIndex reads period key e.RowIndex + 1. Profit cells
        /// use the gain colour only when the value is above zero, so a zero value is shown in the
        /// loss colour.
        /// </summary>
        private void Egv_QSGainList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (this.Egv_QSGainList.RowCount == 0 || this.expectIndexMap.Count == 0)
                return;
            string expect = this.expectIndexMap[e.RowIndex + 1];
            QSGain gain = AppState.QSGainDic[expect];
            DataGridViewCell cell = this.Egv_QSGainList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string str = "";
            if (e.ColumnIndex == 0)
                str = expect;
            else if (e.ColumnIndex == 1)
                str = HelperUtils.FormatMoney(gain.Money, true);
            else if (e.ColumnIndex == 2)
            {
                str = HelperUtils.FormatMoney(gain.Gain, true);
                cell.Style.SelectionForeColor = cell.Style.ForeColor = gain.Gain > 0.0 ? AppState.GetGainColor() : AppState.GetLossColor();
            }
            else if (e.ColumnIndex == 3)
                str = HelperUtils.FormatMoney(gain.TotalMoney, true);
            else if (e.ColumnIndex == 4)
            {
                str = HelperUtils.FormatMoney(gain.TotalGain, true);
                cell.Style.SelectionForeColor = cell.Style.ForeColor = gain.TotalGain > 0.0 ? AppState.GetGainColor() : AppState.GetLossColor();
            }
            else if (e.ColumnIndex == 5)
                str = gain.FNCount.ToString();
            e.Value = str;
        }

        /// <summary>
        /// Sets the virtual grid's row count to the number of loaded periods, which CellValueNeeded
        /// relies on when it looks up keys.
        /// </summary>
        private void RefreshGridCount()
        {
            int count = this.expectIndexMap.Count;
            HelperUtils.SetGridRowCount(this.Egv_QSGainList, count);
            this.Lbl_ExpectCountValue.Text = string.Format("{0}期", count);
        }
    }
}
