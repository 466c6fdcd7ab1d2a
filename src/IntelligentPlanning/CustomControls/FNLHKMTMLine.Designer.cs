namespace IntelligentPlanning.CustomControls
{
    partial class FNLHKMTMLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_LHWZ = new System.Windows.Forms.Label();
            this.Cbb_LHWZ1 = new System.Windows.Forms.ComboBox();
            this.Lbl_LHTo = new System.Windows.Forms.Label();
            this.Cbb_LHWZ2 = new System.Windows.Forms.ComboBox();
            this.Lbl_KMTMList = new System.Windows.Forms.Label();
            this.Txt_KMTMList = new System.Windows.Forms.TextBox();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_LHWZ
            // 
            this.Lbl_LHWZ.Location = new System.Drawing.Point(3, 8);
            this.Lbl_LHWZ.Name = "Lbl_LHWZ";
            this.Lbl_LHWZ.AutoSize = true;
            this.Lbl_LHWZ.Text = "龙虎位置：";
            // 
            // Cbb_LHWZ1
            // 
            this.Cbb_LHWZ1.Location = new System.Drawing.Point(87, 5);
            this.Cbb_LHWZ1.Name = "Cbb_LHWZ1";
            this.Cbb_LHWZ1.Size = new System.Drawing.Size(90, 28);
            this.Cbb_LHWZ1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_LHWZ1.FormattingEnabled = true;
            // 
            // Lbl_LHTo
            // 
            this.Lbl_LHTo.Location = new System.Drawing.Point(181, 8);
            this.Lbl_LHTo.Name = "Lbl_LHTo";
            this.Lbl_LHTo.AutoSize = true;
            this.Lbl_LHTo.Text = "对";
            // 
            // Cbb_LHWZ2
            // 
            this.Cbb_LHWZ2.Location = new System.Drawing.Point(205, 5);
            this.Cbb_LHWZ2.Name = "Cbb_LHWZ2";
            this.Cbb_LHWZ2.Size = new System.Drawing.Size(90, 28);
            this.Cbb_LHWZ2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_LHWZ2.FormattingEnabled = true;
            // 
            // Lbl_KMTMList
            // 
            this.Lbl_KMTMList.Location = new System.Drawing.Point(3, 42);
            this.Lbl_KMTMList.Name = "Lbl_KMTMList";
            this.Lbl_KMTMList.AutoSize = true;
            this.Lbl_KMTMList.Text = "一行一条规则：开龙、虎或和=投注的号码\r\n例如 龙=1 2";
            // 
            // Txt_KMTMList
            // 
            this.Txt_KMTMList.Location = new System.Drawing.Point(6, 84);
            this.Txt_KMTMList.Name = "Txt_KMTMList";
            this.Txt_KMTMList.Size = new System.Drawing.Size(285, 166);
            this.Txt_KMTMList.Multiline = true;
            this.Txt_KMTMList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // FNLHKMTMLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_LHWZ);
            this.Pnl_MainInfo.Controls.Add(this.Cbb_LHWZ1);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_LHTo);
            this.Pnl_MainInfo.Controls.Add(this.Cbb_LHWZ2);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_KMTMList);
            this.Pnl_MainInfo.Controls.Add(this.Txt_KMTMList);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "龙虎开某投某";
            this.Name = "FNLHKMTMLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_LHWZ;
        private System.Windows.Forms.ComboBox Cbb_LHWZ1;
        private System.Windows.Forms.Label Lbl_LHTo;
        private System.Windows.Forms.ComboBox Cbb_LHWZ2;
        private System.Windows.Forms.Label Lbl_KMTMList;
        private System.Windows.Forms.TextBox Txt_KMTMList;
    }
}
