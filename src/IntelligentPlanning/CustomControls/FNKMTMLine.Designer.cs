namespace IntelligentPlanning.CustomControls
{
    partial class FNKMTMLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_KMWZ = new System.Windows.Forms.Label();
            this.Cbb_KMWZ = new System.Windows.Forms.ComboBox();
            this.Lbl_KMTMList = new System.Windows.Forms.Label();
            this.Txt_KMTMList = new System.Windows.Forms.TextBox();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_KMWZ
            // 
            this.Lbl_KMWZ.Location = new System.Drawing.Point(3, 8);
            this.Lbl_KMWZ.Name = "Lbl_KMWZ";
            this.Lbl_KMWZ.AutoSize = true;
            this.Lbl_KMWZ.Text = "开某位置：";
            // 
            // Cbb_KMWZ
            // 
            this.Cbb_KMWZ.Location = new System.Drawing.Point(87, 5);
            this.Cbb_KMWZ.Name = "Cbb_KMWZ";
            this.Cbb_KMWZ.Size = new System.Drawing.Size(105, 28);
            this.Cbb_KMWZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_KMWZ.FormattingEnabled = true;
            // 
            // Lbl_KMTMList
            // 
            this.Lbl_KMTMList.Location = new System.Drawing.Point(3, 42);
            this.Lbl_KMTMList.Name = "Lbl_KMTMList";
            this.Lbl_KMTMList.AutoSize = true;
            this.Lbl_KMTMList.Text = "一行一条规则：开出的号码=投注的号码\r\n例如 1=2 3 4";
            // 
            // Txt_KMTMList
            // 
            this.Txt_KMTMList.Location = new System.Drawing.Point(6, 84);
            this.Txt_KMTMList.Name = "Txt_KMTMList";
            this.Txt_KMTMList.Size = new System.Drawing.Size(285, 166);
            this.Txt_KMTMList.Multiline = true;
            this.Txt_KMTMList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // FNKMTMLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_KMWZ);
            this.Pnl_MainInfo.Controls.Add(this.Cbb_KMWZ);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_KMTMList);
            this.Pnl_MainInfo.Controls.Add(this.Txt_KMTMList);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "开某投某";
            this.Name = "FNKMTMLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_KMWZ;
        private System.Windows.Forms.ComboBox Cbb_KMWZ;
        protected System.Windows.Forms.Label Lbl_KMTMList;
        private System.Windows.Forms.TextBox Txt_KMTMList;
    }
}
