/*
 * Loads the saved ShareCode value under configPath into the text box. On OK it trims the code and
 * rejects it if it is empty or if GetDecodeShareCode returns an empty string for it. Otherwise it
 * writes the code back and closes with OK; Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 设置下载方案用的上级共享码，保存在注册表 ShareCode
    /// </summary>
    public class FrmFollowFN : Form
    {
        private readonly string configPath;
        private Label Lbl_ShareCode;
        private TextBox Txt_ShareCode;
        private Button Btn_OK;
        private Button Btn_Cancel;

        public FrmFollowFN(string pConfigPath)
        {
            configPath = pConfigPath;
            InitializeComponent();
            Txt_ShareCode.Text = HelperUtils.ReadRegValue(configPath, "ShareCode", "");
        }

        private void InitializeComponent()
        {
            Lbl_ShareCode = new Label();
            Txt_ShareCode = new TextBox();
            Btn_OK = new Button();
            Btn_Cancel = new Button();
            SuspendLayout();
            Lbl_ShareCode.AutoSize = true;
            Lbl_ShareCode.Location = new Point(10, 16);
            Lbl_ShareCode.Name = "Lbl_ShareCode";
            Lbl_ShareCode.Text = "上级共享码：";
            Txt_ShareCode.Location = new Point(95, 12);
            Txt_ShareCode.Name = "Txt_ShareCode";
            Txt_ShareCode.Size = new Size(245, 25);
            Btn_OK.Location = new Point(184, 52);
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new Size(75, 27);
            Btn_OK.Text = "确定";
            Btn_OK.Click += new EventHandler(Btn_OK_Click);
            Btn_Cancel.DialogResult = DialogResult.Cancel;
            Btn_Cancel.Location = new Point(265, 52);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(75, 27);
            Btn_Cancel.Text = "取消";
            AcceptButton = Btn_OK;
            CancelButton = Btn_Cancel;
            ClientSize = new Size(352, 90);
            Controls.Add(Lbl_ShareCode);
            Controls.Add(Txt_ShareCode);
            Controls.Add(Btn_OK);
            Controls.Add(Btn_Cancel);
            Font = new Font("微软雅黑", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmFollowFN";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "下载共享方案";
            ResumeLayout(false);
            PerformLayout();
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            string code = Txt_ShareCode.Text.Trim();
            if (code == "")
            {
                HelperUtils.ShowMessage("请输入上级发给你的共享码！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            if (ConfigurationStatus.ShareBets.GetDecodeShareCode(code) == "")
            {
                HelperUtils.ShowMessage("您输入的共享码错误，请重新输入！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            // FrmFollowBets reads and writes the same ShareCode key, so with the same configPath a
            // code saved here also appears there.
            HelperUtils.WriteRegValue(configPath, "ShareCode", code);
            DialogResult = DialogResult.OK;
        }
    }
}
