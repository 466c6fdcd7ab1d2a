/*
 * Edits a combined scheme. Sub-scheme names are picked from a drop-down of the account's
 * non-combined schemes into a list box. A win-count range says how many sub-schemes must win.
 * SetMainValue refills the drop-down on every load, and GetMainValue copies the list and range
 * back. GetErrorControl tells the base class which control to point at when validation fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 组合方案出号：几个子方案同时投注，几个子方案中奖算组合方案中
    /// </summary>
    public partial class FNZHFNCHLine : FNBaseLine
    {
        protected override bool UsesPlay
        {
            get { return false; }
        }

        public FNZHFNCHLine()
        {
            InitializeComponent();
        }

        private void Btn_AddFN_Click(object sender, EventArgs e)
        {
            // Empty choices and names already listed are skipped, so this button adds each
            // sub-scheme at most once.
            if (Cbb_FNList.Text != "" && !Lsb_ZHFNList.Items.Contains(Cbb_FNList.Text))
                Lsb_ZHFNList.Items.Add(Cbb_FNList.Text);
        }

        private void Btn_DeleteFN_Click(object sender, EventArgs e)
        {
            // With no selection (-1) there is nothing to remove and the click is ignored.
            if (Lsb_ZHFNList.SelectedIndex != -1)
                Lsb_ZHFNList.Items.RemoveAt(Lsb_ZHFNList.SelectedIndex);
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNZHFNCH tInfo = (ConfigurationStatus.FNZHFNCH)pInfo;
            // A combined scheme may not hold another combined scheme.
            HelperUtils.FillCombo(Cbb_FNList, AppState.AccountData.SchemeDic.Values.Where(t => !t.IsZHFN).Select(t => t.Name).ToList());
            // If nothing is selected after refilling, the first scheme is chosen so Add has a
            // value. With no other schemes the box stays empty.
            if (Cbb_FNList.SelectedIndex == -1 && Cbb_FNList.Items.Count > 0)
                Cbb_FNList.SelectedIndex = 0;
            // Clearing first keeps names from an earlier load from mixing with this one's.
            Lsb_ZHFNList.Items.Clear();
            // Stored names are loaded without checking them against the drop-down.
            Lsb_ZHFNList.Items.AddRange(tInfo.ZHFNList.ToArray());
            Txt_ZHFNZJ.Text = tInfo.ZHFNZJ;
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNZHFNCH tInfo = (ConfigurationStatus.FNZHFNCH)pInfo;
            // ListBox items come back as objects, and ToString turns them back into the names
            // added earlier.
            tInfo.ZHFNList = Lsb_ZHFNList.Items.Cast<object>().Select(t => t.ToString()).ToList();
            // The range is kept as trimmed text such as "1-2", or empty. The number box admits
            // comma, hyphen, full-width comma and space for this.
            tInfo.ZHFNZJ = Txt_ZHFNZJ.Text.Trim();
        }

        protected override Control GetErrorControl(ConfigurationStatus.FNBase pInfo)
        {
            List<string> list = ((ConfigurationStatus.FNZHFNCH)pInfo).ZHFNList;
            // An empty list, or one with a repeated name, is blamed on the list box. Any other
            // failure points at the win-count box. For example, ["A","A"] has 1 distinct name out
            // of 2, so the list box is returned.
            return list.Count == 0 || list.Distinct().Count() != list.Count ? (Control)Lsb_ZHFNList : Txt_ZHFNZJ;
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNZHFNCH GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNZHFNCH)GetValue(new ConfigurationStatus.FNZHFNCH(), ref pError);
        }
    }
}
