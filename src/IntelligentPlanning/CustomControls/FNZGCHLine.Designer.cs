namespace IntelligentPlanning.CustomControls
{
    partial class FNZGCHLine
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNZGCHLine));
            this.Lbl_Name = new System.Windows.Forms.Label();
            this.Txt_BTPlan = new System.Windows.Forms.TextBox();
            this.Lbl_FBType = new System.Windows.Forms.Label();
            this.Lbl_Mode = new System.Windows.Forms.Label();
            this.Cbb_Mode = new System.Windows.Forms.ComboBox();
            this.Cbb_FBType = new System.Windows.Forms.ComboBox();
            this.Lbl_MNBets = new System.Windows.Forms.Label();
            this.Ckb_MN4 = new System.Windows.Forms.CheckBox();
            this.Ckb_MN3 = new System.Windows.Forms.CheckBox();
            this.Ckb_MN2 = new System.Windows.Forms.CheckBox();
            this.Ckb_MN1 = new System.Windows.Forms.CheckBox();
            this.Lbl_StopBets = new System.Windows.Forms.Label();
            this.Ckb_YLStopBets = new System.Windows.Forms.CheckBox();
            this.Ckb_KSStopBets = new System.Windows.Forms.CheckBox();
            this.Rdb_CodeType2 = new System.Windows.Forms.RadioButton();
            this.Rdb_CodeType1 = new System.Windows.Forms.RadioButton();
            this.Lbl_CodeType = new System.Windows.Forms.Label();
            this.Rdb_BTPlan = new System.Windows.Forms.RadioButton();
            this.Pnl_CodeType = new System.Windows.Forms.Panel();
            this.Pnl_Times = new System.Windows.Forms.Panel();
            this.Ckb_BTCount = new System.Windows.Forms.CheckBox();
            this.Ckb_BTFN = new System.Windows.Forms.CheckBox();
            this.Cbb_BTFN = new System.Windows.Forms.ComboBox();
            this.Rdb_BTFN = new System.Windows.Forms.RadioButton();
            this.Cbb_PlayName = new System.Windows.Forms.ComboBox();
            this.Cbb_PlayType = new System.Windows.Forms.ComboBox();
            this.Lbl_PlayType = new System.Windows.Forms.Label();
            this.Lbl_PlayName = new System.Windows.Forms.Label();
            this.Cbb_Unit = new System.Windows.Forms.ComboBox();
            this.Lbl_Unit = new System.Windows.Forms.Label();
            this.Pnl_More = new System.Windows.Forms.Panel();
            this.Nm_KSHT = new System.Windows.Forms.NumericUpDown();
            this.Lbl_KSHT = new System.Windows.Forms.Label();
            this.Txt_KSHT = new NumTextBox();
            this.Ckb_KSHT = new System.Windows.Forms.CheckBox();
            this.Nm_YLHT = new System.Windows.Forms.NumericUpDown();
            this.Lbl_YLHT = new System.Windows.Forms.Label();
            this.Lbl_YKHT = new System.Windows.Forms.Label();
            this.Txt_YLHT = new NumTextBox();
            this.Ckb_YLHT = new System.Windows.Forms.CheckBox();
            this.BT_Time = new BetsTimeLine();
            this.Lbl_ModeExpect = new System.Windows.Forms.Label();
            this.Nm_ModeExpect = new System.Windows.Forms.NumericUpDown();
            this.Txt_MN1 = new NumTextBox();
            this.Txt_MN2 = new NumTextBox();
            this.Txt_MN3 = new NumTextBox();
            this.Txt_MN4 = new NumTextBox();
            this.Txt_KSStopBets = new NumTextBox();
            this.Txt_YLStopBets = new NumTextBox();
            this.Lbl_MoreHint = new System.Windows.Forms.Label();
            this.Txt_BetsJK = new System.Windows.Forms.TextBox();
            this.Ckb_BetsJK = new System.Windows.Forms.CheckBox();
            this.Cbb_BetsJKMode = new System.Windows.Forms.ComboBox();
            this.Ckb_BetsJKMode = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.Pnl_RX = new System.Windows.Forms.Panel();
            this.Ckb_WZ5 = new System.Windows.Forms.CheckBox();
            this.Ckb_WZ4 = new System.Windows.Forms.CheckBox();
            this.Ckb_WZ3 = new System.Windows.Forms.CheckBox();
            this.Ckb_WZ2 = new System.Windows.Forms.CheckBox();
            this.Lbl_RXZJ = new System.Windows.Forms.Label();
            this.Txt_RXZJ = new NumTextBox();
            this.Ckb_WZ1 = new System.Windows.Forms.CheckBox();
            this.Ckb_More = new System.Windows.Forms.CheckBox();
            this.Ckb_EditJK = new System.Windows.Forms.CheckBox();
            this.Txt_LastCode = new System.Windows.Forms.TextBox();
            this.Lbl_LastCode = new System.Windows.Forms.Label();
            this.Ckb_Refresh = new System.Windows.Forms.CheckBox();
            this.Pnl_MainInfo = new System.Windows.Forms.Panel();
            this.Ckb_IsAntiSet = new System.Windows.Forms.CheckBox();
            this.Ckb_RefreshBets = new System.Windows.Forms.CheckBox();
            this.Txt_BetCode = new System.Windows.Forms.TextBox();
            this.Lbl_NumberValue = new System.Windows.Forms.Label();
            this.Lbl_BetCount = new System.Windows.Forms.Label();
            this.Cbb_BetType = new System.Windows.Forms.ComboBox();
            this.Lbl_NewCode = new System.Windows.Forms.Label();
            this.Txt_NewCode = new System.Windows.Forms.TextBox();
            this.Txt_CodeNum = new System.Windows.Forms.TextBox();
            this.Txt_ZgNum = new System.Windows.Forms.TextBox();
            this.Lbl_CodeNum = new System.Windows.Forms.Label();
            this.Lbl_ZgNum = new System.Windows.Forms.Label();
            this.Lbl_BetType = new System.Windows.Forms.Label();
            this.Pnl_CodeType.SuspendLayout();
            this.Pnl_Times.SuspendLayout();
            this.Pnl_More.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_KSHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_YLHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_ModeExpect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.Pnl_RX.SuspendLayout();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_Name
            // 
            this.Lbl_Name.AutoSize = true;
            this.Lbl_Name.Location = new System.Drawing.Point(3, 7);
            this.Lbl_Name.Name = "Lbl_Name";
            this.Lbl_Name.Size = new System.Drawing.Size(69, 20);
            this.Lbl_Name.TabIndex = 0;
            this.Lbl_Name.Text = "重号侦测";
            // 
            // Txt_BTPlan
            // 
            this.Txt_BTPlan.Location = new System.Drawing.Point(93, 5);
            this.Txt_BTPlan.Multiline = true;
            this.Txt_BTPlan.Name = "Txt_BTPlan";
            this.Txt_BTPlan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_BTPlan.Size = new System.Drawing.Size(233, 75);
            this.Txt_BTPlan.TabIndex = 26;
            this.Txt_BTPlan.Text = "1,2,3";
            // 
            // Lbl_FBType
            // 
            this.Lbl_FBType.AutoSize = true;
            this.Lbl_FBType.Location = new System.Drawing.Point(3, 43);
            this.Lbl_FBType.Name = "Lbl_FBType";
            this.Lbl_FBType.Size = new System.Drawing.Size(84, 20);
            this.Lbl_FBType.TabIndex = 30;
            this.Lbl_FBType.Text = "翻倍方式：";
            // 
            // Lbl_Mode
            // 
            this.Lbl_Mode.AutoSize = true;
            this.Lbl_Mode.Location = new System.Drawing.Point(3, 8);
            this.Lbl_Mode.Name = "Lbl_Mode";
            this.Lbl_Mode.Size = new System.Drawing.Size(84, 20);
            this.Lbl_Mode.TabIndex = 204;
            this.Lbl_Mode.Text = "换号规则：";
            // 
            // Cbb_Mode
            // 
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
            this.Cbb_Mode.Location = new System.Drawing.Point(77, 5);
            this.Cbb_Mode.Name = "Cbb_Mode";
            this.Cbb_Mode.Size = new System.Drawing.Size(120, 28);
            this.Cbb_Mode.TabIndex = 246;
            this.Cbb_Mode.SelectedIndexChanged += new System.EventHandler(this.Cbb_Mode_SelectedIndexChanged);
            // 
            // Cbb_FBType
            // 
            this.Cbb_FBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_FBType.FormattingEnabled = true;
            this.Cbb_FBType.Items.AddRange(new object[] {
            "挂翻倍",
            "中翻倍"});
            this.Cbb_FBType.Location = new System.Drawing.Point(77, 40);
            this.Cbb_FBType.Name = "Cbb_FBType";
            this.Cbb_FBType.Size = new System.Drawing.Size(120, 28);
            this.Cbb_FBType.TabIndex = 247;
            // 
            // Lbl_MNBets
            // 
            this.Lbl_MNBets.AutoSize = true;
            this.Lbl_MNBets.Location = new System.Drawing.Point(161, 195);
            this.Lbl_MNBets.Name = "Lbl_MNBets";
            this.Lbl_MNBets.Size = new System.Drawing.Size(69, 20);
            this.Lbl_MNBets.TabIndex = 257;
            this.Lbl_MNBets.Text = "循环切换";
            // 
            // Ckb_MN4
            // 
            this.Ckb_MN4.AutoSize = true;
            this.Ckb_MN4.Location = new System.Drawing.Point(222, 205);
            this.Ckb_MN4.Name = "Ckb_MN4";
            this.Ckb_MN4.Size = new System.Drawing.Size(106, 24);
            this.Ckb_MN4.TabIndex = 255;
            this.Ckb_MN4.Text = "真实投注输";
            this.Ckb_MN4.UseVisualStyleBackColor = true;
            this.Ckb_MN4.CheckedChanged += new System.EventHandler(this.Ckb_MN4_CheckedChanged);
            // 
            // Ckb_MN3
            // 
            this.Ckb_MN3.AutoSize = true;
            this.Ckb_MN3.Location = new System.Drawing.Point(6, 205);
            this.Ckb_MN3.Name = "Ckb_MN3";
            this.Ckb_MN3.Size = new System.Drawing.Size(106, 24);
            this.Ckb_MN3.TabIndex = 253;
            this.Ckb_MN3.Text = "模拟投注赢";
            this.Ckb_MN3.UseVisualStyleBackColor = true;
            this.Ckb_MN3.CheckedChanged += new System.EventHandler(this.Ckb_MN3_CheckedChanged);
            // 
            // Ckb_MN2
            // 
            this.Ckb_MN2.AutoSize = true;
            this.Ckb_MN2.Location = new System.Drawing.Point(222, 180);
            this.Ckb_MN2.Name = "Ckb_MN2";
            this.Ckb_MN2.Size = new System.Drawing.Size(106, 24);
            this.Ckb_MN2.TabIndex = 251;
            this.Ckb_MN2.Text = "真实投注赢";
            this.Ckb_MN2.UseVisualStyleBackColor = true;
            this.Ckb_MN2.CheckedChanged += new System.EventHandler(this.Ckb_MN2_CheckedChanged);
            // 
            // Ckb_MN1
            // 
            this.Ckb_MN1.AutoSize = true;
            this.Ckb_MN1.Location = new System.Drawing.Point(6, 180);
            this.Ckb_MN1.Name = "Ckb_MN1";
            this.Ckb_MN1.Size = new System.Drawing.Size(106, 24);
            this.Ckb_MN1.TabIndex = 249;
            this.Ckb_MN1.Text = "模拟投注输";
            this.Ckb_MN1.UseVisualStyleBackColor = true;
            this.Ckb_MN1.CheckedChanged += new System.EventHandler(this.Ckb_MN1_CheckedChanged);
            // 
            // Lbl_StopBets
            // 
            this.Lbl_StopBets.AutoSize = true;
            this.Lbl_StopBets.Location = new System.Drawing.Point(3, 148);
            this.Lbl_StopBets.Name = "Lbl_StopBets";
            this.Lbl_StopBets.Size = new System.Drawing.Size(84, 20);
            this.Lbl_StopBets.TabIndex = 284;
            this.Lbl_StopBets.Text = "止损盈亏：";
            // 
            // Ckb_YLStopBets
            // 
            this.Ckb_YLStopBets.AutoSize = true;
            this.Ckb_YLStopBets.Location = new System.Drawing.Point(75, 147);
            this.Ckb_YLStopBets.Name = "Ckb_YLStopBets";
            this.Ckb_YLStopBets.Size = new System.Drawing.Size(91, 24);
            this.Ckb_YLStopBets.TabIndex = 293;
            this.Ckb_YLStopBets.Text = "盈利大于";
            this.Ckb_YLStopBets.UseVisualStyleBackColor = true;
            this.Ckb_YLStopBets.CheckedChanged += new System.EventHandler(this.Ckb_YLStopBets_CheckedChanged);
            // 
            // Ckb_KSStopBets
            // 
            this.Ckb_KSStopBets.AutoSize = true;
            this.Ckb_KSStopBets.Location = new System.Drawing.Point(226, 147);
            this.Ckb_KSStopBets.Name = "Ckb_KSStopBets";
            this.Ckb_KSStopBets.Size = new System.Drawing.Size(91, 24);
            this.Ckb_KSStopBets.TabIndex = 295;
            this.Ckb_KSStopBets.Text = "亏损大于";
            this.Ckb_KSStopBets.UseVisualStyleBackColor = true;
            this.Ckb_KSStopBets.CheckedChanged += new System.EventHandler(this.Ckb_KSStopBets_CheckedChanged);
            // 
            // Rdb_CodeType2
            // 
            this.Rdb_CodeType2.AutoSize = true;
            this.Rdb_CodeType2.Location = new System.Drawing.Point(63, 2);
            this.Rdb_CodeType2.Name = "Rdb_CodeType2";
            this.Rdb_CodeType2.Size = new System.Drawing.Size(60, 24);
            this.Rdb_CodeType2.TabIndex = 297;
            this.Rdb_CodeType2.Text = "反集";
            this.Rdb_CodeType2.UseVisualStyleBackColor = true;
            // 
            // Rdb_CodeType1
            // 
            this.Rdb_CodeType1.AutoSize = true;
            this.Rdb_CodeType1.Checked = true;
            this.Rdb_CodeType1.Location = new System.Drawing.Point(3, 2);
            this.Rdb_CodeType1.Name = "Rdb_CodeType1";
            this.Rdb_CodeType1.Size = new System.Drawing.Size(60, 24);
            this.Rdb_CodeType1.TabIndex = 296;
            this.Rdb_CodeType1.TabStop = true;
            this.Rdb_CodeType1.Text = "正集";
            this.Rdb_CodeType1.UseVisualStyleBackColor = true;
            // 
            // Lbl_CodeType
            // 
            this.Lbl_CodeType.AutoSize = true;
            this.Lbl_CodeType.Location = new System.Drawing.Point(3, 78);
            this.Lbl_CodeType.Name = "Lbl_CodeType";
            this.Lbl_CodeType.Size = new System.Drawing.Size(84, 20);
            this.Lbl_CodeType.TabIndex = 298;
            this.Lbl_CodeType.Text = "投注号码：";
            // 
            // Rdb_BTPlan
            // 
            this.Rdb_BTPlan.AutoSize = true;
            this.Rdb_BTPlan.Checked = true;
            this.Rdb_BTPlan.Location = new System.Drawing.Point(3, 6);
            this.Rdb_BTPlan.Name = "Rdb_BTPlan";
            this.Rdb_BTPlan.Size = new System.Drawing.Size(105, 24);
            this.Rdb_BTPlan.TabIndex = 299;
            this.Rdb_BTPlan.TabStop = true;
            this.Rdb_BTPlan.Text = "直线倍投：";
            this.Rdb_BTPlan.UseVisualStyleBackColor = true;
            this.Rdb_BTPlan.CheckedChanged += new System.EventHandler(this.Rdb_BTFN_CheckedChanged);
            // 
            // Pnl_CodeType
            // 
            this.Pnl_CodeType.Controls.Add(this.Rdb_CodeType1);
            this.Pnl_CodeType.Controls.Add(this.Rdb_CodeType2);
            this.Pnl_CodeType.Location = new System.Drawing.Point(72, 74);
            this.Pnl_CodeType.Name = "Pnl_CodeType";
            this.Pnl_CodeType.Size = new System.Drawing.Size(123, 27);
            this.Pnl_CodeType.TabIndex = 300;
            // 
            // Pnl_Times
            // 
            this.Pnl_Times.Controls.Add(this.Ckb_BTCount);
            this.Pnl_Times.Controls.Add(this.Ckb_BTFN);
            this.Pnl_Times.Controls.Add(this.Cbb_BTFN);
            this.Pnl_Times.Controls.Add(this.Rdb_BTFN);
            this.Pnl_Times.Controls.Add(this.Rdb_BTPlan);
            this.Pnl_Times.Controls.Add(this.Txt_BTPlan);
            this.Pnl_Times.Location = new System.Drawing.Point(0, 294);
            this.Pnl_Times.Name = "Pnl_Times";
            this.Pnl_Times.Size = new System.Drawing.Size(525, 85);
            this.Pnl_Times.TabIndex = 301;
            // 
            // Ckb_BTCount
            // 
            this.Ckb_BTCount.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_BTCount.AutoCheck = false;
            this.Ckb_BTCount.FlatAppearance.BorderSize = 0;
            this.Ckb_BTCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_BTCount.Image = global::IntelligentPlanning.Properties.Resources.MathCount;
            this.Ckb_BTCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_BTCount.Location = new System.Drawing.Point(3, 33);
            this.Ckb_BTCount.Name = "Ckb_BTCount";
            this.Ckb_BTCount.Size = new System.Drawing.Size(80, 25);
            this.Ckb_BTCount.TabIndex = 345;
            this.Ckb_BTCount.Text = "计算倍投";
            this.Ckb_BTCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_BTCount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_BTCount.UseVisualStyleBackColor = true;
            this.Ckb_BTCount.Click += new System.EventHandler(this.Ckb_BTCount_Click);
            // 
            // Ckb_BTFN
            // 
            this.Ckb_BTFN.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_BTFN.AutoCheck = false;
            this.Ckb_BTFN.FlatAppearance.BorderSize = 0;
            this.Ckb_BTFN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_BTFN.Image = global::IntelligentPlanning.Properties.Resources.PlanEdit;
            this.Ckb_BTFN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_BTFN.Location = new System.Drawing.Point(332, 33);
            this.Ckb_BTFN.Name = "Ckb_BTFN";
            this.Ckb_BTFN.Size = new System.Drawing.Size(80, 25);
            this.Ckb_BTFN.TabIndex = 344;
            this.Ckb_BTFN.Text = "方案设置";
            this.Ckb_BTFN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_BTFN.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_BTFN.UseVisualStyleBackColor = true;
            this.Ckb_BTFN.Click += new System.EventHandler(this.Ckb_BTFN_Click);
            // 
            // Cbb_BTFN
            // 
            this.Cbb_BTFN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_BTFN.Enabled = false;
            this.Cbb_BTFN.FormattingEnabled = true;
            this.Cbb_BTFN.Location = new System.Drawing.Point(423, 5);
            this.Cbb_BTFN.Name = "Cbb_BTFN";
            this.Cbb_BTFN.Size = new System.Drawing.Size(95, 28);
            this.Cbb_BTFN.TabIndex = 301;
            // 
            // Rdb_BTFN
            // 
            this.Rdb_BTFN.AutoSize = true;
            this.Rdb_BTFN.Location = new System.Drawing.Point(332, 6);
            this.Rdb_BTFN.Name = "Rdb_BTFN";
            this.Rdb_BTFN.Size = new System.Drawing.Size(105, 24);
            this.Rdb_BTFN.TabIndex = 300;
            this.Rdb_BTFN.Text = "高级倍投：";
            this.Rdb_BTFN.UseVisualStyleBackColor = true;
            this.Rdb_BTFN.CheckedChanged += new System.EventHandler(this.Rdb_BTFN_CheckedChanged);
            // 
            // Cbb_PlayName
            // 
            this.Cbb_PlayName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_PlayName.FormattingEnabled = true;
            this.Cbb_PlayName.Location = new System.Drawing.Point(406, 62);
            this.Cbb_PlayName.Name = "Cbb_PlayName";
            this.Cbb_PlayName.Size = new System.Drawing.Size(110, 28);
            this.Cbb_PlayName.TabIndex = 305;
            this.Cbb_PlayName.SelectedIndexChanged += new System.EventHandler(this.Cbb_PlayName_SelectedIndexChanged);
            // 
            // Cbb_PlayType
            // 
            this.Cbb_PlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_PlayType.FormattingEnabled = true;
            this.Cbb_PlayType.Location = new System.Drawing.Point(406, 27);
            this.Cbb_PlayType.Name = "Cbb_PlayType";
            this.Cbb_PlayType.Size = new System.Drawing.Size(110, 28);
            this.Cbb_PlayType.TabIndex = 304;
            this.Cbb_PlayType.SelectedIndexChanged += new System.EventHandler(this.Cbb_PlayType_SelectedIndexChanged);
            // 
            // Lbl_PlayType
            // 
            this.Lbl_PlayType.AutoSize = true;
            this.Lbl_PlayType.Location = new System.Drawing.Point(332, 30);
            this.Lbl_PlayType.Name = "Lbl_PlayType";
            this.Lbl_PlayType.Size = new System.Drawing.Size(84, 20);
            this.Lbl_PlayType.TabIndex = 303;
            this.Lbl_PlayType.Text = "玩法类型：";
            // 
            // Lbl_PlayName
            // 
            this.Lbl_PlayName.AutoSize = true;
            this.Lbl_PlayName.Location = new System.Drawing.Point(332, 65);
            this.Lbl_PlayName.Name = "Lbl_PlayName";
            this.Lbl_PlayName.Size = new System.Drawing.Size(84, 20);
            this.Lbl_PlayName.TabIndex = 302;
            this.Lbl_PlayName.Text = "玩法名称：";
            // 
            // Cbb_Unit
            // 
            this.Cbb_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_Unit.FormattingEnabled = true;
            this.Cbb_Unit.Items.AddRange(new object[] {
            "圆",
            "角",
            "分",
            "厘"});
            this.Cbb_Unit.Location = new System.Drawing.Point(406, 97);
            this.Cbb_Unit.Name = "Cbb_Unit";
            this.Cbb_Unit.Size = new System.Drawing.Size(110, 28);
            this.Cbb_Unit.TabIndex = 307;
            // 
            // Lbl_Unit
            // 
            this.Lbl_Unit.AutoSize = true;
            this.Lbl_Unit.Location = new System.Drawing.Point(332, 100);
            this.Lbl_Unit.Name = "Lbl_Unit";
            this.Lbl_Unit.Size = new System.Drawing.Size(84, 20);
            this.Lbl_Unit.TabIndex = 306;
            this.Lbl_Unit.Text = "金额模式：";
            // 
            // Pnl_More
            // 
            this.Pnl_More.Controls.Add(this.Nm_KSHT);
            this.Pnl_More.Controls.Add(this.Lbl_KSHT);
            this.Pnl_More.Controls.Add(this.Txt_KSHT);
            this.Pnl_More.Controls.Add(this.Ckb_KSHT);
            this.Pnl_More.Controls.Add(this.Nm_YLHT);
            this.Pnl_More.Controls.Add(this.Lbl_YLHT);
            this.Pnl_More.Controls.Add(this.Lbl_YKHT);
            this.Pnl_More.Controls.Add(this.Txt_YLHT);
            this.Pnl_More.Controls.Add(this.Ckb_YLHT);
            this.Pnl_More.Controls.Add(this.BT_Time);
            this.Pnl_More.Controls.Add(this.Lbl_ModeExpect);
            this.Pnl_More.Controls.Add(this.Nm_ModeExpect);
            this.Pnl_More.Controls.Add(this.Ckb_MN1);
            this.Pnl_More.Controls.Add(this.Txt_MN1);
            this.Pnl_More.Controls.Add(this.Ckb_MN2);
            this.Pnl_More.Controls.Add(this.Txt_MN2);
            this.Pnl_More.Controls.Add(this.Ckb_MN3);
            this.Pnl_More.Controls.Add(this.Txt_MN3);
            this.Pnl_More.Controls.Add(this.Ckb_MN4);
            this.Pnl_More.Controls.Add(this.Txt_MN4);
            this.Pnl_More.Controls.Add(this.Lbl_MNBets);
            this.Pnl_More.Controls.Add(this.Ckb_KSStopBets);
            this.Pnl_More.Controls.Add(this.Lbl_StopBets);
            this.Pnl_More.Controls.Add(this.Pnl_CodeType);
            this.Pnl_More.Controls.Add(this.Txt_KSStopBets);
            this.Pnl_More.Controls.Add(this.Lbl_CodeType);
            this.Pnl_More.Controls.Add(this.Txt_YLStopBets);
            this.Pnl_More.Controls.Add(this.Ckb_YLStopBets);
            this.Pnl_More.Controls.Add(this.Lbl_Mode);
            this.Pnl_More.Controls.Add(this.Cbb_Mode);
            this.Pnl_More.Controls.Add(this.Lbl_FBType);
            this.Pnl_More.Controls.Add(this.Cbb_FBType);
            this.Pnl_More.Location = new System.Drawing.Point(0, 417);
            this.Pnl_More.Name = "Pnl_More";
            this.Pnl_More.Size = new System.Drawing.Size(525, 265);
            this.Pnl_More.TabIndex = 309;
            this.Pnl_More.Visible = false;
            // 
            // Nm_KSHT
            // 
            this.Nm_KSHT.Enabled = false;
            this.Nm_KSHT.Location = new System.Drawing.Point(457, 113);
            this.Nm_KSHT.Name = "Nm_KSHT";
            this.Nm_KSHT.Size = new System.Drawing.Size(50, 27);
            this.Nm_KSHT.TabIndex = 336;
            this.Nm_KSHT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Lbl_KSHT
            // 
            this.Lbl_KSHT.AutoSize = true;
            this.Lbl_KSHT.Enabled = false;
            this.Lbl_KSHT.Location = new System.Drawing.Point(409, 115);
            this.Lbl_KSHT.Name = "Lbl_KSHT";
            this.Lbl_KSHT.Size = new System.Drawing.Size(54, 20);
            this.Lbl_KSHT.TabIndex = 335;
            this.Lbl_KSHT.Text = "跳局数";
            // 
            // Txt_KSHT
            // 
            this.Txt_KSHT.Enabled = false;
            this.Txt_KSHT.IsIntNum = false;
            this.Txt_KSHT.Location = new System.Drawing.Point(355, 112);
            this.Txt_KSHT.Name = "Txt_KSHT";
            this.Txt_KSHT.Size = new System.Drawing.Size(50, 27);
            this.Txt_KSHT.AllowedChars = "";
            this.Txt_KSHT.TabIndex = 333;
            this.Txt_KSHT.Text = "50000";
            // 
            // Ckb_KSHT
            // 
            this.Ckb_KSHT.AutoSize = true;
            this.Ckb_KSHT.Location = new System.Drawing.Point(300, 113);
            this.Ckb_KSHT.Name = "Ckb_KSHT";
            this.Ckb_KSHT.Size = new System.Drawing.Size(61, 24);
            this.Ckb_KSHT.TabIndex = 334;
            this.Ckb_KSHT.Text = "亏损";
            this.Ckb_KSHT.UseVisualStyleBackColor = true;
            this.Ckb_KSHT.CheckedChanged += new System.EventHandler(this.Ckb_KSHT_CheckedChanged);
            // 
            // Nm_YLHT
            // 
            this.Nm_YLHT.Enabled = false;
            this.Nm_YLHT.Location = new System.Drawing.Point(232, 112);
            this.Nm_YLHT.Name = "Nm_YLHT";
            this.Nm_YLHT.Size = new System.Drawing.Size(50, 27);
            this.Nm_YLHT.TabIndex = 332;
            this.Nm_YLHT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Lbl_YLHT
            // 
            this.Lbl_YLHT.AutoSize = true;
            this.Lbl_YLHT.Enabled = false;
            this.Lbl_YLHT.Location = new System.Drawing.Point(184, 114);
            this.Lbl_YLHT.Name = "Lbl_YLHT";
            this.Lbl_YLHT.Size = new System.Drawing.Size(54, 20);
            this.Lbl_YLHT.TabIndex = 331;
            this.Lbl_YLHT.Text = "跳局数";
            // 
            // Lbl_YKHT
            // 
            this.Lbl_YKHT.AutoSize = true;
            this.Lbl_YKHT.Location = new System.Drawing.Point(3, 113);
            this.Lbl_YKHT.Name = "Lbl_YKHT";
            this.Lbl_YKHT.Size = new System.Drawing.Size(84, 20);
            this.Lbl_YKHT.TabIndex = 328;
            this.Lbl_YKHT.Text = "盈亏跳转：";
            // 
            // Txt_YLHT
            // 
            this.Txt_YLHT.Enabled = false;
            this.Txt_YLHT.IsIntNum = false;
            this.Txt_YLHT.Location = new System.Drawing.Point(130, 111);
            this.Txt_YLHT.Name = "Txt_YLHT";
            this.Txt_YLHT.Size = new System.Drawing.Size(50, 27);
            this.Txt_YLHT.AllowedChars = "";
            this.Txt_YLHT.TabIndex = 329;
            this.Txt_YLHT.Text = "50000";
            // 
            // Ckb_YLHT
            // 
            this.Ckb_YLHT.AutoSize = true;
            this.Ckb_YLHT.Location = new System.Drawing.Point(75, 112);
            this.Ckb_YLHT.Name = "Ckb_YLHT";
            this.Ckb_YLHT.Size = new System.Drawing.Size(61, 24);
            this.Ckb_YLHT.TabIndex = 330;
            this.Ckb_YLHT.Text = "盈利";
            this.Ckb_YLHT.UseVisualStyleBackColor = true;
            this.Ckb_YLHT.CheckedChanged += new System.EventHandler(this.Ckb_YLHT_CheckedChanged);
            // 
            // BT_Time
            // 
            this.BT_Time.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.BT_Time.Location = new System.Drawing.Point(1, 228);
            this.BT_Time.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Time.Name = "BT_Time";
            this.BT_Time.Size = new System.Drawing.Size(520, 35);
            this.BT_Time.TabIndex = 317;
            // 
            // Lbl_ModeExpect
            // 
            this.Lbl_ModeExpect.AutoSize = true;
            this.Lbl_ModeExpect.Location = new System.Drawing.Point(267, 9);
            this.Lbl_ModeExpect.Name = "Lbl_ModeExpect";
            this.Lbl_ModeExpect.Size = new System.Drawing.Size(24, 20);
            this.Lbl_ModeExpect.TabIndex = 315;
            this.Lbl_ModeExpect.Text = "期";
            // 
            // Nm_ModeExpect
            // 
            this.Nm_ModeExpect.Location = new System.Drawing.Point(203, 6);
            this.Nm_ModeExpect.Name = "Nm_ModeExpect";
            this.Nm_ModeExpect.Size = new System.Drawing.Size(60, 27);
            this.Nm_ModeExpect.TabIndex = 314;
            this.Nm_ModeExpect.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // Txt_MN1
            // 
            this.Txt_MN1.Enabled = false;
            this.Txt_MN1.IsIntNum = false;
            this.Txt_MN1.Location = new System.Drawing.Point(97, 178);
            this.Txt_MN1.Name = "Txt_MN1";
            this.Txt_MN1.Size = new System.Drawing.Size(60, 27);
            this.Txt_MN1.AllowedChars = "";
            this.Txt_MN1.TabIndex = 250;
            this.Txt_MN1.Text = "50000";
            // 
            // Txt_MN2
            // 
            this.Txt_MN2.Enabled = false;
            this.Txt_MN2.IsIntNum = false;
            this.Txt_MN2.Location = new System.Drawing.Point(313, 178);
            this.Txt_MN2.Name = "Txt_MN2";
            this.Txt_MN2.Size = new System.Drawing.Size(60, 27);
            this.Txt_MN2.AllowedChars = "";
            this.Txt_MN2.TabIndex = 252;
            this.Txt_MN2.Text = "50000";
            // 
            // Txt_MN3
            // 
            this.Txt_MN3.Enabled = false;
            this.Txt_MN3.IsIntNum = false;
            this.Txt_MN3.Location = new System.Drawing.Point(97, 203);
            this.Txt_MN3.Name = "Txt_MN3";
            this.Txt_MN3.Size = new System.Drawing.Size(60, 27);
            this.Txt_MN3.AllowedChars = "";
            this.Txt_MN3.TabIndex = 254;
            this.Txt_MN3.Text = "50000";
            // 
            // Txt_MN4
            // 
            this.Txt_MN4.Enabled = false;
            this.Txt_MN4.IsIntNum = false;
            this.Txt_MN4.Location = new System.Drawing.Point(313, 203);
            this.Txt_MN4.Name = "Txt_MN4";
            this.Txt_MN4.Size = new System.Drawing.Size(60, 27);
            this.Txt_MN4.AllowedChars = "";
            this.Txt_MN4.TabIndex = 256;
            this.Txt_MN4.Text = "50000";
            // 
            // Txt_KSStopBets
            // 
            this.Txt_KSStopBets.Enabled = false;
            this.Txt_KSStopBets.IsIntNum = false;
            this.Txt_KSStopBets.Location = new System.Drawing.Point(306, 146);
            this.Txt_KSStopBets.Name = "Txt_KSStopBets";
            this.Txt_KSStopBets.Size = new System.Drawing.Size(60, 27);
            this.Txt_KSStopBets.AllowedChars = "";
            this.Txt_KSStopBets.TabIndex = 294;
            this.Txt_KSStopBets.Text = "50000";
            // 
            // Txt_YLStopBets
            // 
            this.Txt_YLStopBets.Enabled = false;
            this.Txt_YLStopBets.IsIntNum = false;
            this.Txt_YLStopBets.Location = new System.Drawing.Point(155, 146);
            this.Txt_YLStopBets.Name = "Txt_YLStopBets";
            this.Txt_YLStopBets.Size = new System.Drawing.Size(60, 27);
            this.Txt_YLStopBets.AllowedChars = "";
            this.Txt_YLStopBets.TabIndex = 287;
            this.Txt_YLStopBets.Text = "50000";
            // 
            // Lbl_MoreHint
            // 
            this.Lbl_MoreHint.AutoSize = true;
            this.Lbl_MoreHint.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold);
            this.Lbl_MoreHint.Location = new System.Drawing.Point(88, 389);
            this.Lbl_MoreHint.Name = "Lbl_MoreHint";
            this.Lbl_MoreHint.Size = new System.Drawing.Size(174, 19);
            this.Lbl_MoreHint.TabIndex = 314;
            this.Lbl_MoreHint.Text = "【设置更多参数请点击】\r\n";
            // 
            // Txt_BetsJK
            // 
            this.Txt_BetsJK.Enabled = false;
            this.Txt_BetsJK.Location = new System.Drawing.Point(334, 158);
            this.Txt_BetsJK.Name = "Txt_BetsJK";
            this.Txt_BetsJK.Size = new System.Drawing.Size(182, 27);
            this.Txt_BetsJK.TabIndex = 318;
            // 
            // Ckb_BetsJK
            // 
            this.Ckb_BetsJK.AutoSize = true;
            this.Ckb_BetsJK.Location = new System.Drawing.Point(334, 132);
            this.Ckb_BetsJK.Name = "Ckb_BetsJK";
            this.Ckb_BetsJK.Size = new System.Drawing.Size(91, 24);
            this.Ckb_BetsJK.TabIndex = 317;
            this.Ckb_BetsJK.Text = "投注监控";
            this.Ckb_BetsJK.UseVisualStyleBackColor = true;
            this.Ckb_BetsJK.CheckedChanged += new System.EventHandler(this.Ckb_BetsJK_CheckedChanged);
            // 
            // Cbb_BetsJKMode
            // 
            this.Cbb_BetsJKMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_BetsJKMode.Enabled = false;
            this.Cbb_BetsJKMode.FormattingEnabled = true;
            this.Cbb_BetsJKMode.Items.AddRange(new object[] {
            "一直监控",
            "仅开始监控"});
            this.Cbb_BetsJKMode.Location = new System.Drawing.Point(406, 189);
            this.Cbb_BetsJKMode.Name = "Cbb_BetsJKMode";
            this.Cbb_BetsJKMode.Size = new System.Drawing.Size(110, 28);
            this.Cbb_BetsJKMode.TabIndex = 320;
            // 
            // Ckb_BetsJKMode
            // 
            this.Ckb_BetsJKMode.AutoSize = true;
            this.Ckb_BetsJKMode.Enabled = false;
            this.Ckb_BetsJKMode.Location = new System.Drawing.Point(332, 192);
            this.Ckb_BetsJKMode.Name = "Ckb_BetsJKMode";
            this.Ckb_BetsJKMode.Size = new System.Drawing.Size(84, 20);
            this.Ckb_BetsJKMode.TabIndex = 319;
            this.Ckb_BetsJKMode.Text = "监控模式：";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider_0.Icon")));
            // 
            // Pnl_RX
            // 
            this.Pnl_RX.Controls.Add(this.Ckb_WZ5);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ4);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ3);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ2);
            this.Pnl_RX.Controls.Add(this.Lbl_RXZJ);
            this.Pnl_RX.Controls.Add(this.Txt_RXZJ);
            this.Pnl_RX.Controls.Add(this.Ckb_WZ1);
            this.Pnl_RX.Location = new System.Drawing.Point(329, 224);
            this.Pnl_RX.Name = "Pnl_RX";
            this.Pnl_RX.Size = new System.Drawing.Size(195, 65);
            this.Pnl_RX.TabIndex = 334;
            // 
            // Ckb_WZ5
            // 
            this.Ckb_WZ5.AutoSize = true;
            this.Ckb_WZ5.Location = new System.Drawing.Point(153, 38);
            this.Ckb_WZ5.Name = "Ckb_WZ5";
            this.Ckb_WZ5.Size = new System.Drawing.Size(46, 24);
            this.Ckb_WZ5.TabIndex = 333;
            this.Ckb_WZ5.Text = "个";
            this.Ckb_WZ5.UseVisualStyleBackColor = true;
            this.Ckb_WZ5.Visible = false;
            this.Ckb_WZ5.CheckedChanged += new System.EventHandler(this.Ckb_WZ_CheckedChanged);
            // 
            // Ckb_WZ4
            // 
            this.Ckb_WZ4.AutoSize = true;
            this.Ckb_WZ4.Location = new System.Drawing.Point(116, 38);
            this.Ckb_WZ4.Name = "Ckb_WZ4";
            this.Ckb_WZ4.Size = new System.Drawing.Size(46, 24);
            this.Ckb_WZ4.TabIndex = 332;
            this.Ckb_WZ4.Text = "十";
            this.Ckb_WZ4.UseVisualStyleBackColor = true;
            this.Ckb_WZ4.Visible = false;
            this.Ckb_WZ4.CheckedChanged += new System.EventHandler(this.Ckb_WZ_CheckedChanged);
            // 
            // Ckb_WZ3
            // 
            this.Ckb_WZ3.AutoSize = true;
            this.Ckb_WZ3.Location = new System.Drawing.Point(79, 38);
            this.Ckb_WZ3.Name = "Ckb_WZ3";
            this.Ckb_WZ3.Size = new System.Drawing.Size(46, 24);
            this.Ckb_WZ3.TabIndex = 331;
            this.Ckb_WZ3.Text = "百";
            this.Ckb_WZ3.UseVisualStyleBackColor = true;
            this.Ckb_WZ3.Visible = false;
            this.Ckb_WZ3.CheckedChanged += new System.EventHandler(this.Ckb_WZ_CheckedChanged);
            // 
            // Ckb_WZ2
            // 
            this.Ckb_WZ2.AutoSize = true;
            this.Ckb_WZ2.Location = new System.Drawing.Point(42, 38);
            this.Ckb_WZ2.Name = "Ckb_WZ2";
            this.Ckb_WZ2.Size = new System.Drawing.Size(46, 24);
            this.Ckb_WZ2.TabIndex = 330;
            this.Ckb_WZ2.Text = "千";
            this.Ckb_WZ2.UseVisualStyleBackColor = true;
            this.Ckb_WZ2.Visible = false;
            this.Ckb_WZ2.CheckedChanged += new System.EventHandler(this.Ckb_WZ_CheckedChanged);
            // 
            // Lbl_RXZJ
            // 
            this.Lbl_RXZJ.AutoSize = true;
            this.Lbl_RXZJ.Location = new System.Drawing.Point(3, 5);
            this.Lbl_RXZJ.Name = "Lbl_RXZJ";
            this.Lbl_RXZJ.Size = new System.Drawing.Size(80, 20);
            this.Lbl_RXZJ.TabIndex = 323;
            this.Lbl_RXZJ.Text = "中几=中：";
            this.Lbl_RXZJ.Visible = false;
            // 
            // Txt_RXZJ
            // 
            this.Txt_RXZJ.IsIntNum = true;
            this.Txt_RXZJ.Location = new System.Drawing.Point(78, 2);
            this.Txt_RXZJ.Name = "Txt_RXZJ";
            this.Txt_RXZJ.Size = new System.Drawing.Size(110, 27);
            this.Txt_RXZJ.AllowedChars = ",-";
            this.Txt_RXZJ.TabIndex = 324;
            this.Txt_RXZJ.Text = "1-10";
            this.Txt_RXZJ.Visible = false;
            // 
            // Ckb_WZ1
            // 
            this.Ckb_WZ1.AutoSize = true;
            this.Ckb_WZ1.Location = new System.Drawing.Point(5, 38);
            this.Ckb_WZ1.Name = "Ckb_WZ1";
            this.Ckb_WZ1.Size = new System.Drawing.Size(46, 24);
            this.Ckb_WZ1.TabIndex = 329;
            this.Ckb_WZ1.Text = "万";
            this.Ckb_WZ1.UseVisualStyleBackColor = true;
            this.Ckb_WZ1.Visible = false;
            this.Ckb_WZ1.CheckedChanged += new System.EventHandler(this.Ckb_WZ_CheckedChanged);
            // 
            // Ckb_More
            // 
            this.Ckb_More.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_More.AutoCheck = false;
            this.Ckb_More.FlatAppearance.BorderSize = 0;
            this.Ckb_More.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_More.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold);
            this.Ckb_More.Image = global::IntelligentPlanning.Properties.Resources.WindowDown;
            this.Ckb_More.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_More.Location = new System.Drawing.Point(6, 382);
            this.Ckb_More.Name = "Ckb_More";
            this.Ckb_More.Size = new System.Drawing.Size(80, 25);
            this.Ckb_More.TabIndex = 344;
            this.Ckb_More.Text = "更多设置";
            this.Ckb_More.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_More.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_More.UseVisualStyleBackColor = true;
            this.Ckb_More.Click += new System.EventHandler(this.Ckb_More_Click);
            // 
            // Ckb_EditJK
            // 
            this.Ckb_EditJK.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_EditJK.AutoCheck = false;
            this.Ckb_EditJK.FlatAppearance.BorderSize = 0;
            this.Ckb_EditJK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_EditJK.Image = global::IntelligentPlanning.Properties.Resources.EditHot;
            this.Ckb_EditJK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_EditJK.Location = new System.Drawing.Point(436, 129);
            this.Ckb_EditJK.Name = "Ckb_EditJK";
            this.Ckb_EditJK.Size = new System.Drawing.Size(80, 25);
            this.Ckb_EditJK.TabIndex = 345;
            this.Ckb_EditJK.Text = "快速输入";
            this.Ckb_EditJK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_EditJK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_EditJK.UseVisualStyleBackColor = true;
            this.Ckb_EditJK.Click += new System.EventHandler(this.Ckb_EditJK_Click);
            // 
            // Txt_LastCode
            // 
            this.Txt_LastCode.Location = new System.Drawing.Point(75, 4);
            this.Txt_LastCode.Name = "Txt_LastCode";
            this.Txt_LastCode.ReadOnly = true;
            this.Txt_LastCode.Size = new System.Drawing.Size(174, 27);
            this.Txt_LastCode.TabIndex = 159;
            // 
            // Lbl_LastCode
            // 
            this.Lbl_LastCode.AutoSize = true;
            this.Lbl_LastCode.Location = new System.Drawing.Point(1, 6);
            this.Lbl_LastCode.Name = "Lbl_LastCode";
            this.Lbl_LastCode.Size = new System.Drawing.Size(84, 20);
            this.Lbl_LastCode.TabIndex = 158;
            this.Lbl_LastCode.Text = "上期开奖：";
            // 
            // Ckb_Refresh
            // 
            this.Ckb_Refresh.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Refresh.AutoCheck = false;
            this.Ckb_Refresh.FlatAppearance.BorderSize = 0;
            this.Ckb_Refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Refresh.Image = global::IntelligentPlanning.Properties.Resources.Refresh;
            this.Ckb_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Refresh.Location = new System.Drawing.Point(255, 20);
            this.Ckb_Refresh.Name = "Ckb_Refresh";
            this.Ckb_Refresh.Size = new System.Drawing.Size(60, 25);
            this.Ckb_Refresh.TabIndex = 329;
            this.Ckb_Refresh.Text = "刷新";
            this.Ckb_Refresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Refresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_Refresh.UseVisualStyleBackColor = true;
            this.Ckb_Refresh.Click += new System.EventHandler(this.Ckb_Refresh_Click);
            // 
            // Pnl_MainInfo
            // 
            this.Pnl_MainInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_MainInfo.Controls.Add(this.Ckb_IsAntiSet);
            this.Pnl_MainInfo.Controls.Add(this.Ckb_RefreshBets);
            this.Pnl_MainInfo.Controls.Add(this.Txt_BetCode);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_NumberValue);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_BetCount);
            this.Pnl_MainInfo.Controls.Add(this.Cbb_BetType);
            this.Pnl_MainInfo.Controls.Add(this.Ckb_Refresh);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_NewCode);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_LastCode);
            this.Pnl_MainInfo.Controls.Add(this.Txt_NewCode);
            this.Pnl_MainInfo.Controls.Add(this.Txt_CodeNum);
            this.Pnl_MainInfo.Controls.Add(this.Txt_ZgNum);
            this.Pnl_MainInfo.Controls.Add(this.Txt_LastCode);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_CodeNum);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_ZgNum);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_BetType);
            this.Pnl_MainInfo.Location = new System.Drawing.Point(6, 30);
            this.Pnl_MainInfo.Name = "Pnl_MainInfo";
            this.Pnl_MainInfo.Size = new System.Drawing.Size(320, 258);
            this.Pnl_MainInfo.TabIndex = 315;
            // 
            // Ckb_IsAntiSet
            // 
            this.Ckb_IsAntiSet.AutoSize = true;
            this.Ckb_IsAntiSet.Location = new System.Drawing.Point(183, 144);
            this.Ckb_IsAntiSet.Name = "Ckb_IsAntiSet";
            this.Ckb_IsAntiSet.Size = new System.Drawing.Size(61, 24);
            this.Ckb_IsAntiSet.TabIndex = 335;
            this.Ckb_IsAntiSet.Text = "反集";
            this.Ckb_IsAntiSet.UseVisualStyleBackColor = true;
            // 
            // Ckb_RefreshBets
            // 
            this.Ckb_RefreshBets.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_RefreshBets.AutoCheck = false;
            this.Ckb_RefreshBets.FlatAppearance.BorderSize = 0;
            this.Ckb_RefreshBets.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_RefreshBets.Image = global::IntelligentPlanning.Properties.Resources.Refresh;
            this.Ckb_RefreshBets.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_RefreshBets.Location = new System.Drawing.Point(246, 140);
            this.Ckb_RefreshBets.Name = "Ckb_RefreshBets";
            this.Ckb_RefreshBets.Size = new System.Drawing.Size(60, 28);
            this.Ckb_RefreshBets.TabIndex = 334;
            this.Ckb_RefreshBets.Text = "刷新";
            this.Ckb_RefreshBets.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_RefreshBets.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_RefreshBets.UseVisualStyleBackColor = true;
            this.Ckb_RefreshBets.Click += new System.EventHandler(this.Ckb_RefreshBets_Click);
            // 
            // Txt_BetCode
            // 
            this.Txt_BetCode.Location = new System.Drawing.Point(12, 171);
            this.Txt_BetCode.Multiline = true;
            this.Txt_BetCode.Name = "Txt_BetCode";
            this.Txt_BetCode.ReadOnly = true;
            this.Txt_BetCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_BetCode.Size = new System.Drawing.Size(298, 82);
            this.Txt_BetCode.TabIndex = 331;
            // 
            // Lbl_NumberValue
            // 
            this.Lbl_NumberValue.AutoSize = true;
            this.Lbl_NumberValue.Location = new System.Drawing.Point(76, 144);
            this.Lbl_NumberValue.Name = "Lbl_NumberValue";
            this.Lbl_NumberValue.Size = new System.Drawing.Size(27, 20);
            this.Lbl_NumberValue.TabIndex = 333;
            this.Lbl_NumberValue.Text = "00";
            // 
            // Lbl_BetCount
            // 
            this.Lbl_BetCount.AutoSize = true;
            this.Lbl_BetCount.Location = new System.Drawing.Point(4, 144);
            this.Lbl_BetCount.Name = "Lbl_BetCount";
            this.Lbl_BetCount.Size = new System.Drawing.Size(84, 20);
            this.Lbl_BetCount.TabIndex = 332;
            this.Lbl_BetCount.Text = "投注号码：";
            // 
            // Cbb_BetType
            // 
            this.Cbb_BetType.FormattingEnabled = true;
            this.Cbb_BetType.Items.AddRange(new object[] {
            "最近开出",
            "固定号码"});
            this.Cbb_BetType.Location = new System.Drawing.Point(205, 72);
            this.Cbb_BetType.Name = "Cbb_BetType";
            this.Cbb_BetType.Size = new System.Drawing.Size(105, 28);
            this.Cbb_BetType.TabIndex = 330;
            this.Cbb_BetType.SelectedValueChanged += new System.EventHandler(this.Cbb_BetType_SelectedValueChanged);
            // 
            // Lbl_NewCode
            // 
            this.Lbl_NewCode.AutoSize = true;
            this.Lbl_NewCode.Location = new System.Drawing.Point(1, 38);
            this.Lbl_NewCode.Name = "Lbl_NewCode";
            this.Lbl_NewCode.Size = new System.Drawing.Size(84, 20);
            this.Lbl_NewCode.TabIndex = 158;
            this.Lbl_NewCode.Text = "最新开奖：";
            // 
            // Txt_NewCode
            // 
            this.Txt_NewCode.Location = new System.Drawing.Point(75, 39);
            this.Txt_NewCode.Name = "Txt_NewCode";
            this.Txt_NewCode.ReadOnly = true;
            this.Txt_NewCode.Size = new System.Drawing.Size(174, 27);
            this.Txt_NewCode.TabIndex = 159;
            // 
            // Txt_CodeNum
            // 
            this.Txt_CodeNum.Location = new System.Drawing.Point(76, 105);
            this.Txt_CodeNum.Name = "Txt_CodeNum";
            this.Txt_CodeNum.Size = new System.Drawing.Size(53, 27);
            this.Txt_CodeNum.TabIndex = 318;
            // 
            // Txt_ZgNum
            // 
            this.Txt_ZgNum.Location = new System.Drawing.Point(76, 72);
            this.Txt_ZgNum.Name = "Txt_ZgNum";
            this.Txt_ZgNum.Size = new System.Drawing.Size(53, 27);
            this.Txt_ZgNum.TabIndex = 318;
            // 
            // Lbl_CodeNum
            // 
            this.Lbl_CodeNum.AutoSize = true;
            this.Lbl_CodeNum.Location = new System.Drawing.Point(1, 108);
            this.Lbl_CodeNum.Name = "Lbl_CodeNum";
            this.Lbl_CodeNum.Size = new System.Drawing.Size(84, 20);
            this.Lbl_CodeNum.TabIndex = 158;
            this.Lbl_CodeNum.Text = "号码个数：";
            // 
            // Lbl_ZgNum
            // 
            this.Lbl_ZgNum.AutoSize = true;
            this.Lbl_ZgNum.Location = new System.Drawing.Point(1, 73);
            this.Lbl_ZgNum.Name = "Lbl_ZgNum";
            this.Lbl_ZgNum.Size = new System.Drawing.Size(84, 20);
            this.Lbl_ZgNum.TabIndex = 158;
            this.Lbl_ZgNum.Text = "重号个数：";
            // 
            // Lbl_BetType
            // 
            this.Lbl_BetType.AutoSize = true;
            this.Lbl_BetType.Location = new System.Drawing.Point(135, 76);
            this.Lbl_BetType.Name = "Lbl_BetType";
            this.Lbl_BetType.Size = new System.Drawing.Size(84, 20);
            this.Lbl_BetType.TabIndex = 158;
            this.Lbl_BetType.Text = "出号类型：";
            // 
            // FNZGCHLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.Ckb_EditJK);
            this.Controls.Add(this.Ckb_More);
            this.Controls.Add(this.Pnl_RX);
            this.Controls.Add(this.Cbb_BetsJKMode);
            this.Controls.Add(this.Ckb_BetsJKMode);
            this.Controls.Add(this.Txt_BetsJK);
            this.Controls.Add(this.Ckb_BetsJK);
            this.Controls.Add(this.Pnl_MainInfo);
            this.Controls.Add(this.Lbl_MoreHint);
            this.Controls.Add(this.Pnl_More);
            this.Controls.Add(this.Cbb_Unit);
            this.Controls.Add(this.Lbl_Unit);
            this.Controls.Add(this.Cbb_PlayName);
            this.Controls.Add(this.Cbb_PlayType);
            this.Controls.Add(this.Lbl_PlayType);
            this.Controls.Add(this.Lbl_PlayName);
            this.Controls.Add(this.Pnl_Times);
            this.Controls.Add(this.Lbl_Name);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FNZGCHLine";
            this.Size = new System.Drawing.Size(525, 685);
            this.Load += new System.EventHandler(this.FNZGCHLine_Load);
            this.Pnl_CodeType.ResumeLayout(false);
            this.Pnl_CodeType.PerformLayout();
            this.Pnl_Times.ResumeLayout(false);
            this.Pnl_Times.PerformLayout();
            this.Pnl_More.ResumeLayout(false);
            this.Pnl_More.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_KSHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_YLHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_ModeExpect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.Pnl_RX.ResumeLayout(false);
            this.Pnl_RX.PerformLayout();
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lbl_Name;
        private System.Windows.Forms.TextBox Txt_BTPlan;
        private System.Windows.Forms.Label Lbl_FBType;
        private System.Windows.Forms.Label Lbl_Mode;
        private System.Windows.Forms.ComboBox Cbb_Mode;
        private System.Windows.Forms.ComboBox Cbb_FBType;
        private System.Windows.Forms.Label Lbl_MNBets;
        private NumTextBox Txt_MN4;
        private System.Windows.Forms.CheckBox Ckb_MN4;
        private NumTextBox Txt_MN3;
        private System.Windows.Forms.CheckBox Ckb_MN3;
        private NumTextBox Txt_MN2;
        private System.Windows.Forms.CheckBox Ckb_MN2;
        private NumTextBox Txt_MN1;
        private System.Windows.Forms.CheckBox Ckb_MN1;
        private NumTextBox Txt_YLStopBets;
        private System.Windows.Forms.Label Lbl_StopBets;
        private System.Windows.Forms.CheckBox Ckb_YLStopBets;
        private System.Windows.Forms.CheckBox Ckb_KSStopBets;
        private NumTextBox Txt_KSStopBets;
        private System.Windows.Forms.RadioButton Rdb_CodeType2;
        private System.Windows.Forms.RadioButton Rdb_CodeType1;
        private System.Windows.Forms.Label Lbl_CodeType;
        private System.Windows.Forms.RadioButton Rdb_BTPlan;
        private System.Windows.Forms.Panel Pnl_CodeType;
        private System.Windows.Forms.Panel Pnl_Times;
        private System.Windows.Forms.RadioButton Rdb_BTFN;
        private System.Windows.Forms.ComboBox Cbb_BTFN;
        private System.Windows.Forms.ComboBox Cbb_PlayName;
        private System.Windows.Forms.ComboBox Cbb_PlayType;
        private System.Windows.Forms.Label Lbl_PlayType;
        private System.Windows.Forms.Label Lbl_PlayName;
        private System.Windows.Forms.ComboBox Cbb_Unit;
        private System.Windows.Forms.Label Lbl_Unit;
        private System.Windows.Forms.Panel Pnl_More;
        private System.Windows.Forms.Label Lbl_MoreHint;
        private System.Windows.Forms.Label Lbl_ModeExpect;
        private System.Windows.Forms.NumericUpDown Nm_ModeExpect;
        private System.Windows.Forms.TextBox Txt_BetsJK;
        private System.Windows.Forms.CheckBox Ckb_BetsJK;
        private System.Windows.Forms.ComboBox Cbb_BetsJKMode;
        private System.Windows.Forms.Label Ckb_BetsJKMode;
        private BetsTimeLine BT_Time;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.NumericUpDown Nm_KSHT;
        private System.Windows.Forms.Label Lbl_KSHT;
        private NumTextBox Txt_KSHT;
        private System.Windows.Forms.CheckBox Ckb_KSHT;
        private System.Windows.Forms.NumericUpDown Nm_YLHT;
        private System.Windows.Forms.Label Lbl_YLHT;
        private System.Windows.Forms.Label Lbl_YKHT;
        private NumTextBox Txt_YLHT;
        private System.Windows.Forms.CheckBox Ckb_YLHT;
        private System.Windows.Forms.Panel Pnl_RX;
        private System.Windows.Forms.CheckBox Ckb_WZ5;
        private System.Windows.Forms.CheckBox Ckb_WZ4;
        private System.Windows.Forms.CheckBox Ckb_WZ3;
        private System.Windows.Forms.CheckBox Ckb_WZ2;
        private System.Windows.Forms.Label Lbl_RXZJ;
        private NumTextBox Txt_RXZJ;
        private System.Windows.Forms.CheckBox Ckb_WZ1;
        private System.Windows.Forms.CheckBox Ckb_BTCount;
        private System.Windows.Forms.CheckBox Ckb_BTFN;
        private System.Windows.Forms.CheckBox Ckb_More;
        private System.Windows.Forms.CheckBox Ckb_EditJK;
        private System.Windows.Forms.Panel Pnl_MainInfo;
        private System.Windows.Forms.CheckBox Ckb_Refresh;
        private System.Windows.Forms.Label Lbl_LastCode;
        private System.Windows.Forms.TextBox Txt_LastCode;
        private System.Windows.Forms.Label Lbl_ZgNum;
        private System.Windows.Forms.Label Lbl_NewCode;
        private System.Windows.Forms.TextBox Txt_NewCode;
        private System.Windows.Forms.TextBox Txt_ZgNum;
        private System.Windows.Forms.ComboBox Cbb_BetType;
        private System.Windows.Forms.Label Lbl_BetType;
        private System.Windows.Forms.TextBox Txt_CodeNum;
        private System.Windows.Forms.Label Lbl_CodeNum;
        private System.Windows.Forms.CheckBox Ckb_IsAntiSet;
        private System.Windows.Forms.CheckBox Ckb_RefreshBets;
        private System.Windows.Forms.TextBox Txt_BetCode;
        private System.Windows.Forms.Label Lbl_NumberValue;
        private System.Windows.Forms.Label Lbl_BetCount;
    }
}
