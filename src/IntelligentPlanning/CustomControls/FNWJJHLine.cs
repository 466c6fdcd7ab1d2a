/*
 * Edits the file path of an external-plan scheme. The user types a path or browses for one. The
 * base class's SetMainValue and GetMainValue hooks move the path between the text box and an
 * FNWJJH object. GetControlValue hands a new FNWJJH to the base GetValue to be filled and checked.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 外接计划：投注外部程序写在文件里的号码
    /// </summary>
    public partial class FNWJJHLine : FNBaseLine
    {
        public FNWJJHLine()
        {
            InitializeComponent();
        }

        private void Btn_FilePath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "文本文件|*.txt|所有文件|*.*";
                // Starting from the current text preselects that file. The box changes only when
                // the dialog returns OK, so Cancel keeps the old path.
                dlg.FileName = Txt_FilePath.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                    Txt_FilePath.Text = dlg.FileName;
            }
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            Txt_FilePath.Text = ((ConfigurationStatus.FNWJJH)pInfo).FilePath;
        }

        /// <summary>
        /// The path is trimmed on the way out, so spaces around a hand-typed path are not stored.
        /// </summary>
        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ((ConfigurationStatus.FNWJJH)pInfo).FilePath = Txt_FilePath.Text.Trim();
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNWJJH GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNWJJH)GetValue(new ConfigurationStatus.FNWJJH(), ref pError);
        }
    }
}
