namespace IntelligentPlanning.CustomControls
{
    partial class FNDMLHLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_DMList = new System.Windows.Forms.Label();
            this.Txt_DMList = new System.Windows.Forms.TextBox();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_DMList
            // 
            this.Lbl_DMList.Location = new System.Drawing.Point(3, 6);
            this.Lbl_DMList.Name = "Lbl_DMList";
            this.Lbl_DMList.AutoSize = true;
            this.Lbl_DMList.Text = "号码组，一行一组，换号时轮到下一组：";
            // 
            // Txt_DMList
            // 
            this.Txt_DMList.Location = new System.Drawing.Point(6, 32);
            this.Txt_DMList.Name = "Txt_DMList";
            this.Txt_DMList.Size = new System.Drawing.Size(285, 218);
            this.Txt_DMList.Multiline = true;
            this.Txt_DMList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // FNDMLHLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_DMList);
            this.Pnl_MainInfo.Controls.Add(this.Txt_DMList);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "定码轮换";
            this.Name = "FNDMLHLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_DMList;
        private System.Windows.Forms.TextBox Txt_DMList;
    }
}
