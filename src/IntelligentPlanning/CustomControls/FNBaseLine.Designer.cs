namespace IntelligentPlanning.CustomControls
{
    partial class FNBaseLine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Lbl_Name = new System.Windows.Forms.Label();
            this.Pnl_MainInfo = new System.Windows.Forms.Panel();
            this.Pnl_Play = new System.Windows.Forms.Panel();
            this.Lbl_PlayType = new System.Windows.Forms.Label();
            this.Cbb_PlayType = new System.Windows.Forms.ComboBox();
            this.Lbl_PlayName = new System.Windows.Forms.Label();
            this.Cbb_PlayName = new System.Windows.Forms.ComboBox();
            this.Lbl_Unit = new System.Windows.Forms.Label();
            this.Cbb_Unit = new System.Windows.Forms.ComboBox();
            this.Ckb_BetsJK = new System.Windows.Forms.CheckBox();
            this.Ckb_EditJK = new System.Windows.Forms.CheckBox();
            this.Txt_BetsJK = new System.Windows.Forms.TextBox();
            this.Lbl_BetsJKMode = new System.Windows.Forms.Label();
            this.Cbb_BetsJKMode = new System.Windows.Forms.ComboBox();
            this.Pnl_RX = new System.Windows.Forms.Panel();
            this.Lbl_RXZJ = new System.Windows.Forms.Label();
            this.Txt_RXZJ = new NumTextBox();
            this.Ckb_WZ1 = new System.Windows.Forms.CheckBox();
            this.Ckb_WZ2 = new System.Windows.Forms.CheckBox();
            this.Ckb_WZ3 = new System.Windows.Forms.CheckBox();
            this.Ckb_WZ4 = new System.Windows.Forms.CheckBox();
            this.Ckb_WZ5 = new System.Windows.Forms.CheckBox();
            this.Pnl_Times = new System.Windows.Forms.Panel();
            this.Rdb_BTPlan = new System.Windows.Forms.RadioButton();
            this.Txt_BTPlan = new System.Windows.Forms.TextBox();
            this.Ckb_BTCount = new System.Windows.Forms.CheckBox();
            this.Rdb_BTFN = new System.Windows.Forms.RadioButton();
            this.Cbb_BTFN = new System.Windows.Forms.ComboBox();
            this.Ckb_BTFN = new System.Windows.Forms.CheckBox();
            this.Ckb_More = new System.Windows.Forms.CheckBox();
            this.Lbl_MoreHint = new System.Windows.Forms.Label();
            this.Pnl_More = new System.Windows.Forms.Panel();
            this.Lbl_Mode = new System.Windows.Forms.Label();
            this.Cbb_Mode = new System.Windows.Forms.ComboBox();
            this.Nm_ModeExpect = new System.Windows.Forms.NumericUpDown();
            this.Lbl_ModeExpect = new System.Windows.Forms.Label();
            this.Lbl_FBType = new System.Windows.Forms.Label();
            this.Cbb_FBType = new System.Windows.Forms.ComboBox();
            this.Lbl_CodeType = new System.Windows.Forms.Label();
            this.Pnl_CodeType = new System.Windows.Forms.Panel();
            this.Rdb_CodeType1 = new System.Windows.Forms.RadioButton();
            this.Rdb_CodeType2 = new System.Windows.Forms.RadioButton();
            this.Lbl_YKHT = new System.Windows.Forms.Label();
            this.Ckb_YLHT = new System.Windows.Forms.CheckBox();
            this.Txt_YLHT = new NumTextBox();
            this.Lbl_YLHT = new System.Windows.Forms.Label();
            this.Nm_YLHT = new System.Windows.Forms.NumericUpDown();
            this.Ckb_KSHT = new System.Windows.Forms.CheckBox();
            this.Txt_KSHT = new NumTextBox();
            this.Lbl_KSHT = new System.Windows.Forms.Label();
            this.Nm_KSHT = new System.Windows.Forms.NumericUpDown();
            this.Lbl_StopBets = new System.Windows.Forms.Label();
            this.Ckb_YLStopBets = new System.Windows.Forms.CheckBox();
            this.Txt_YLStopBets = new NumTextBox();
            this.Ckb_KSStopBets = new System.Windows.Forms.CheckBox();
            this.Txt_KSStopBets = new NumTextBox();
            this.Lbl_MNBets = new System.Windows.Forms.Label();
            this.Ckb_MN1 = new System.Windows.Forms.CheckBox();
            this.Txt_MN1 = new NumTextBox();
            this.Ckb_MN2 = new System.Windows.Forms.CheckBox();
            this.Txt_MN2 = new NumTextBox();
            this.Ckb_MN3 = new System.Windows.Forms.CheckBox();
            this.Txt_MN3 = new NumTextBox();
            this.Ckb_MN4 = new System.Windows.Forms.CheckBox();
            this.Txt_MN4 = new NumTextBox();
            this.BT_Time = new BetsTimeLine();
            this.Pnl_MainInfo.SuspendLayout();
            this.Pnl_Play.SuspendLayout();
            this.Pnl_RX.SuspendLayout();
            this.Pnl_Times.SuspendLayout();
            this.Pnl_More.SuspendLayout();
            this.Pnl_CodeType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_ModeExpect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_YLHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_KSHT)).BeginInit();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // Lbl_Name
            // 
            this.Lbl_Name.Location = new System.Drawing.Point(3, 5);
            this.Lbl_Name.Name = "Lbl_Name";
            this.Lbl_Name.AutoSize = true;
            this.Lbl_Name.Text = "出号方式";
            // 
            // Pnl_MainInfo
            // 
            this.Pnl_MainInfo.Location = new System.Drawing.Point(6, 30);
            this.Pnl_MainInfo.Name = "Pnl_MainInfo";
            this.Pnl_MainInfo.Size = new System.Drawing.Size(320, 258);
            this.Pnl_MainInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // Pnl_Play
            // 
            this.Pnl_Play.Controls.Add(this.Lbl_PlayType);
            this.Pnl_Play.Controls.Add(this.Cbb_PlayType);
            this.Pnl_Play.Controls.Add(this.Lbl_PlayName);
            this.Pnl_Play.Controls.Add(this.Cbb_PlayName);
            this.Pnl_Play.Controls.Add(this.Lbl_Unit);
            this.Pnl_Play.Controls.Add(this.Cbb_Unit);
            this.Pnl_Play.Controls.Add(this.Ckb_BetsJK);
            this.Pnl_Play.Controls.Add(this.Ckb_EditJK);
            this.Pnl_Play.Controls.Add(this.Txt_BetsJK);
            this.Pnl_Play.Controls.Add(this.Lbl_BetsJKMode);
            this.Pnl_Play.Controls.Add(this.Cbb_BetsJKMode);
            this.Pnl_Play.Controls.Add(this.Pnl_RX);
            this.Pnl_Play.Location = new System.Drawing.Point(329, 26);
            this.Pnl_Play.Name = "Pnl_Play";
            this.Pnl_Play.Size = new System.Drawing.Size(196, 264);
            // 
            // Lbl_PlayType
            // 
            this.Lbl_PlayType.Location = new System.Drawing.Point(3, 7);
            this.Lbl_PlayType.Name = "Lbl_PlayType";
            this.Lbl_PlayType.AutoSize = true;
            this.Lbl_PlayType.Text = "玩法类型：";
            // 
            // Cbb_PlayType
            // 
            this.Cbb_PlayType.Location = new System.Drawing.Point(87, 4);
            this.Cbb_PlayType.Name = "Cbb_PlayType";
            this.Cbb_PlayType.Size = new System.Drawing.Size(105, 28);
            this.Cbb_PlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_PlayType.FormattingEnabled = true;
            this.Cbb_PlayType.SelectedIndexChanged += new System.EventHandler(this.Cbb_PlayType_SelectedIndexChanged);
            // 
            // Lbl_PlayName
            // 
            this.Lbl_PlayName.Location = new System.Drawing.Point(3, 42);
            this.Lbl_PlayName.Name = "Lbl_PlayName";
            this.Lbl_PlayName.AutoSize = true;
            this.Lbl_PlayName.Text = "玩法名称：";
            // 
            // Cbb_PlayName
            // 
            this.Cbb_PlayName.Location = new System.Drawing.Point(87, 39);
            this.Cbb_PlayName.Name = "Cbb_PlayName";
            this.Cbb_PlayName.Size = new System.Drawing.Size(105, 28);
            this.Cbb_PlayName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_PlayName.FormattingEnabled = true;
            this.Cbb_PlayName.SelectedIndexChanged += new System.EventHandler(this.Cbb_PlayName_SelectedIndexChanged);
            // 
            // Lbl_Unit
            // 
            this.Lbl_Unit.Location = new System.Drawing.Point(3, 77);
            this.Lbl_Unit.Name = "Lbl_Unit";
            this.Lbl_Unit.AutoSize = true;
            this.Lbl_Unit.Text = "金额模式：";
            // 
            // Cbb_Unit
            // 
            this.Cbb_Unit.Location = new System.Drawing.Point(87, 74);
            this.Cbb_Unit.Name = "Cbb_Unit";
            this.Cbb_Unit.Size = new System.Drawing.Size(105, 28);
            this.Cbb_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_Unit.FormattingEnabled = true;
            this.Cbb_Unit.Items.AddRange(new object[] {
            "圆",
            "角",
            "分",
            "厘"});
            // 
            // Ckb_BetsJK
            // 
            this.Ckb_BetsJK.Location = new System.Drawing.Point(3, 108);
            this.Ckb_BetsJK.Name = "Ckb_BetsJK";
            this.Ckb_BetsJK.AutoSize = true;
            this.Ckb_BetsJK.Text = "投注监控";
            this.Ckb_BetsJK.UseVisualStyleBackColor = true;
            this.Ckb_BetsJK.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Ckb_EditJK
            // 
            this.Ckb_EditJK.Location = new System.Drawing.Point(115, 105);
            this.Ckb_EditJK.Name = "Ckb_EditJK";
            this.Ckb_EditJK.Size = new System.Drawing.Size(80, 25);
            this.Ckb_EditJK.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_EditJK.AutoCheck = false;
            this.Ckb_EditJK.FlatAppearance.BorderSize = 0;
            this.Ckb_EditJK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_EditJK.Image = global::IntelligentPlanning.Properties.Resources.EditHot;
            this.Ckb_EditJK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_EditJK.Text = "快速输入";
            this.Ckb_EditJK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_EditJK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_EditJK.UseVisualStyleBackColor = true;
            this.Ckb_EditJK.Click += new System.EventHandler(this.Ckb_EditJK_Click);
            // 
            // Txt_BetsJK
            // 
            this.Txt_BetsJK.Location = new System.Drawing.Point(5, 134);
            this.Txt_BetsJK.Name = "Txt_BetsJK";
            this.Txt_BetsJK.Size = new System.Drawing.Size(187, 27);
            this.Txt_BetsJK.Enabled = false;
            // 
            // Lbl_BetsJKMode
            // 
            this.Lbl_BetsJKMode.Location = new System.Drawing.Point(3, 170);
            this.Lbl_BetsJKMode.Name = "Lbl_BetsJKMode";
            this.Lbl_BetsJKMode.AutoSize = true;
            this.Lbl_BetsJKMode.Text = "监控模式：";
            this.Lbl_BetsJKMode.Enabled = false;
            // 
            // Cbb_BetsJKMode
            // 
            this.Cbb_BetsJKMode.Location = new System.Drawing.Point(87, 167);
            this.Cbb_BetsJKMode.Name = "Cbb_BetsJKMode";
            this.Cbb_BetsJKMode.Size = new System.Drawing.Size(105, 28);
            this.Cbb_BetsJKMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_BetsJKMode.FormattingEnabled = true;
            this.Cbb_BetsJKMode.Items.AddRange(new object[] {
            "一直监控",
            "仅开始监控"});
            this.Cbb_BetsJKMode.Enabled = false;
            // 
            // Pnl_RX
            // 
            this.Pnl_RX.Controls.Add(this.Lbl_RXZJ);
            this.Pnl_RX.Controls.Add(this.Txt_RXZJ);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ1);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ2);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ3);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ4);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ5);
            this.Pnl_RX.Location = new System.Drawing.Point(0, 198);
            this.Pnl_RX.Name = "Pnl_RX";
            this.Pnl_RX.Size = new System.Drawing.Size(196, 64);
            // 
            // Lbl_RXZJ
            // 
            this.Lbl_RXZJ.Location = new System.Drawing.Point(3, 5);
            this.Lbl_RXZJ.Name = "Lbl_RXZJ";
            this.Lbl_RXZJ.AutoSize = true;
            this.Lbl_RXZJ.Text = "中几=中：";
            this.Lbl_RXZJ.Visible = false;
            // 
            // Txt_RXZJ
            // 
            this.Txt_RXZJ.Location = new System.Drawing.Point(80, 2);
            this.Txt_RXZJ.Name = "Txt_RXZJ";
            this.Txt_RXZJ.Size = new System.Drawing.Size(110, 27);
            this.Txt_RXZJ.IsIntNum = true;
            this.Txt_RXZJ.AllowedChars = ",-";
            this.Txt_RXZJ.Text = "1-10";
            this.Txt_RXZJ.Visible = false;
            // 
            // Ckb_WZ1
            // 
            this.Ckb_WZ1.Location = new System.Drawing.Point(3, 36);
            this.Ckb_WZ1.Name = "Ckb_WZ1";
            this.Ckb_WZ1.Size = new System.Drawing.Size(38, 24);
            this.Ckb_WZ1.Text = "万";
            this.Ckb_WZ1.UseVisualStyleBackColor = true;
            this.Ckb_WZ1.Visible = false;
            // 
            // Ckb_WZ2
            // 
            this.Ckb_WZ2.Location = new System.Drawing.Point(41, 36);
            this.Ckb_WZ2.Name = "Ckb_WZ2";
            this.Ckb_WZ2.Size = new System.Drawing.Size(38, 24);
            this.Ckb_WZ2.Text = "千";
            this.Ckb_WZ2.UseVisualStyleBackColor = true;
            this.Ckb_WZ2.Visible = false;
            // 
            // Ckb_WZ3
            // 
            this.Ckb_WZ3.Location = new System.Drawing.Point(79, 36);
            this.Ckb_WZ3.Name = "Ckb_WZ3";
            this.Ckb_WZ3.Size = new System.Drawing.Size(38, 24);
            this.Ckb_WZ3.Text = "百";
            this.Ckb_WZ3.UseVisualStyleBackColor = true;
            this.Ckb_WZ3.Visible = false;
            // 
            // Ckb_WZ4
            // 
            this.Ckb_WZ4.Location = new System.Drawing.Point(117, 36);
            this.Ckb_WZ4.Name = "Ckb_WZ4";
            this.Ckb_WZ4.Size = new System.Drawing.Size(38, 24);
            this.Ckb_WZ4.Text = "十";
            this.Ckb_WZ4.UseVisualStyleBackColor = true;
            this.Ckb_WZ4.Visible = false;
            // 
            // Ckb_WZ5
            // 
            this.Ckb_WZ5.Location = new System.Drawing.Point(155, 36);
            this.Ckb_WZ5.Name = "Ckb_WZ5";
            this.Ckb_WZ5.Size = new System.Drawing.Size(38, 24);
            this.Ckb_WZ5.Text = "个";
            this.Ckb_WZ5.UseVisualStyleBackColor = true;
            this.Ckb_WZ5.Visible = false;
            // 
            // Pnl_Times
            // 
            this.Pnl_Times.Controls.Add(this.Rdb_BTPlan);
            this.Pnl_Times.Controls.Add(this.Txt_BTPlan);
            this.Pnl_Times.Controls.Add(this.Ckb_BTCount);
            this.Pnl_Times.Controls.Add(this.Rdb_BTFN);
            this.Pnl_Times.Controls.Add(this.Cbb_BTFN);
            this.Pnl_Times.Controls.Add(this.Ckb_BTFN);
            this.Pnl_Times.Location = new System.Drawing.Point(0, 294);
            this.Pnl_Times.Name = "Pnl_Times";
            this.Pnl_Times.Size = new System.Drawing.Size(525, 85);
            // 
            // Rdb_BTPlan
            // 
            this.Rdb_BTPlan.Location = new System.Drawing.Point(3, 6);
            this.Rdb_BTPlan.Name = "Rdb_BTPlan";
            this.Rdb_BTPlan.AutoSize = true;
            this.Rdb_BTPlan.Checked = true;
            this.Rdb_BTPlan.TabStop = true;
            this.Rdb_BTPlan.Text = "直线倍投：";
            this.Rdb_BTPlan.UseVisualStyleBackColor = true;
            this.Rdb_BTPlan.CheckedChanged += new System.EventHandler(this.Rdb_BTFN_CheckedChanged);
            // 
            // Txt_BTPlan
            // 
            this.Txt_BTPlan.Location = new System.Drawing.Point(110, 5);
            this.Txt_BTPlan.Name = "Txt_BTPlan";
            this.Txt_BTPlan.Size = new System.Drawing.Size(213, 75);
            this.Txt_BTPlan.Multiline = true;
            this.Txt_BTPlan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_BTPlan.Text = "1,2,3";
            // 
            // Ckb_BTCount
            // 
            this.Ckb_BTCount.Location = new System.Drawing.Point(3, 35);
            this.Ckb_BTCount.Name = "Ckb_BTCount";
            this.Ckb_BTCount.Size = new System.Drawing.Size(80, 25);
            this.Ckb_BTCount.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_BTCount.AutoCheck = false;
            this.Ckb_BTCount.FlatAppearance.BorderSize = 0;
            this.Ckb_BTCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_BTCount.Image = global::IntelligentPlanning.Properties.Resources.MathCount;
            this.Ckb_BTCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_BTCount.Text = "计算倍投";
            this.Ckb_BTCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_BTCount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_BTCount.UseVisualStyleBackColor = true;
            this.Ckb_BTCount.Click += new System.EventHandler(this.Ckb_BTCount_Click);
            // 
            // Rdb_BTFN
            // 
            this.Rdb_BTFN.Location = new System.Drawing.Point(332, 6);
            this.Rdb_BTFN.Name = "Rdb_BTFN";
            this.Rdb_BTFN.AutoSize = true;
            this.Rdb_BTFN.Text = "高级倍投：";
            this.Rdb_BTFN.UseVisualStyleBackColor = true;
            this.Rdb_BTFN.CheckedChanged += new System.EventHandler(this.Rdb_BTFN_CheckedChanged);
            // 
            // Cbb_BTFN
            // 
            this.Cbb_BTFN.Location = new System.Drawing.Point(436, 5);
            this.Cbb_BTFN.Name = "Cbb_BTFN";
            this.Cbb_BTFN.Size = new System.Drawing.Size(82, 28);
            this.Cbb_BTFN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_BTFN.FormattingEnabled = true;
            this.Cbb_BTFN.Enabled = false;
            // 
            // Ckb_BTFN
            // 
            this.Ckb_BTFN.Location = new System.Drawing.Point(332, 35);
            this.Ckb_BTFN.Name = "Ckb_BTFN";
            this.Ckb_BTFN.Size = new System.Drawing.Size(80, 25);
            this.Ckb_BTFN.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_BTFN.AutoCheck = false;
            this.Ckb_BTFN.FlatAppearance.BorderSize = 0;
            this.Ckb_BTFN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_BTFN.Image = global::IntelligentPlanning.Properties.Resources.PlanEdit;
            this.Ckb_BTFN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_BTFN.Text = "方案设置";
            this.Ckb_BTFN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_BTFN.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_BTFN.UseVisualStyleBackColor = true;
            this.Ckb_BTFN.Click += new System.EventHandler(this.Ckb_BTFN_Click);
            // 
            // Ckb_More
            // 
            this.Ckb_More.Location = new System.Drawing.Point(6, 382);
            this.Ckb_More.Name = "Ckb_More";
            this.Ckb_More.Size = new System.Drawing.Size(80, 25);
            this.Ckb_More.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_More.AutoCheck = false;
            this.Ckb_More.FlatAppearance.BorderSize = 0;
            this.Ckb_More.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_More.Image = global::IntelligentPlanning.Properties.Resources.WindowDown;
            this.Ckb_More.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_More.Text = "更多设置";
            this.Ckb_More.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_More.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_More.UseVisualStyleBackColor = true;
            this.Ckb_More.Click += new System.EventHandler(this.Ckb_More_Click);
            // 
            // Lbl_MoreHint
            // 
            this.Lbl_MoreHint.Location = new System.Drawing.Point(88, 386);
            this.Lbl_MoreHint.Name = "Lbl_MoreHint";
            this.Lbl_MoreHint.AutoSize = true;
            this.Lbl_MoreHint.Text = "【设置更多参数请点击】";
            this.Lbl_MoreHint.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold);
            // 
            // Pnl_More
            // 
            this.Pnl_More.Controls.Add(this.Lbl_Mode);
            this.Pnl_More.Controls.Add(this.Cbb_Mode);
            this.Pnl_More.Controls.Add(this.Nm_ModeExpect);
            this.Pnl_More.Controls.Add(this.Lbl_ModeExpect);
            this.Pnl_More.Controls.Add(this.Lbl_FBType);
            this.Pnl_More.Controls.Add(this.Cbb_FBType);
            this.Pnl_More.Controls.Add(this.Lbl_CodeType);
            this.Pnl_More.Controls.Add(this.Pnl_CodeType);
            this.Pnl_More.Controls.Add(this.Lbl_YKHT);
            this.Pnl_More.Controls.Add(this.Ckb_YLHT);
            this.Pnl_More.Controls.Add(this.Txt_YLHT);
            this.Pnl_More.Controls.Add(this.Lbl_YLHT);
            this.Pnl_More.Controls.Add(this.Nm_YLHT);
            this.Pnl_More.Controls.Add(this.Ckb_KSHT);
            this.Pnl_More.Controls.Add(this.Txt_KSHT);
            this.Pnl_More.Controls.Add(this.Lbl_KSHT);
            this.Pnl_More.Controls.Add(this.Nm_KSHT);
            this.Pnl_More.Controls.Add(this.Lbl_StopBets);
            this.Pnl_More.Controls.Add(this.Ckb_YLStopBets);
            this.Pnl_More.Controls.Add(this.Txt_YLStopBets);
            this.Pnl_More.Controls.Add(this.Ckb_KSStopBets);
            this.Pnl_More.Controls.Add(this.Txt_KSStopBets);
            this.Pnl_More.Controls.Add(this.Lbl_MNBets);
            this.Pnl_More.Controls.Add(this.Ckb_MN1);
            this.Pnl_More.Controls.Add(this.Txt_MN1);
            this.Pnl_More.Controls.Add(this.Ckb_MN2);
            this.Pnl_More.Controls.Add(this.Txt_MN2);
            this.Pnl_More.Controls.Add(this.Ckb_MN3);
            this.Pnl_More.Controls.Add(this.Txt_MN3);
            this.Pnl_More.Controls.Add(this.Ckb_MN4);
            this.Pnl_More.Controls.Add(this.Txt_MN4);
            this.Pnl_More.Controls.Add(this.BT_Time);
            this.Pnl_More.Location = new System.Drawing.Point(0, 412);
            this.Pnl_More.Name = "Pnl_More";
            this.Pnl_More.Size = new System.Drawing.Size(525, 320);
            this.Pnl_More.Visible = false;
            // 
            // Lbl_Mode
            // 
            this.Lbl_Mode.Location = new System.Drawing.Point(3, 8);
            this.Lbl_Mode.Name = "Lbl_Mode";
            this.Lbl_Mode.AutoSize = true;
            this.Lbl_Mode.Text = "换号规则：";
            // 
            // Cbb_Mode
            // 
            this.Cbb_Mode.Location = new System.Drawing.Point(87, 5);
            this.Cbb_Mode.Name = "Cbb_Mode";
            this.Cbb_Mode.Size = new System.Drawing.Size(130, 28);
            this.Cbb_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_Mode.FormattingEnabled = true;
            this.Cbb_Mode.Items.AddRange(new object[] {
            "每期换号",
            "挂后换号",
            "中后换号",
            "连挂N期换号",
            "连中N期换号",
            "累计挂N期换号",
            "累计中N期换号",
            "中后或挂N期换号",
            "挂后或中N期换号",
            "从不换号",
            "期期滚"});
            this.Cbb_Mode.SelectedIndexChanged += new System.EventHandler(this.Cbb_Mode_SelectedIndexChanged);
            // 
            // Nm_ModeExpect
            // 
            this.Nm_ModeExpect.Location = new System.Drawing.Point(223, 6);
            this.Nm_ModeExpect.Name = "Nm_ModeExpect";
            this.Nm_ModeExpect.Size = new System.Drawing.Size(60, 27);
            this.Nm_ModeExpect.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Nm_ModeExpect.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Lbl_ModeExpect
            // 
            this.Lbl_ModeExpect.Location = new System.Drawing.Point(287, 9);
            this.Lbl_ModeExpect.Name = "Lbl_ModeExpect";
            this.Lbl_ModeExpect.AutoSize = true;
            this.Lbl_ModeExpect.Text = "期";
            // 
            // Lbl_FBType
            // 
            this.Lbl_FBType.Location = new System.Drawing.Point(3, 43);
            this.Lbl_FBType.Name = "Lbl_FBType";
            this.Lbl_FBType.AutoSize = true;
            this.Lbl_FBType.Text = "翻倍方式：";
            // 
            // Cbb_FBType
            // 
            this.Cbb_FBType.Location = new System.Drawing.Point(87, 40);
            this.Cbb_FBType.Name = "Cbb_FBType";
            this.Cbb_FBType.Size = new System.Drawing.Size(130, 28);
            this.Cbb_FBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_FBType.FormattingEnabled = true;
            this.Cbb_FBType.Items.AddRange(new object[] {
            "挂翻倍",
            "中翻倍"});
            // 
            // Lbl_CodeType
            // 
            this.Lbl_CodeType.Location = new System.Drawing.Point(3, 78);
            this.Lbl_CodeType.Name = "Lbl_CodeType";
            this.Lbl_CodeType.AutoSize = true;
            this.Lbl_CodeType.Text = "投注号码：";
            // 
            // Pnl_CodeType
            // 
            this.Pnl_CodeType.Controls.Add(this.Rdb_CodeType1);
            this.Pnl_CodeType.Controls.Add(this.Rdb_CodeType2);
            this.Pnl_CodeType.Location = new System.Drawing.Point(87, 72);
            this.Pnl_CodeType.Name = "Pnl_CodeType";
            this.Pnl_CodeType.Size = new System.Drawing.Size(200, 32);
            // 
            // Rdb_CodeType1
            // 
            this.Rdb_CodeType1.Location = new System.Drawing.Point(0, 2);
            this.Rdb_CodeType1.Name = "Rdb_CodeType1";
            this.Rdb_CodeType1.AutoSize = true;
            this.Rdb_CodeType1.Checked = true;
            this.Rdb_CodeType1.TabStop = true;
            this.Rdb_CodeType1.Text = "正集";
            this.Rdb_CodeType1.UseVisualStyleBackColor = true;
            // 
            // Rdb_CodeType2
            // 
            this.Rdb_CodeType2.Location = new System.Drawing.Point(100, 2);
            this.Rdb_CodeType2.Name = "Rdb_CodeType2";
            this.Rdb_CodeType2.AutoSize = true;
            this.Rdb_CodeType2.Text = "反集";
            this.Rdb_CodeType2.UseVisualStyleBackColor = true;
            // 
            // Lbl_YKHT
            // 
            this.Lbl_YKHT.Location = new System.Drawing.Point(3, 113);
            this.Lbl_YKHT.Name = "Lbl_YKHT";
            this.Lbl_YKHT.AutoSize = true;
            this.Lbl_YKHT.Text = "盈亏跳转：";
            // 
            // Ckb_YLHT
            // 
            this.Ckb_YLHT.Location = new System.Drawing.Point(87, 112);
            this.Ckb_YLHT.Name = "Ckb_YLHT";
            this.Ckb_YLHT.AutoSize = true;
            this.Ckb_YLHT.Text = "盈利";
            this.Ckb_YLHT.UseVisualStyleBackColor = true;
            this.Ckb_YLHT.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Txt_YLHT
            // 
            this.Txt_YLHT.Location = new System.Drawing.Point(155, 111);
            this.Txt_YLHT.Name = "Txt_YLHT";
            this.Txt_YLHT.Size = new System.Drawing.Size(60, 27);
            this.Txt_YLHT.Enabled = false;
            this.Txt_YLHT.IsIntNum = false;
            this.Txt_YLHT.AllowedChars = "";
            this.Txt_YLHT.Text = "50000";
            // 
            // Lbl_YLHT
            // 
            this.Lbl_YLHT.Location = new System.Drawing.Point(220, 114);
            this.Lbl_YLHT.Name = "Lbl_YLHT";
            this.Lbl_YLHT.AutoSize = true;
            this.Lbl_YLHT.Text = "跳局数";
            this.Lbl_YLHT.Enabled = false;
            // 
            // Nm_YLHT
            // 
            this.Nm_YLHT.Location = new System.Drawing.Point(278, 112);
            this.Nm_YLHT.Name = "Nm_YLHT";
            this.Nm_YLHT.Size = new System.Drawing.Size(55, 27);
            this.Nm_YLHT.Enabled = false;
            this.Nm_YLHT.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Nm_YLHT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Ckb_KSHT
            // 
            this.Ckb_KSHT.Location = new System.Drawing.Point(87, 147);
            this.Ckb_KSHT.Name = "Ckb_KSHT";
            this.Ckb_KSHT.AutoSize = true;
            this.Ckb_KSHT.Text = "亏损";
            this.Ckb_KSHT.UseVisualStyleBackColor = true;
            this.Ckb_KSHT.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Txt_KSHT
            // 
            this.Txt_KSHT.Location = new System.Drawing.Point(155, 146);
            this.Txt_KSHT.Name = "Txt_KSHT";
            this.Txt_KSHT.Size = new System.Drawing.Size(60, 27);
            this.Txt_KSHT.Enabled = false;
            this.Txt_KSHT.IsIntNum = false;
            this.Txt_KSHT.AllowedChars = "";
            this.Txt_KSHT.Text = "50000";
            // 
            // Lbl_KSHT
            // 
            this.Lbl_KSHT.Location = new System.Drawing.Point(220, 149);
            this.Lbl_KSHT.Name = "Lbl_KSHT";
            this.Lbl_KSHT.AutoSize = true;
            this.Lbl_KSHT.Text = "跳局数";
            this.Lbl_KSHT.Enabled = false;
            // 
            // Nm_KSHT
            // 
            this.Nm_KSHT.Location = new System.Drawing.Point(278, 147);
            this.Nm_KSHT.Name = "Nm_KSHT";
            this.Nm_KSHT.Size = new System.Drawing.Size(55, 27);
            this.Nm_KSHT.Enabled = false;
            this.Nm_KSHT.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Nm_KSHT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Lbl_StopBets
            // 
            this.Lbl_StopBets.Location = new System.Drawing.Point(3, 183);
            this.Lbl_StopBets.Name = "Lbl_StopBets";
            this.Lbl_StopBets.AutoSize = true;
            this.Lbl_StopBets.Text = "止损盈亏：";
            // 
            // Ckb_YLStopBets
            // 
            this.Ckb_YLStopBets.Location = new System.Drawing.Point(87, 182);
            this.Ckb_YLStopBets.Name = "Ckb_YLStopBets";
            this.Ckb_YLStopBets.AutoSize = true;
            this.Ckb_YLStopBets.Text = "盈利大于";
            this.Ckb_YLStopBets.UseVisualStyleBackColor = true;
            this.Ckb_YLStopBets.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Txt_YLStopBets
            // 
            this.Txt_YLStopBets.Location = new System.Drawing.Point(185, 181);
            this.Txt_YLStopBets.Name = "Txt_YLStopBets";
            this.Txt_YLStopBets.Size = new System.Drawing.Size(60, 27);
            this.Txt_YLStopBets.Enabled = false;
            this.Txt_YLStopBets.IsIntNum = false;
            this.Txt_YLStopBets.AllowedChars = "";
            this.Txt_YLStopBets.Text = "50000";
            // 
            // Ckb_KSStopBets
            // 
            this.Ckb_KSStopBets.Location = new System.Drawing.Point(265, 182);
            this.Ckb_KSStopBets.Name = "Ckb_KSStopBets";
            this.Ckb_KSStopBets.AutoSize = true;
            this.Ckb_KSStopBets.Text = "亏损大于";
            this.Ckb_KSStopBets.UseVisualStyleBackColor = true;
            this.Ckb_KSStopBets.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Txt_KSStopBets
            // 
            this.Txt_KSStopBets.Location = new System.Drawing.Point(363, 181);
            this.Txt_KSStopBets.Name = "Txt_KSStopBets";
            this.Txt_KSStopBets.Size = new System.Drawing.Size(60, 27);
            this.Txt_KSStopBets.Enabled = false;
            this.Txt_KSStopBets.IsIntNum = false;
            this.Txt_KSStopBets.AllowedChars = "";
            this.Txt_KSStopBets.Text = "50000";
            // 
            // Lbl_MNBets
            // 
            this.Lbl_MNBets.Location = new System.Drawing.Point(3, 218);
            this.Lbl_MNBets.Name = "Lbl_MNBets";
            this.Lbl_MNBets.AutoSize = true;
            this.Lbl_MNBets.Text = "循环切换：";
            // 
            // Ckb_MN1
            // 
            this.Ckb_MN1.Location = new System.Drawing.Point(87, 217);
            this.Ckb_MN1.Name = "Ckb_MN1";
            this.Ckb_MN1.AutoSize = true;
            this.Ckb_MN1.Text = "模拟投注输";
            this.Ckb_MN1.UseVisualStyleBackColor = true;
            this.Ckb_MN1.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Txt_MN1
            // 
            this.Txt_MN1.Location = new System.Drawing.Point(200, 216);
            this.Txt_MN1.Name = "Txt_MN1";
            this.Txt_MN1.Size = new System.Drawing.Size(60, 27);
            this.Txt_MN1.Enabled = false;
            this.Txt_MN1.IsIntNum = false;
            this.Txt_MN1.AllowedChars = "";
            this.Txt_MN1.Text = "50000";
            // 
            // Ckb_MN2
            // 
            this.Ckb_MN2.Location = new System.Drawing.Point(280, 217);
            this.Ckb_MN2.Name = "Ckb_MN2";
            this.Ckb_MN2.AutoSize = true;
            this.Ckb_MN2.Text = "真实投注赢";
            this.Ckb_MN2.UseVisualStyleBackColor = true;
            this.Ckb_MN2.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Txt_MN2
            // 
            this.Txt_MN2.Location = new System.Drawing.Point(393, 216);
            this.Txt_MN2.Name = "Txt_MN2";
            this.Txt_MN2.Size = new System.Drawing.Size(60, 27);
            this.Txt_MN2.Enabled = false;
            this.Txt_MN2.IsIntNum = false;
            this.Txt_MN2.AllowedChars = "";
            this.Txt_MN2.Text = "50000";
            // 
            // Ckb_MN3
            // 
            this.Ckb_MN3.Location = new System.Drawing.Point(87, 252);
            this.Ckb_MN3.Name = "Ckb_MN3";
            this.Ckb_MN3.AutoSize = true;
            this.Ckb_MN3.Text = "模拟投注赢";
            this.Ckb_MN3.UseVisualStyleBackColor = true;
            this.Ckb_MN3.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Txt_MN3
            // 
            this.Txt_MN3.Location = new System.Drawing.Point(200, 251);
            this.Txt_MN3.Name = "Txt_MN3";
            this.Txt_MN3.Size = new System.Drawing.Size(60, 27);
            this.Txt_MN3.Enabled = false;
            this.Txt_MN3.IsIntNum = false;
            this.Txt_MN3.AllowedChars = "";
            this.Txt_MN3.Text = "50000";
            // 
            // Ckb_MN4
            // 
            this.Ckb_MN4.Location = new System.Drawing.Point(280, 252);
            this.Ckb_MN4.Name = "Ckb_MN4";
            this.Ckb_MN4.AutoSize = true;
            this.Ckb_MN4.Text = "真实投注输";
            this.Ckb_MN4.UseVisualStyleBackColor = true;
            this.Ckb_MN4.CheckedChanged += new System.EventHandler(this.Ckb_Option_CheckedChanged);
            // 
            // Txt_MN4
            // 
            this.Txt_MN4.Location = new System.Drawing.Point(393, 251);
            this.Txt_MN4.Name = "Txt_MN4";
            this.Txt_MN4.Size = new System.Drawing.Size(60, 27);
            this.Txt_MN4.Enabled = false;
            this.Txt_MN4.IsIntNum = false;
            this.Txt_MN4.AllowedChars = "";
            this.Txt_MN4.Text = "50000";
            // 
            // BT_Time
            // 
            this.BT_Time.Location = new System.Drawing.Point(1, 284);
            this.BT_Time.Name = "BT_Time";
            this.BT_Time.Size = new System.Drawing.Size(520, 35);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FNBaseLine
            // 
            this.Controls.Add(this.Lbl_Name);
            this.Controls.Add(this.Pnl_MainInfo);
            this.Controls.Add(this.Pnl_Play);
            this.Controls.Add(this.Pnl_Times);
            this.Controls.Add(this.Ckb_More);
            this.Controls.Add(this.Lbl_MoreHint);
            this.Controls.Add(this.Pnl_More);
            this.AutoScroll = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FNBaseLine";
            this.Size = new System.Drawing.Size(525, 735);
            this.Load += new System.EventHandler(this.FNBaseLine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_ModeExpect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_YLHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_KSHT)).EndInit();
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.Pnl_Play.ResumeLayout(false);
            this.Pnl_Play.PerformLayout();
            this.Pnl_RX.ResumeLayout(false);
            this.Pnl_RX.PerformLayout();
            this.Pnl_Times.ResumeLayout(false);
            this.Pnl_Times.PerformLayout();
            this.Pnl_More.ResumeLayout(false);
            this.Pnl_More.PerformLayout();
            this.Pnl_CodeType.ResumeLayout(false);
            this.Pnl_CodeType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_Name;
        protected System.Windows.Forms.Panel Pnl_MainInfo;
        private System.Windows.Forms.Panel Pnl_Play;
        private System.Windows.Forms.Label Lbl_PlayType;
        private System.Windows.Forms.ComboBox Cbb_PlayType;
        private System.Windows.Forms.Label Lbl_PlayName;
        private System.Windows.Forms.ComboBox Cbb_PlayName;
        private System.Windows.Forms.Label Lbl_Unit;
        private System.Windows.Forms.ComboBox Cbb_Unit;
        private System.Windows.Forms.CheckBox Ckb_BetsJK;
        private System.Windows.Forms.CheckBox Ckb_EditJK;
        private System.Windows.Forms.TextBox Txt_BetsJK;
        private System.Windows.Forms.Label Lbl_BetsJKMode;
        private System.Windows.Forms.ComboBox Cbb_BetsJKMode;
        private System.Windows.Forms.Panel Pnl_RX;
        private System.Windows.Forms.Label Lbl_RXZJ;
        private NumTextBox Txt_RXZJ;
        private System.Windows.Forms.CheckBox Ckb_WZ1;
        private System.Windows.Forms.CheckBox Ckb_WZ2;
        private System.Windows.Forms.CheckBox Ckb_WZ3;
        private System.Windows.Forms.CheckBox Ckb_WZ4;
        private System.Windows.Forms.CheckBox Ckb_WZ5;
        private System.Windows.Forms.Panel Pnl_Times;
        private System.Windows.Forms.RadioButton Rdb_BTPlan;
        private System.Windows.Forms.TextBox Txt_BTPlan;
        private System.Windows.Forms.CheckBox Ckb_BTCount;
        private System.Windows.Forms.RadioButton Rdb_BTFN;
        private System.Windows.Forms.ComboBox Cbb_BTFN;
        private System.Windows.Forms.CheckBox Ckb_BTFN;
        private System.Windows.Forms.CheckBox Ckb_More;
        private System.Windows.Forms.Label Lbl_MoreHint;
        private System.Windows.Forms.Panel Pnl_More;
        private System.Windows.Forms.Label Lbl_Mode;
        private System.Windows.Forms.ComboBox Cbb_Mode;
        private System.Windows.Forms.NumericUpDown Nm_ModeExpect;
        private System.Windows.Forms.Label Lbl_ModeExpect;
        private System.Windows.Forms.Label Lbl_FBType;
        private System.Windows.Forms.ComboBox Cbb_FBType;
        private System.Windows.Forms.Label Lbl_CodeType;
        private System.Windows.Forms.Panel Pnl_CodeType;
        private System.Windows.Forms.RadioButton Rdb_CodeType1;
        private System.Windows.Forms.RadioButton Rdb_CodeType2;
        private System.Windows.Forms.Label Lbl_YKHT;
        private System.Windows.Forms.CheckBox Ckb_YLHT;
        private NumTextBox Txt_YLHT;
        private System.Windows.Forms.Label Lbl_YLHT;
        private System.Windows.Forms.NumericUpDown Nm_YLHT;
        private System.Windows.Forms.CheckBox Ckb_KSHT;
        private NumTextBox Txt_KSHT;
        private System.Windows.Forms.Label Lbl_KSHT;
        private System.Windows.Forms.NumericUpDown Nm_KSHT;
        private System.Windows.Forms.Label Lbl_StopBets;
        private System.Windows.Forms.CheckBox Ckb_YLStopBets;
        private NumTextBox Txt_YLStopBets;
        private System.Windows.Forms.CheckBox Ckb_KSStopBets;
        private NumTextBox Txt_KSStopBets;
        private System.Windows.Forms.Label Lbl_MNBets;
        private System.Windows.Forms.CheckBox Ckb_MN1;
        private NumTextBox Txt_MN1;
        private System.Windows.Forms.CheckBox Ckb_MN2;
        private NumTextBox Txt_MN2;
        private System.Windows.Forms.CheckBox Ckb_MN3;
        private NumTextBox Txt_MN3;
        private System.Windows.Forms.CheckBox Ckb_MN4;
        private NumTextBox Txt_MN4;
        private BetsTimeLine BT_Time;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
