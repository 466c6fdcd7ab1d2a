namespace IntelligentPlanning.CustomControls
{
    partial class FNZJCHLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_ZJExpect = new System.Windows.Forms.Label();
            this.Txt_ZJExpect = new NumTextBox();
            this.Lbl_ZJExpect2 = new System.Windows.Forms.Label();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_ZJExpect
            // 
            this.Lbl_ZJExpect.Location = new System.Drawing.Point(3, 8);
            this.Lbl_ZJExpect.Name = "Lbl_ZJExpect";
            this.Lbl_ZJExpect.AutoSize = true;
            this.Lbl_ZJExpect.Text = "投注最近";
            // 
            // Txt_ZJExpect
            // 
            this.Txt_ZJExpect.Location = new System.Drawing.Point(75, 5);
            this.Txt_ZJExpect.Name = "Txt_ZJExpect";
            this.Txt_ZJExpect.Size = new System.Drawing.Size(60, 27);
            this.Txt_ZJExpect.IsIntNum = true;
            this.Txt_ZJExpect.AllowedChars = "";
            this.Txt_ZJExpect.Text = "1";
            // 
            // Lbl_ZJExpect2
            // 
            this.Lbl_ZJExpect2.Location = new System.Drawing.Point(140, 8);
            this.Lbl_ZJExpect2.Name = "Lbl_ZJExpect2";
            this.Lbl_ZJExpect2.AutoSize = true;
            this.Lbl_ZJExpect2.Text = "期开出的号码";
            // 
            // FNZJCHLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_ZJExpect);
            this.Pnl_MainInfo.Controls.Add(this.Txt_ZJExpect);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_ZJExpect2);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "中奖出号";
            this.Name = "FNZJCHLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_ZJExpect;
        private NumTextBox Txt_ZJExpect;
        private System.Windows.Forms.Label Lbl_ZJExpect2;
    }
}
