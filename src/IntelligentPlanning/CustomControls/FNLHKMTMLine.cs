/*
 * Edits an FNLHKMTM, which compares two positions chosen in Cbb_LHWZ1 and Cbb_LHWZ2 and holds rule
 * lines in Txt_KMTMList. The loaded object's single KMWZ is kept in kmwz by SetMainValue and
 * written back by GetMainValue.
 */
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 龙虎开某投某：比较最近一期两个位置，开龙、虎或和时投注对应号码
    /// </summary>
    public partial class FNLHKMTMLine : FNBaseLine
    {
        /// <summary>
        /// 继承的单个开某位置，本方式不用，原样保存
        /// </summary>
        private int kmwz;

        public FNLHKMTMLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNLHKMTM tInfo = (ConfigurationStatus.FNLHKMTM)pInfo;
            kmwz = tInfo.KMWZ;
            SetPosition(Cbb_LHWZ1, tInfo.LHWZ1);
            SetPosition(Cbb_LHWZ2, tInfo.LHWZ2);
            SetLines(Txt_KMTMList, tInfo.KMTMList);
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNLHKMTM tInfo = (ConfigurationStatus.FNLHKMTM)pInfo;
            tInfo.KMWZ = kmwz;
            // Both positions are stored as combo indexes, and each is -1 when its combo has no
            // selection.
            tInfo.LHWZ1 = Cbb_LHWZ1.SelectedIndex;
            tInfo.LHWZ2 = Cbb_LHWZ2.SelectedIndex;
            tInfo.KMTMList = GetLines(Txt_KMTMList);
        }

        protected override Control GetErrorControl(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNLHKMTM tInfo = (ConfigurationStatus.FNLHKMTM)pInfo;
            // Equal indexes name Cbb_LHWZ2, for example 2 and 2, or both -1. Distinct indexes such
            // as 0 and 3 name the rule text box.
            return tInfo.LHWZ1 == tInfo.LHWZ2 ? (Control)Cbb_LHWZ2 : Txt_KMTMList;
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNLHKMTM GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNLHKMTM)GetValue(new ConfigurationStatus.FNLHKMTM(), ref pError);
        }
    }
}
