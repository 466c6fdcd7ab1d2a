/*
 * Edits an FNGJDMLH. Its GJDMList lines pass between the object and Txt_GJDMList via SetLines and
 * GetLines; the label gives each line's format as number, then group after a win, then group after
 * a loss.
 */
namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 高级定码轮换：每组为“号码|中后第几组|挂后第几组”
    /// </summary>
    public partial class FNGJDMLHLine : FNBaseLine
    {
        public FNGJDMLHLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any argument that is not an FNGJDMLH makes this cast throw.
        /// </summary>
        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            SetLines(Txt_GJDMList, ((ConfigurationStatus.FNGJDMLH)pInfo).GJDMList);
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ((ConfigurationStatus.FNGJDMLH)pInfo).GJDMList = GetLines(Txt_GJDMList);
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNGJDMLH GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNGJDMLH)GetValue(new ConfigurationStatus.FNGJDMLH(), ref pError);
        }
    }
}
