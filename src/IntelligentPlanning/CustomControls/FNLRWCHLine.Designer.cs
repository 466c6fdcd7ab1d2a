namespace IntelligentPlanning.CustomControls
{
    partial class FNLRWCHLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_LRWExpect = new System.Windows.Forms.Label();
            this.Txt_LRWExpect = new NumTextBox();
            this.Lbl_LRWType = new System.Windows.Forms.Label();
            this.Cbb_LRWType = new System.Windows.Forms.ComboBox();
            this.Lbl_LRWCount = new System.Windows.Forms.Label();
            this.Txt_LRWCount = new NumTextBox();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_LRWExpect
            // 
            this.Lbl_LRWExpect.Location = new System.Drawing.Point(3, 8);
            this.Lbl_LRWExpect.Name = "Lbl_LRWExpect";
            this.Lbl_LRWExpect.AutoSize = true;
            this.Lbl_LRWExpect.Text = "统计期数：";
            // 
            // Txt_LRWExpect
            // 
            this.Txt_LRWExpect.Location = new System.Drawing.Point(87, 5);
            this.Txt_LRWExpect.Name = "Txt_LRWExpect";
            this.Txt_LRWExpect.Size = new System.Drawing.Size(80, 27);
            this.Txt_LRWExpect.IsIntNum = true;
            this.Txt_LRWExpect.AllowedChars = "";
            this.Txt_LRWExpect.Text = "30";
            // 
            // Lbl_LRWType
            // 
            this.Lbl_LRWType.Location = new System.Drawing.Point(3, 43);
            this.Lbl_LRWType.Name = "Lbl_LRWType";
            this.Lbl_LRWType.AutoSize = true;
            this.Lbl_LRWType.Text = "出号类型：";
            // 
            // Cbb_LRWType
            // 
            this.Cbb_LRWType.Location = new System.Drawing.Point(87, 40);
            this.Cbb_LRWType.Name = "Cbb_LRWType";
            this.Cbb_LRWType.Size = new System.Drawing.Size(80, 28);
            this.Cbb_LRWType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_LRWType.FormattingEnabled = true;
            this.Cbb_LRWType.Items.AddRange(new object[] {
            "热号",
            "温号",
            "冷号"});
            // 
            // Lbl_LRWCount
            // 
            this.Lbl_LRWCount.Location = new System.Drawing.Point(3, 78);
            this.Lbl_LRWCount.Name = "Lbl_LRWCount";
            this.Lbl_LRWCount.AutoSize = true;
            this.Lbl_LRWCount.Text = "号码个数：";
            // 
            // Txt_LRWCount
            // 
            this.Txt_LRWCount.Location = new System.Drawing.Point(87, 75);
            this.Txt_LRWCount.Name = "Txt_LRWCount";
            this.Txt_LRWCount.Size = new System.Drawing.Size(80, 27);
            this.Txt_LRWCount.IsIntNum = true;
            this.Txt_LRWCount.AllowedChars = "";
            this.Txt_LRWCount.Text = "5";
            // 
            // FNLRWCHLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_LRWExpect);
            this.Pnl_MainInfo.Controls.Add(this.Txt_LRWExpect);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_LRWType);
            this.Pnl_MainInfo.Controls.Add(this.Cbb_LRWType);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_LRWCount);
            this.Pnl_MainInfo.Controls.Add(this.Txt_LRWCount);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "冷热温出号";
            this.Name = "FNLRWCHLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_LRWExpect;
        private NumTextBox Txt_LRWExpect;
        private System.Windows.Forms.Label Lbl_LRWType;
        private System.Windows.Forms.ComboBox Cbb_LRWType;
        private System.Windows.Forms.Label Lbl_LRWCount;
        private NumTextBox Txt_LRWCount;
    }
}
