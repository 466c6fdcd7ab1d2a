/*
 * Edits an FNLRWCH, which holds a period count, a type chosen in Cbb_LRWType and a number count.
 * Each value is copied from the object to its control on load and back on read.
 */
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 冷热温出号：按最近若干期各号码开出次数，取最热、居中或最冷的号码
    /// </summary>
    public partial class FNLRWCHLine : FNBaseLine
    {
        public FNLRWCHLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNLRWCH tInfo = (ConfigurationStatus.FNLRWCH)pInfo;
            Txt_LRWExpect.Text = tInfo.LRWExpect.ToString();
            // LRWType is a combo index following the item order 热号, 温号, 冷号. Values outside -1 to 2
            // make the SelectedIndex setter throw.
            Cbb_LRWType.SelectedIndex = tInfo.LRWType;
            Txt_LRWCount.Text = tInfo.LRWCount.ToString();
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNLRWCH tInfo = (ConfigurationStatus.FNLRWCH)pInfo;
            tInfo.LRWExpect = GetInt(Txt_LRWExpect);
            tInfo.LRWType = Cbb_LRWType.SelectedIndex;
            tInfo.LRWCount = GetInt(Txt_LRWCount);
        }

        protected override Control GetErrorControl(ConfigurationStatus.FNBase pInfo)
        {
            // The period count is checked first. For example, LRWExpect 0 names Txt_LRWExpect,
            // while LRWExpect 30 names Txt_LRWCount.
            return ((ConfigurationStatus.FNLRWCH)pInfo).LRWExpect <= 0 ? Txt_LRWExpect : Txt_LRWCount;
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNLRWCH GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNLRWCH)GetValue(new ConfigurationStatus.FNLRWCH(), ref pError);
        }
    }
}
