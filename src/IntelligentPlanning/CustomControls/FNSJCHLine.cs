/*
 * Edits an FNSJCH, whose only value, SJCount, goes into Txt_SJCount as text on load and comes back
 * through GetInt on read.
 */
namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 随机出号：随机取若干个号码
    /// </summary>
    public partial class FNSJCHLine : FNBaseLine
    {
        public FNSJCHLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            // Any argument that is not an FNSJCH makes this cast throw.
            Txt_SJCount.Text = ((ConfigurationStatus.FNSJCH)pInfo).SJCount.ToString();
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ((ConfigurationStatus.FNSJCH)pInfo).SJCount = GetInt(Txt_SJCount);
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNSJCH GetControlValue(ref string pError)
        {
            // There is no GetErrorControl override here, so the base class's version applies.
            return (ConfigurationStatus.FNSJCH)GetValue(new ConfigurationStatus.FNSJCH(), ref pError);
        }
    }
}
