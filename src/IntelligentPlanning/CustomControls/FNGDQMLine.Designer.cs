namespace IntelligentPlanning.CustomControls
{
    partial class FNGDQMLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_QMExpect = new System.Windows.Forms.Label();
            this.Txt_QMExpect = new NumTextBox();
            this.Lbl_QMExpect2 = new System.Windows.Forms.Label();
            this.Lbl_QMWZ = new System.Windows.Forms.Label();
            this.Clb_QMWZ = new System.Windows.Forms.CheckedListBox();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_QMExpect
            // 
            this.Lbl_QMExpect.Location = new System.Drawing.Point(3, 8);
            this.Lbl_QMExpect.Name = "Lbl_QMExpect";
            this.Lbl_QMExpect.AutoSize = true;
            this.Lbl_QMExpect.Text = "取码期数：前";
            // 
            // Txt_QMExpect
            // 
            this.Txt_QMExpect.Location = new System.Drawing.Point(100, 5);
            this.Txt_QMExpect.Name = "Txt_QMExpect";
            this.Txt_QMExpect.Size = new System.Drawing.Size(60, 27);
            this.Txt_QMExpect.IsIntNum = true;
            this.Txt_QMExpect.AllowedChars = "";
            this.Txt_QMExpect.Text = "1";
            // 
            // Lbl_QMExpect2
            // 
            this.Lbl_QMExpect2.Location = new System.Drawing.Point(165, 8);
            this.Lbl_QMExpect2.Name = "Lbl_QMExpect2";
            this.Lbl_QMExpect2.AutoSize = true;
            this.Lbl_QMExpect2.Text = "期";
            // 
            // Lbl_QMWZ
            // 
            this.Lbl_QMWZ.Location = new System.Drawing.Point(3, 43);
            this.Lbl_QMWZ.Name = "Lbl_QMWZ";
            this.Lbl_QMWZ.AutoSize = true;
            this.Lbl_QMWZ.Text = "取码位置：";
            // 
            // Clb_QMWZ
            // 
            this.Clb_QMWZ.Location = new System.Drawing.Point(87, 40);
            this.Clb_QMWZ.Name = "Clb_QMWZ";
            this.Clb_QMWZ.Size = new System.Drawing.Size(120, 120);
            this.Clb_QMWZ.CheckOnClick = true;
            this.Clb_QMWZ.FormattingEnabled = true;
            // 
            // FNGDQMLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_QMExpect);
            this.Pnl_MainInfo.Controls.Add(this.Txt_QMExpect);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_QMExpect2);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_QMWZ);
            this.Pnl_MainInfo.Controls.Add(this.Clb_QMWZ);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "固定取码";
            this.Name = "FNGDQMLine";
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_QMExpect;
        private NumTextBox Txt_QMExpect;
        private System.Windows.Forms.Label Lbl_QMExpect2;
        private System.Windows.Forms.Label Lbl_QMWZ;
        private System.Windows.Forms.CheckedListBox Clb_QMWZ;
    }
}
