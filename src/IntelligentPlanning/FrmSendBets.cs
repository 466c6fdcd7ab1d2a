/*
 * Dialog for the user's own sharing. It shows a share code encoded from
 * AppState.AccountData.SendUserID with a copy button, and edits a list of user IDs that is stored
 * as one comma-joined string. In CJEncrypt mode the list is read with GetCJEncrypt and saved with
 * UpdateCJEncrypt; otherwise GetCurrentFollowUser and UpdateFollowUser are used. betsMode only
 * affects the title and whether the JoinFNPH checkbox is shown. The list is loaded on Load and
 * edited in memory by Add and Delete. It is stored only on Save, and Close discards unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 共享管理：显示自己的共享码，管理允许跟单（或查看加密内容）的用户ID清单
    /// </summary>
    public class FrmSendBets : Form
    {
        private readonly bool betsMode;
        private readonly string configPath;
        private readonly ClientManageMode manageMode;
        private Label Lbl_ShareCode;
        private TextBox Txt_ShareCode;
        private Button Btn_Copy;
        private Label Lbl_UserList;
        private ListBox Lsb_UserList;
        private TextBox Txt_UserID;
        private Button Btn_Add;
        private Button Btn_Delete;
        private CheckBox Ckb_JoinFNPH;
        private Button Btn_Save;
        private Button Btn_Close;

        public FrmSendBets(bool pBetsMode, string pConfigPath, ClientManageMode pMode)
        {
            betsMode = pBetsMode;
            configPath = pConfigPath;
            manageMode = pMode;
            InitializeComponent();
            Text = manageMode == ClientManageMode.CJEncrypt ? "加密内容查看管理" : betsMode ? "共享投注管理" : "共享方案管理";
            Lbl_UserList.Text = manageMode == ClientManageMode.CJEncrypt ? "可查看加密内容的用户ID：" : "允许跟单的用户ID：";
            // The checkbox is shown only for bet sharing in Default mode when the account allows
            // joining the ranking. Its saved value is read even when it is hidden, but Save writes
            // it back only when it is visible.
            Ckb_JoinFNPH.Visible = betsMode && manageMode == ClientManageMode.Default && AppState.AccountData.Configuration.IsJoinFNPH;
            Ckb_JoinFNPH.Checked = HelperUtils.ReadRegBool(configPath, "JoinFNPH", "False");
            Txt_ShareCode.Text = ConfigurationStatus.ShareBets.GetEncodeShareCode(AppState.AccountData.SendUserID);
        }

        private void InitializeComponent()
        {
            Lbl_ShareCode = new Label();
            Txt_ShareCode = new TextBox();
            Btn_Copy = new Button();
            Lbl_UserList = new Label();
            Lsb_UserList = new ListBox();
            Txt_UserID = new TextBox();
            Btn_Add = new Button();
            Btn_Delete = new Button();
            Ckb_JoinFNPH = new CheckBox();
            Btn_Save = new Button();
            Btn_Close = new Button();
            SuspendLayout();
            Lbl_ShareCode.AutoSize = true;
            Lbl_ShareCode.Location = new Point(10, 16);
            Lbl_ShareCode.Name = "Lbl_ShareCode";
            Lbl_ShareCode.Text = "我的共享码：";
            Txt_ShareCode.BackColor = SystemColors.Window;
            Txt_ShareCode.Location = new Point(95, 12);
            Txt_ShareCode.Name = "Txt_ShareCode";
            Txt_ShareCode.ReadOnly = true;
            Txt_ShareCode.Size = new Size(200, 25);
            Btn_Copy.Location = new Point(305, 11);
            Btn_Copy.Name = "Btn_Copy";
            Btn_Copy.Size = new Size(75, 27);
            Btn_Copy.Text = "复制";
            Btn_Copy.Click += new EventHandler(Btn_Copy_Click);
            Lbl_UserList.AutoSize = true;
            Lbl_UserList.Location = new Point(10, 50);
            Lbl_UserList.Name = "Lbl_UserList";
            Lsb_UserList.IntegralHeight = false;
            Lsb_UserList.Location = new Point(12, 74);
            Lsb_UserList.Name = "Lsb_UserList";
            Lsb_UserList.Size = new Size(283, 170);
            Txt_UserID.Location = new Point(12, 252);
            Txt_UserID.Name = "Txt_UserID";
            Txt_UserID.Size = new Size(283, 25);
            Btn_Add.Location = new Point(305, 251);
            Btn_Add.Name = "Btn_Add";
            Btn_Add.Size = new Size(75, 27);
            Btn_Add.Text = "添加";
            Btn_Add.Click += new EventHandler(Btn_Add_Click);
            Btn_Delete.Location = new Point(305, 74);
            Btn_Delete.Name = "Btn_Delete";
            Btn_Delete.Size = new Size(75, 27);
            Btn_Delete.Text = "删除";
            Btn_Delete.Click += new EventHandler(Btn_Delete_Click);
            Ckb_JoinFNPH.AutoSize = true;
            Ckb_JoinFNPH.Location = new Point(12, 292);
            Ckb_JoinFNPH.Name = "Ckb_JoinFNPH";
            Ckb_JoinFNPH.Text = "参与方案排行";
            Btn_Save.Location = new Point(224, 290);
            Btn_Save.Name = "Btn_Save";
            Btn_Save.Size = new Size(75, 27);
            Btn_Save.Text = "保存";
            Btn_Save.Click += new EventHandler(Btn_Save_Click);
            Btn_Close.DialogResult = DialogResult.Cancel;
            Btn_Close.Location = new Point(305, 290);
            Btn_Close.Name = "Btn_Close";
            Btn_Close.Size = new Size(75, 27);
            Btn_Close.Text = "关闭";
            CancelButton = Btn_Close;
            ClientSize = new Size(392, 328);
            Controls.AddRange(new Control[] { Lbl_ShareCode, Txt_ShareCode, Btn_Copy, Lbl_UserList, Lsb_UserList, Txt_UserID, Btn_Add, Btn_Delete, Ckb_JoinFNPH, Btn_Save, Btn_Close });
            Font = new Font("微软雅黑", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSendBets";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(FrmSendBets_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private void FrmSendBets_Load(object sender, EventArgs e)
        {
            // Splitting drops empty pieces; entries are trimmed, and blanks and duplicates are
            // skipped. For example, "a, b,,a" gives the list a, b.
            string users = manageMode == ClientManageMode.CJEncrypt ? FollowPlanHelper.GetCJEncrypt("") : FollowPlanHelper.GetCurrentFollowUser();
            Lsb_UserList.Items.Clear();
            foreach (string item in users.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (item.Trim() != "" && !Lsb_UserList.Items.Contains(item.Trim()))
                    Lsb_UserList.Items.Add(item.Trim());
        }

        private void Btn_Copy_Click(object sender, EventArgs e)
        {
            if (Txt_ShareCode.Text != "")
                Clipboard.SetText(Txt_ShareCode.Text);
        }

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            string id = Txt_UserID.Text.Trim();
            // The list is saved comma-joined, so an ID containing a comma would reload as two IDs.
            // Such IDs are rejected.
            if (id == "" || id.Contains(","))
            {
                HelperUtils.ShowMessage("请输入正确的用户ID！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            // Adding an ID that is already listed does nothing, but the input box is still
            // cleared.
            if (!Lsb_UserList.Items.Contains(id))
                Lsb_UserList.Items.Add(id);
            Txt_UserID.Text = "";
        }

        private void Btn_Delete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so Delete then does nothing.
            if (Lsb_UserList.SelectedIndex != -1)
                Lsb_UserList.Items.RemoveAt(Lsb_UserList.SelectedIndex);
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            foreach (object item in Lsb_UserList.Items)
                list.Add(item.ToString());
            // An empty list is saved as an empty string.
            string users = string.Join(",", list);
            bool ok = manageMode == ClientManageMode.CJEncrypt ? FollowPlanHelper.UpdateCJEncrypt(users) : FollowPlanHelper.UpdateFollowUser(users);
            // The registry write does not depend on whether the list update succeeded. The message
            // reports only the list update.
            if (Ckb_JoinFNPH.Visible)
                HelperUtils.WriteRegValue(configPath, "JoinFNPH", Ckb_JoinFNPH.Checked.ToString());
            HelperUtils.ShowMessage(ok ? "保存成功！" : "保存失败，请重新保存！", true, MessageBoxIcon.Asterisk, "");
        }
    }
}
