namespace IntelligentPlanning.CustomControls
{
    partial class FNSJCHLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_SJCount = new System.Windows.Forms.Label();
            this.Txt_SJCount = new NumTextBox();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_SJCount
            // 
            this.Lbl_SJCount.Location = new System.Drawing.Point(3, 8);
            this.Lbl_SJCount.Name = "Lbl_SJCount";
            this.Lbl_SJCount.AutoSize = true;
            this.Lbl_SJCount.Text = "号码个数：";
            // 
            // Txt_SJCount
            // 
            this.Txt_SJCount.Location = new System.Drawing.Point(87, 5);
            this.Txt_SJCount.Name = "Txt_SJCount";
            this.Txt_SJCount.Size = new System.Drawing.Size(80, 27);
            this.Txt_SJCount.IsIntNum = true;
            this.Txt_SJCount.AllowedChars = "";
            this.Txt_SJCount.Text = "5";
            // 
            // FNSJCHLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_SJCount);
            this.Pnl_MainInfo.Controls.Add(this.Txt_SJCount);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "随机出号";
            this.Name = "FNSJCHLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_SJCount;
        private NumTextBox Txt_SJCount;
    }
}
