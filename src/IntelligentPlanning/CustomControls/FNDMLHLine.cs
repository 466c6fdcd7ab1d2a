/*
 * Edits an FNDMLH. Its DMList lines move between the object and Txt_DMList through the base
 * helpers SetLines and GetLines. GetControlValue hands a fresh FNDMLH to the base GetValue and
 * casts the result back.
 */
namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 定码轮换：输入几组号码，每次换号轮到下一组
    /// </summary>
    public partial class FNDMLHLine : FNBaseLine
    {
        public FNDMLHLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pInfo must really be an FNDMLH, because any other FNBase makes this cast throw.
        /// </summary>
        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            SetLines(Txt_DMList, ((ConfigurationStatus.FNDMLH)pInfo).DMList);
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ((ConfigurationStatus.FNDMLH)pInfo).DMList = GetLines(Txt_DMList);
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNDMLH GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNDMLH)GetValue(new ConfigurationStatus.FNDMLH(), ref pError);
        }
    }
}
