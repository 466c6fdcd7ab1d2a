/*
 * Edits an FNKMTM: the chosen position in Cbb_KMWZ and the rule lines in Txt_KMTMList. Both are
 * read and written through the base helpers.
 */
namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 开某投某：最近一期某位置开出规则左边的号码时，投注右边的号码
    /// </summary>
    public partial class FNKMTMLine : FNBaseLine
    {
        public FNKMTMLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNKMTM tInfo = (ConfigurationStatus.FNKMTM)pInfo;
            SetPosition(Cbb_KMWZ, tInfo.KMWZ);
            SetLines(Txt_KMTMList, tInfo.KMTMList);
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNKMTM tInfo = (ConfigurationStatus.FNKMTM)pInfo;
            // The combo's index is stored as it is. With nothing selected, WinForms gives -1, and
            // KMWZ then holds that.
            tInfo.KMWZ = Cbb_KMWZ.SelectedIndex;
            tInfo.KMTMList = GetLines(Txt_KMTMList);
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNKMTM GetControlValue(ref string pError)
        {
            // There is no GetErrorControl override here, so the base class's version applies.
            return (ConfigurationStatus.FNKMTM)GetValue(new ConfigurationStatus.FNKMTM(), ref pError);
        }
    }
}
