/*
 * Edits the two settings of a missed-count scheme: which end to pick from, in the drop-down, and
 * how many numbers to take, in the number box. The base class's set and get hooks copy both
 * between the controls and an FNYLCH object.
 */
namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 遗漏出号：取遗漏期数最大或最小的号码
    /// </summary>
    public partial class FNYLCHLine : FNBaseLine
    {
        public FNYLCHLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNYLCH tInfo = (ConfigurationStatus.FNYLCH)pInfo;
            // The stored YLType is the drop-down index itself: 0 and 1 match the two designer
            // items, in that order.
            Cbb_YLType.SelectedIndex = tInfo.YLType;
            Txt_YLCount.Text = tInfo.YLCount.ToString();
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNYLCH tInfo = (ConfigurationStatus.FNYLCH)pInfo;
            // SelectedIndex is stored as is, so -1 is saved when nothing is chosen.
            tInfo.YLType = Cbb_YLType.SelectedIndex;
            tInfo.YLCount = GetInt(Txt_YLCount);
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNYLCH GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNYLCH)GetValue(new ConfigurationStatus.FNYLCH(), ref pError);
        }
    }
}
