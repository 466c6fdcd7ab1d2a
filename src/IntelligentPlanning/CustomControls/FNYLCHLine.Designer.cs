namespace IntelligentPlanning.CustomControls
{
    partial class FNYLCHLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_YLType = new System.Windows.Forms.Label();
            this.Cbb_YLType = new System.Windows.Forms.ComboBox();
            this.Lbl_YLCount = new System.Windows.Forms.Label();
            this.Txt_YLCount = new NumTextBox();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_YLType
            // 
            this.Lbl_YLType.Location = new System.Drawing.Point(3, 8);
            this.Lbl_YLType.Name = "Lbl_YLType";
            this.Lbl_YLType.AutoSize = true;
            this.Lbl_YLType.Text = "出号类型：";
            // 
            // Cbb_YLType
            // 
            this.Cbb_YLType.Location = new System.Drawing.Point(87, 5);
            this.Cbb_YLType.Name = "Cbb_YLType";
            this.Cbb_YLType.Size = new System.Drawing.Size(105, 28);
            this.Cbb_YLType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_YLType.FormattingEnabled = true;
            this.Cbb_YLType.Items.AddRange(new object[] {
            "遗漏最大",
            "遗漏最小"});
            // 
            // Lbl_YLCount
            // 
            this.Lbl_YLCount.Location = new System.Drawing.Point(3, 43);
            this.Lbl_YLCount.Name = "Lbl_YLCount";
            this.Lbl_YLCount.AutoSize = true;
            this.Lbl_YLCount.Text = "号码个数：";
            // 
            // Txt_YLCount
            // 
            this.Txt_YLCount.Location = new System.Drawing.Point(87, 40);
            this.Txt_YLCount.Name = "Txt_YLCount";
            this.Txt_YLCount.Size = new System.Drawing.Size(80, 27);
            this.Txt_YLCount.IsIntNum = true;
            this.Txt_YLCount.AllowedChars = "";
            this.Txt_YLCount.Text = "5";
            // 
            // FNYLCHLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_YLType);
            this.Pnl_MainInfo.Controls.Add(this.Cbb_YLType);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_YLCount);
            this.Pnl_MainInfo.Controls.Add(this.Txt_YLCount);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "遗漏出号";
            this.Name = "FNYLCHLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_YLType;
        private System.Windows.Forms.ComboBox Cbb_YLType;
        private System.Windows.Forms.Label Lbl_YLCount;
        private NumTextBox Txt_YLCount;
    }
}
