/*
 * Read-only viewer for a bet content string. It shows the play name from pPlayInfo, or a blank
 * when that is null. The text box is anchored to grow with the window, and Select(0, 0) puts the
 * caret at the start with nothing selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 查看投注内容
    /// </summary>
    public class FrmViewValue : Form
    {
        private Label Lbl_PlayKey;
        private Label Lbl_PlayValue;
        private TextBox Txt_Value;
        private Button Btn_Close;

        public FrmViewValue(string pValue, ConfigurationStatus.PlayBase pPlayInfo)
        {
            InitializeComponent();
            Lbl_PlayValue.Text = pPlayInfo == null ? "" : pPlayInfo.Play;
            Txt_Value.Text = pValue;
            Txt_Value.Select(0, 0);
        }

        private void InitializeComponent()
        {
            Lbl_PlayKey = new Label();
            Lbl_PlayValue = new Label();
            Txt_Value = new TextBox();
            Btn_Close = new Button();
            SuspendLayout();
            Lbl_PlayKey.AutoSize = true;
            Lbl_PlayKey.Location = new Point(10, 12);
            Lbl_PlayKey.Name = "Lbl_PlayKey";
            Lbl_PlayKey.Text = "玩法：";
            Lbl_PlayValue.AutoSize = true;
            Lbl_PlayValue.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            Lbl_PlayValue.Location = new Point(60, 12);
            Lbl_PlayValue.Name = "Lbl_PlayValue";
            Txt_Value.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Txt_Value.BackColor = SystemColors.Window;
            Txt_Value.Location = new Point(10, 38);
            Txt_Value.Multiline = true;
            Txt_Value.Name = "Txt_Value";
            Txt_Value.ReadOnly = true;
            Txt_Value.ScrollBars = ScrollBars.Vertical;
            Txt_Value.Size = new Size(420, 200);
            Btn_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Btn_Close.DialogResult = DialogResult.Cancel;
            Btn_Close.Location = new Point(355, 246);
            Btn_Close.Name = "Btn_Close";
            Btn_Close.Size = new Size(75, 27);
            Btn_Close.Text = "关闭";
            AcceptButton = Btn_Close;
            CancelButton = Btn_Close;
            ClientSize = new Size(440, 282);
            Controls.Add(Lbl_PlayKey);
            Controls.Add(Lbl_PlayValue);
            Controls.Add(Txt_Value);
            Controls.Add(Btn_Close);
            Font = new Font("微软雅黑", 9f);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmViewValue";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "投注内容";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
