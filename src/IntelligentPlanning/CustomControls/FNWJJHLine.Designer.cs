namespace IntelligentPlanning.CustomControls
{
    partial class FNWJJHLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_FilePath = new System.Windows.Forms.Label();
            this.Txt_FilePath = new System.Windows.Forms.TextBox();
            this.Btn_FilePath = new System.Windows.Forms.Button();
            this.Lbl_FileHint = new System.Windows.Forms.Label();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_FilePath
            // 
            this.Lbl_FilePath.Location = new System.Drawing.Point(3, 8);
            this.Lbl_FilePath.Name = "Lbl_FilePath";
            this.Lbl_FilePath.AutoSize = true;
            this.Lbl_FilePath.Text = "计划文件：";
            // 
            // Txt_FilePath
            // 
            this.Txt_FilePath.Location = new System.Drawing.Point(6, 34);
            this.Txt_FilePath.Name = "Txt_FilePath";
            this.Txt_FilePath.Size = new System.Drawing.Size(285, 27);
            // 
            // Btn_FilePath
            // 
            this.Btn_FilePath.Location = new System.Drawing.Point(6, 68);
            this.Btn_FilePath.Name = "Btn_FilePath";
            this.Btn_FilePath.Size = new System.Drawing.Size(100, 36);
            this.Btn_FilePath.Text = "选择文件";
            this.Btn_FilePath.UseVisualStyleBackColor = true;
            this.Btn_FilePath.Click += new System.EventHandler(this.Btn_FilePath_Click);
            // 
            // Lbl_FileHint
            // 
            this.Lbl_FileHint.Location = new System.Drawing.Point(3, 108);
            this.Lbl_FileHint.Name = "Lbl_FileHint";
            this.Lbl_FileHint.AutoSize = true;
            this.Lbl_FileHint.Text = "外部程序把要投注的号码写在这个文件中，\r\n每期投注时读取。";
            // 
            // FNWJJHLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_FilePath);
            this.Pnl_MainInfo.Controls.Add(this.Txt_FilePath);
            this.Pnl_MainInfo.Controls.Add(this.Btn_FilePath);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_FileHint);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "外接计划";
            this.Name = "FNWJJHLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_FilePath;
        private System.Windows.Forms.TextBox Txt_FilePath;
        private System.Windows.Forms.Button Btn_FilePath;
        private System.Windows.Forms.Label Lbl_FileHint;
    }
}
