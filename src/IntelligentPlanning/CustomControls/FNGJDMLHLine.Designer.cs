namespace IntelligentPlanning.CustomControls
{
    partial class FNGJDMLHLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_GJDMList = new System.Windows.Forms.Label();
            this.Txt_GJDMList = new System.Windows.Forms.TextBox();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_GJDMList
            // 
            this.Lbl_GJDMList.Location = new System.Drawing.Point(3, 6);
            this.Lbl_GJDMList.Name = "Lbl_GJDMList";
            this.Lbl_GJDMList.AutoSize = true;
            this.Lbl_GJDMList.Text = "一行一组：号码|中后第几组|挂后第几组\r\n没有填第几组时到下一组";
            // 
            // Txt_GJDMList
            // 
            this.Txt_GJDMList.Location = new System.Drawing.Point(6, 50);
            this.Txt_GJDMList.Name = "Txt_GJDMList";
            this.Txt_GJDMList.Size = new System.Drawing.Size(285, 200);
            this.Txt_GJDMList.Multiline = true;
            this.Txt_GJDMList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // FNGJDMLHLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_GJDMList);
            this.Pnl_MainInfo.Controls.Add(this.Txt_GJDMList);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "高级定码轮换";
            this.Name = "FNGJDMLHLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_GJDMList;
        private System.Windows.Forms.TextBox Txt_GJDMList;
    }
}
