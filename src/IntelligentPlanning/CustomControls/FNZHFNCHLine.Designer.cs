namespace IntelligentPlanning.CustomControls
{
    partial class FNZHFNCHLine
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.Lbl_FNList = new System.Windows.Forms.Label();
            this.Cbb_FNList = new System.Windows.Forms.ComboBox();
            this.Btn_AddFN = new System.Windows.Forms.Button();
            this.Lbl_ZHFNList = new System.Windows.Forms.Label();
            this.Lsb_ZHFNList = new System.Windows.Forms.ListBox();
            this.Btn_DeleteFN = new System.Windows.Forms.Button();
            this.Lbl_ZHFNZJ = new System.Windows.Forms.Label();
            this.Txt_ZHFNZJ = new NumTextBox();
            this.Lbl_ZHFNZJHint = new System.Windows.Forms.Label();
            this.Pnl_MainInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_FNList
            // 
            this.Lbl_FNList.Location = new System.Drawing.Point(3, 8);
            this.Lbl_FNList.Name = "Lbl_FNList";
            this.Lbl_FNList.AutoSize = true;
            this.Lbl_FNList.Text = "方案：";
            // 
            // Cbb_FNList
            // 
            this.Cbb_FNList.Location = new System.Drawing.Point(60, 5);
            this.Cbb_FNList.Name = "Cbb_FNList";
            this.Cbb_FNList.Size = new System.Drawing.Size(200, 28);
            this.Cbb_FNList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_FNList.FormattingEnabled = true;
            // 
            // Btn_AddFN
            // 
            this.Btn_AddFN.Location = new System.Drawing.Point(270, 0);
            this.Btn_AddFN.Name = "Btn_AddFN";
            this.Btn_AddFN.Size = new System.Drawing.Size(75, 36);
            this.Btn_AddFN.Text = "添加";
            this.Btn_AddFN.UseVisualStyleBackColor = true;
            this.Btn_AddFN.Click += new System.EventHandler(this.Btn_AddFN_Click);
            // 
            // Lbl_ZHFNList
            // 
            this.Lbl_ZHFNList.Location = new System.Drawing.Point(3, 45);
            this.Lbl_ZHFNList.Name = "Lbl_ZHFNList";
            this.Lbl_ZHFNList.AutoSize = true;
            this.Lbl_ZHFNList.Text = "子方案：";
            // 
            // Lsb_ZHFNList
            // 
            this.Lsb_ZHFNList.Location = new System.Drawing.Point(6, 68);
            this.Lsb_ZHFNList.Name = "Lsb_ZHFNList";
            this.Lsb_ZHFNList.Size = new System.Drawing.Size(339, 140);
            this.Lsb_ZHFNList.FormattingEnabled = true;
            // 
            // Btn_DeleteFN
            // 
            this.Btn_DeleteFN.Location = new System.Drawing.Point(355, 68);
            this.Btn_DeleteFN.Name = "Btn_DeleteFN";
            this.Btn_DeleteFN.Size = new System.Drawing.Size(75, 36);
            this.Btn_DeleteFN.Text = "删除";
            this.Btn_DeleteFN.UseVisualStyleBackColor = true;
            this.Btn_DeleteFN.Click += new System.EventHandler(this.Btn_DeleteFN_Click);
            // 
            // Lbl_ZHFNZJ
            // 
            this.Lbl_ZHFNZJ.Location = new System.Drawing.Point(3, 220);
            this.Lbl_ZHFNZJ.Name = "Lbl_ZHFNZJ";
            this.Lbl_ZHFNZJ.AutoSize = true;
            this.Lbl_ZHFNZJ.Text = "中奖个数：";
            // 
            // Txt_ZHFNZJ
            // 
            this.Txt_ZHFNZJ.Location = new System.Drawing.Point(87, 217);
            this.Txt_ZHFNZJ.Name = "Txt_ZHFNZJ";
            this.Txt_ZHFNZJ.Size = new System.Drawing.Size(100, 27);
            this.Txt_ZHFNZJ.IsIntNum = true;
            this.Txt_ZHFNZJ.AllowedChars = ",-， ";
            this.Txt_ZHFNZJ.Text = "";
            // 
            // Lbl_ZHFNZJHint
            // 
            this.Lbl_ZHFNZJHint.Location = new System.Drawing.Point(195, 220);
            this.Lbl_ZHFNZJHint.Name = "Lbl_ZHFNZJHint";
            this.Lbl_ZHFNZJHint.AutoSize = true;
            this.Lbl_ZHFNZJHint.Text = "几个子方案中奖算中，如 1-2，空为任一个";
            // 
            // FNZHFNCHLine
            // 
            this.Pnl_MainInfo.Controls.Add(this.Lbl_FNList);
            this.Pnl_MainInfo.Controls.Add(this.Cbb_FNList);
            this.Pnl_MainInfo.Controls.Add(this.Btn_AddFN);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_ZHFNList);
            this.Pnl_MainInfo.Controls.Add(this.Lsb_ZHFNList);
            this.Pnl_MainInfo.Controls.Add(this.Btn_DeleteFN);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_ZHFNZJ);
            this.Pnl_MainInfo.Controls.Add(this.Txt_ZHFNZJ);
            this.Pnl_MainInfo.Controls.Add(this.Lbl_ZHFNZJHint);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Hint = "组合方案出号";
            this.Name = "FNZHFNCHLine";
            this.Pnl_MainInfo.Size = new System.Drawing.Size(512, 258);
            this.Pnl_MainInfo.ResumeLayout(false);
            this.Pnl_MainInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lbl_FNList;
        private System.Windows.Forms.ComboBox Cbb_FNList;
        private System.Windows.Forms.Button Btn_AddFN;
        private System.Windows.Forms.Label Lbl_ZHFNList;
        private System.Windows.Forms.ListBox Lsb_ZHFNList;
        private System.Windows.Forms.Button Btn_DeleteFN;
        private System.Windows.Forms.Label Lbl_ZHFNZJ;
        private NumTextBox Txt_ZHFNZJ;
        private System.Windows.Forms.Label Lbl_ZHFNZJHint;
    }
}
