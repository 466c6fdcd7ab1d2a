/*
 * Edits an FNGDQM, which holds a period count in Txt_QMExpect and a set of positions in the
 * checked list Clb_QMWZ. SetMainValue loads both and keeps the object's position list in qmwzList.
 * GetMainValue later passes that list back into GetPositions, so a load normally comes before a
 * read.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 固定取码：取前第几期固定几个位置开出的号码
    /// </summary>
    public partial class FNGDQMLine : FNBaseLine
    {
        /// <summary>
        /// Holds the position list from the last SetMainValue, and is an empty list until that
        /// runs.
        /// </summary>
        private List<int> qmwzList = new List<int>();

        public FNGDQMLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNGDQM tInfo = (ConfigurationStatus.FNGDQM)pInfo;
            Txt_QMExpect.Text = tInfo.QMExpect.ToString();
            qmwzList = tInfo.QMWZList;
            SetPositions(Clb_QMWZ, qmwzList);
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNGDQM tInfo = (ConfigurationStatus.FNGDQM)pInfo;
            tInfo.QMExpect = GetInt(Txt_QMExpect);
            tInfo.QMWZList = GetPositions(Clb_QMWZ, qmwzList);
        }

        protected override Control GetErrorControl(ConfigurationStatus.FNBase pInfo)
        {
            // The period count is checked first. For example, QMExpect 0 names Txt_QMExpect, while
            // QMExpect 2 names Clb_QMWZ.
            return ((ConfigurationStatus.FNGDQM)pInfo).QMExpect <= 0 ? (Control)Txt_QMExpect : Clb_QMWZ;
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNGDQM GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNGDQM)GetValue(new ConfigurationStatus.FNGDQM(), ref pError);
        }
    }
}
