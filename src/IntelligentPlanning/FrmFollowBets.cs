/*
 * Dialog that chooses how bets are followed: by a share code, by the ranking key (FNPH), or by the
 * custom follow key (FNDS). The last two each have an optional cap on the bet amount. The
 * constructor fills every control from registry values under configPath and selects one option. A
 * passed user ID then overrides that choice, and a final check falls back to share-code follow
 * when the chosen option is disabled. Btn_OK_Click validates only the selected option's inputs,
 * then writes all nine values back and closes with OK. Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 跟单设置：按共享码跟单、按方案排行跟单或定制跟单，设置保存在注册表，开始投注时读取
    /// </summary>
    public class FrmFollowBets : Form
    {
        /// <summary>
        /// Registry location used both to load the values in the constructor and to save them in
        /// Btn_OK_Click.
        /// </summary>
        private readonly string configPath;
        private RadioButton Rdb_Follow;
        private TextBox Txt_ShareCode;
        private RadioButton Rdb_FNPH;
        private TextBox Txt_FNPHKey;
        private CheckBox Ckb_MaxBetsMoney;
        private TextBox Txt_MaxBetsMoney;
        private RadioButton Rdb_FNDS;
        private TextBox Txt_FNDSKey;
        private CheckBox Ckb_FNDSMaxBetsMoney;
        private TextBox Txt_FNDSMaxBetsMoney;
        private Button Btn_OK;
        private Button Btn_Cancel;

        public FrmFollowBets(string pConfigPath, string pUserID)
        {
            configPath = pConfigPath;
            InitializeComponent();
            // Availability of the ranking and custom options comes from the account configuration.
            // A disabled option can still become checked below; the check at the end of the
            // constructor undoes that.
            Rdb_FNPH.Enabled = AppState.AccountData.Configuration.IsFNPH;
            Rdb_FNDS.Enabled = AppState.AccountData.Configuration.IsFNDS;
            // Missing keys give empty text boxes and unchecked cap boxes, because the defaults are
            // "" and "False".
            Txt_ShareCode.Text = HelperUtils.ReadRegValue(configPath, "ShareCode", "");
            Txt_FNPHKey.Text = HelperUtils.ReadRegValue(configPath, "FollowFNPHKey", "");
            Ckb_MaxBetsMoney.Checked = HelperUtils.ReadRegBool(configPath, "MaxBetsMoneySelect", "False");
            Txt_MaxBetsMoney.Text = HelperUtils.ReadRegValue(configPath, "MaxBetsMoneyValue", "");
            Txt_FNDSKey.Text = HelperUtils.ReadRegValue(configPath, "FollowFNDSKey", "");
            Ckb_FNDSMaxBetsMoney.Checked = HelperUtils.ReadRegBool(configPath, "FNDSMaxBetsMoneySelect", "False");
            Txt_FNDSMaxBetsMoney.Text = HelperUtils.ReadRegValue(configPath, "FNDSMaxBetsMoneyValue", "");
            // Same order as the bet settings read them: share code first, then the ranking, else custom follow.
            if (HelperUtils.ReadRegBool(configPath, "FollowSelect", "True"))
                Rdb_Follow.Checked = true;
            else if (HelperUtils.ReadRegBool(configPath, "FNPHSelect", "False"))
                Rdb_FNPH.Checked = true;
            else
                Rdb_FNDS.Checked = true;
            // A user chosen in the ranking list is followed through the ranking.
            if (!string.IsNullOrEmpty(pUserID))
            {
                // The passed user ID replaces the saved ranking key only in the text box. It
                // reaches the registry only if the user presses OK.
                Txt_FNPHKey.Text = pUserID;
                Rdb_FNPH.Checked = true;
            }
            // A saved or passed choice may point to an option this account cannot use. For
            // example, FNPHSelect is saved as True while IsFNPH is now false. Such a choice falls
            // back to share-code follow, so a disabled option is never left selected.
            if ((Rdb_FNPH.Checked && !Rdb_FNPH.Enabled) || (Rdb_FNDS.Checked && !Rdb_FNDS.Enabled))
                Rdb_Follow.Checked = true;
        }

        private void InitializeComponent()
        {
            Rdb_Follow = new RadioButton();
            Txt_ShareCode = new TextBox();
            Rdb_FNPH = new RadioButton();
            Txt_FNPHKey = new TextBox();
            Ckb_MaxBetsMoney = new CheckBox();
            Txt_MaxBetsMoney = new TextBox();
            Rdb_FNDS = new RadioButton();
            Txt_FNDSKey = new TextBox();
            Ckb_FNDSMaxBetsMoney = new CheckBox();
            Txt_FNDSMaxBetsMoney = new TextBox();
            Btn_OK = new Button();
            Btn_Cancel = new Button();
            SuspendLayout();
            Rdb_Follow.AutoSize = true;
            Rdb_Follow.Location = new Point(12, 14);
            Rdb_Follow.Name = "Rdb_Follow";
            Rdb_Follow.Text = "共享码跟单";
            Txt_ShareCode.Location = new Point(130, 12);
            Txt_ShareCode.Name = "Txt_ShareCode";
            Txt_ShareCode.Size = new Size(250, 25);
            Rdb_FNPH.AutoSize = true;
            Rdb_FNPH.Location = new Point(12, 54);
            Rdb_FNPH.Name = "Rdb_FNPH";
            Rdb_FNPH.Text = "方案排行跟单";
            Txt_FNPHKey.Location = new Point(130, 52);
            Txt_FNPHKey.Name = "Txt_FNPHKey";
            Txt_FNPHKey.Size = new Size(250, 25);
            Ckb_MaxBetsMoney.AutoSize = true;
            Ckb_MaxBetsMoney.Location = new Point(130, 84);
            Ckb_MaxBetsMoney.Name = "Ckb_MaxBetsMoney";
            Ckb_MaxBetsMoney.Text = "投注金额上限";
            Txt_MaxBetsMoney.Location = new Point(250, 82);
            Txt_MaxBetsMoney.Name = "Txt_MaxBetsMoney";
            Txt_MaxBetsMoney.Size = new Size(130, 25);
            Rdb_FNDS.AutoSize = true;
            Rdb_FNDS.Location = new Point(12, 124);
            Rdb_FNDS.Name = "Rdb_FNDS";
            Rdb_FNDS.Text = "定制跟单";
            Txt_FNDSKey.Location = new Point(130, 122);
            Txt_FNDSKey.Name = "Txt_FNDSKey";
            Txt_FNDSKey.Size = new Size(250, 25);
            Ckb_FNDSMaxBetsMoney.AutoSize = true;
            Ckb_FNDSMaxBetsMoney.Location = new Point(130, 154);
            Ckb_FNDSMaxBetsMoney.Name = "Ckb_FNDSMaxBetsMoney";
            Ckb_FNDSMaxBetsMoney.Text = "投注金额上限";
            Txt_FNDSMaxBetsMoney.Location = new Point(250, 152);
            Txt_FNDSMaxBetsMoney.Name = "Txt_FNDSMaxBetsMoney";
            Txt_FNDSMaxBetsMoney.Size = new Size(130, 25);
            Btn_OK.Location = new Point(224, 194);
            Btn_OK.Name = "Btn_OK";
            Btn_OK.Size = new Size(75, 27);
            Btn_OK.Text = "确定";
            Btn_OK.Click += new EventHandler(Btn_OK_Click);
            Btn_Cancel.DialogResult = DialogResult.Cancel;
            Btn_Cancel.Location = new Point(305, 194);
            Btn_Cancel.Name = "Btn_Cancel";
            Btn_Cancel.Size = new Size(75, 27);
            Btn_Cancel.Text = "取消";
            AcceptButton = Btn_OK;
            CancelButton = Btn_Cancel;
            ClientSize = new Size(392, 232);
            Controls.AddRange(new Control[] { Rdb_Follow, Txt_ShareCode, Rdb_FNPH, Txt_FNPHKey, Ckb_MaxBetsMoney, Txt_MaxBetsMoney, Rdb_FNDS, Txt_FNDSKey, Ckb_FNDSMaxBetsMoney, Txt_FNDSMaxBetsMoney, Btn_OK, Btn_Cancel });
            Font = new Font("微软雅黑", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmFollowBets";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "跟单设置";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Accepts only text that parses as a number greater than zero, using current-culture
        /// parsing. "12.5" passes; "", "0", "-5" and "abc" fail.
        /// </summary>
        private static bool IsMoney(string pText)
        {
            double value;
            return double.TryParse(pText, out value) && value > 0.0;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Only the first failing check is reported. Every check applies only when its own
            // option is checked, so empty fields of unselected options are allowed.
            string error = "";
            if (Rdb_Follow.Checked && Txt_ShareCode.Text.Trim() == "")
                error = "请输入上级发给你的共享码！";
            else if (Rdb_Follow.Checked && ConfigurationStatus.ShareBets.GetDecodeShareCode(Txt_ShareCode.Text.Trim()) == "")
                error = "输入的共享码错误，请重新输入！";
            else if (Rdb_FNPH.Checked && Txt_FNPHKey.Text.Trim() == "")
                error = "请输入要跟单的上级！";
            else if (Rdb_FNDS.Checked && Txt_FNDSKey.Text.Trim() == "")
                error = "请输入要跟单的用户！";
            else if ((Rdb_FNPH.Checked && Ckb_MaxBetsMoney.Checked && !IsMoney(Txt_MaxBetsMoney.Text)) || (Rdb_FNDS.Checked && Ckb_FNDSMaxBetsMoney.Checked && !IsMoney(Txt_FNDSMaxBetsMoney.Text)))
                error = "输入的投注金额上限错误，请重新输入！";
            // Returning here without setting DialogResult keeps the dialog open so the input can
            // be corrected.
            if (error != "")
            {
                HelperUtils.ShowMessage(error, true, MessageBoxIcon.Asterisk, "");
                return;
            }
            // Only FollowSelect and FNPHSelect are stored. Custom follow is implied when both are
            // False, which matches the order the constructor reads them in. Fields of the
            // unselected options are saved too.
            HelperUtils.WriteRegValue(configPath, "FollowSelect", Rdb_Follow.Checked.ToString());
            HelperUtils.WriteRegValue(configPath, "FNPHSelect", Rdb_FNPH.Checked.ToString());
            HelperUtils.WriteRegValue(configPath, "ShareCode", Txt_ShareCode.Text.Trim());
            HelperUtils.WriteRegValue(configPath, "FollowFNPHKey", Txt_FNPHKey.Text.Trim());
            HelperUtils.WriteRegValue(configPath, "MaxBetsMoneySelect", Ckb_MaxBetsMoney.Checked.ToString());
            HelperUtils.WriteRegValue(configPath, "MaxBetsMoneyValue", Txt_MaxBetsMoney.Text.Trim());
            HelperUtils.WriteRegValue(configPath, "FollowFNDSKey", Txt_FNDSKey.Text.Trim());
            HelperUtils.WriteRegValue(configPath, "FNDSMaxBetsMoneySelect", Ckb_FNDSMaxBetsMoney.Checked.ToString());
            HelperUtils.WriteRegValue(configPath, "FNDSMaxBetsMoneyValue", Txt_FNDSMaxBetsMoney.Text.Trim());
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
