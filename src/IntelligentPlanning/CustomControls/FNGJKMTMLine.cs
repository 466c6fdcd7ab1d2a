/*
 * Edits an FNGJKMTM, which holds positions in Clb_KMWZ and rules in Txt_KMTMList. SetMainValue
 * caches the position list and the single KMWZ in fields, and GetMainValue reuses both, so a load
 * normally comes first.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 高级开某投某：同时看最近一期的多个位置
    /// </summary>
    public partial class FNGJKMTMLine : FNBaseLine
    {
        private List<int> kmwzList = new List<int>();
        /// <summary>
        /// 继承的单个开某位置，本方式不用，原样保存
        /// </summary>
        private int kmwz;

        public FNGJKMTMLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNGJKMTM tInfo = (ConfigurationStatus.FNGJKMTM)pInfo;
            kmwz = tInfo.KMWZ;
            kmwzList = tInfo.KMWZList;
            SetPositions(Clb_KMWZ, kmwzList);
            SetLines(Txt_KMTMList, tInfo.KMTMList);
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNGJKMTM tInfo = (ConfigurationStatus.FNGJKMTM)pInfo;
            // Writes back the value captured on load, or 0 if SetMainValue never ran. This way the
            // single position survives even though no control shows it.
            tInfo.KMWZ = kmwz;
            tInfo.KMWZList = GetPositions(Clb_KMWZ, kmwzList);
            tInfo.KMTMList = GetLines(Txt_KMTMList);
        }

        protected override Control GetErrorControl(ConfigurationStatus.FNBase pInfo)
        {
            // An empty position list names Clb_KMWZ. Once at least one position is present, the
            // rule text box is named instead.
            return ((ConfigurationStatus.FNGJKMTM)pInfo).KMWZList.Count == 0 ? (Control)Clb_KMWZ : Txt_KMTMList;
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNGJKMTM GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNGJKMTM)GetValue(new ConfigurationStatus.FNGJKMTM(), ref pError);
        }
    }
}
