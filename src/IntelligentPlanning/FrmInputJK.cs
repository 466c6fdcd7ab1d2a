/*
 * Dialog for entering a pattern of 0s and 1s. Input comes from the keyboard or from the 挂/中
 * buttons, with backspace and clear buttons. KeyPress blocks other printable characters, but text
 * can still arrive by other routes, so OK checks the text again. Only then does it copy the text
 * into the static OutValue and close with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 输入监控形态（0 表示挂，1 表示中），确定后结果在 OutValue
    /// </summary>
    public class FrmInputJK : Form
    {
        /// <summary>
        /// OutValue is static and shared by all instances. Cancel leaves the previous value in
        /// place, so callers should read it only after ShowDialog returns OK.
        /// </summary>
        public static string OutValue = "";
        private Label Lbl_Hint;
        private TextBox Txt_JK;
        private Button Btn_Gua;
        private Button Btn_Zhong;
        private Button Btn_Back;
        private Button Btn_Clear;
        private Button Btn_OK;
        private Button Btn_Cancel;

        public FrmInputJK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button adds itself to Controls here, so InitializeComponent does not add these
        /// buttons a second time.
        /// </summary>
        private Button NewButton(string pName, string pText, int pX, int pY, EventHandler pClick)
        {
            Button button = new Button();
            button.Location = new Point(pX, pY);
            button.Name = pName;
            button.Size = new Size(75, 27);
            button.Text = pText;
            button.Click += pClick;
            Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            Lbl_Hint = new Label();
            Txt_JK = new TextBox();
            SuspendLayout();
            Lbl_Hint.AutoSize = true;
            Lbl_Hint.Location = new Point(10, 12);
            Lbl_Hint.Name = "Lbl_Hint";
            Lbl_Hint.Text = "从前往后依次输入，0表示挂，1表示中：";
            Txt_JK.Location = new Point(10, 36);
            Txt_JK.Name = "Txt_JK";
            Txt_JK.Size = new Size(330, 25);
            Txt_JK.KeyPress += new KeyPressEventHandler(Txt_JK_KeyPress);
            Controls.Add(Lbl_Hint);
            Controls.Add(Txt_JK);
            Btn_Gua = NewButton("Btn_Gua", "挂(0)", 10, 70, delegate { AppendCode("0"); });
            Btn_Zhong = NewButton("Btn_Zhong", "中(1)", 95, 70, delegate { AppendCode("1"); });
            Btn_Back = NewButton("Btn_Back", "退格", 180, 70, new EventHandler(Btn_Back_Click));
            Btn_Clear = NewButton("Btn_Clear", "清空", 265, 70, delegate { Txt_JK.Text = ""; });
            Btn_OK = NewButton("Btn_OK", "确定", 180, 112, new EventHandler(Btn_OK_Click));
            Btn_Cancel = NewButton("Btn_Cancel", "取消", 265, 112, delegate { DialogResult = DialogResult.Cancel; });
            AcceptButton = Btn_OK;
            CancelButton = Btn_Cancel;
            ClientSize = new Size(350, 150);
            Font = new Font("微软雅黑", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmInputJK";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "编辑监控形态";
            ResumeLayout(false);
            PerformLayout();
        }

        private void AppendCode(string pCode)
        {
            Txt_JK.Text += pCode;
            // Moves the caret to the end so the next typed character follows the appended code.
            Txt_JK.SelectionStart = Txt_JK.Text.Length;
        }

        private void Txt_JK_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace still pass through.
            if (!char.IsControl(e.KeyChar) && e.KeyChar != '0' && e.KeyChar != '1')
                e.Handled = true;
        }

        private void Btn_Back_Click(object sender, EventArgs e)
        {
            if (Txt_JK.Text.Length > 0)
                Txt_JK.Text = Txt_JK.Text.Substring(0, Txt_JK.Text.Length - 1);
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Trimming 0 and 1 from both ends leaves any other character. For example, "0101"
            // becomes "" and passes, while "01a1" becomes "a" and fails. Empty text passes and
            // yields an empty OutValue.
            if (Txt_JK.Text.Trim('0', '1') != "")
            {
                HelperUtils.ShowMessage("监控形态只能输入0或1！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            OutValue = Txt_JK.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
