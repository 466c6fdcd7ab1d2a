/*
 * Small window with a marquee progress bar and a hint text. It has no control box and never closes
 * itself, so the owner must close it. Its 取消 button only raises ButtonClick, for the owner to
 * handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 加载中提示窗，点“取消”时发出 ButtonClick
    /// </summary>
    public class FrmRunProgress : Form
    {
        private Label Lbl_Hint;
        private ProgressBar Pgb_Main;
        private Button Btn_Cancel;

        public event EventHandler<EventArgs> ButtonClick;

        public FrmRunProgress(string pHint)
        {
            InitializeComponent();
            Lbl_Hint.Text = pHint;
        }

        private void InitializeComponent()
        {
            Lbl_Hint = new Label();
            Pgb_Main = new ProgressBar();
            Btn_Cancel = new Button();
            SuspendLayout();
            Lbl_Hint.Location = new Point(12, 12);
            Lbl_Hint.Name = "Lbl_Hint";
            Lbl_Hint.Size = new Size(276, 20);
            Lbl_Hint.TextAlign = ContentAlignment.MiddleCenter;
            Pgb_Main.Location = new Point(12, 38);
            Pgb_Main.MarqueeAnimationSpeed = 30;
            Pgb_Main.Name = "Pgb_Main";
            Pgb_Main.Size = new Size(276, 18);
            Pgb_Main.Style = ProgressBarStyle.Marquee;
            Btn_Cancel.Location = new Point(113, 64);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(75, 26);
            Btn_Cancel.Text = "取消";
            Btn_Cancel.Click += new EventHandler(Btn_Cancel_Click);
            Controls.Add(Lbl_Hint);
            Controls.Add(Pgb_Main);
            Controls.Add(Btn_Cancel);
            ControlBox = false;
            Font = new Font("微软雅黑", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FrmRunProgress";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "提示";
            ClientSize = new Size(300, 100);
            ResumeLayout(false);
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }
    }
}
