/*
 * Edits one number, how many recent draws' numbers to bet; the designer defaults it to 1. The base
 * class's set and get hooks move it between the box and an FNZJCH object. GetControlValue returns
 * the object filled by GetValue.
 */
namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 中奖出号：投注最近若干期开出的号码
    /// </summary>
    public partial class FNZJCHLine : FNBaseLine
    {
        public FNZJCHLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            Txt_ZJExpect.Text = ((ConfigurationStatus.FNZJCH)pInfo).ZJExpect.ToString();
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ((ConfigurationStatus.FNZJCH)pInfo).ZJExpect = GetInt(Txt_ZJExpect);
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNZJCH GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNZJCH)GetValue(new ConfigurationStatus.FNZJCH(), ref pError);
        }
    }
}
