namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 超级开某投某：某位置最近几期依次开出条件中的号码时投注
    /// </summary>
    public partial class FNCJKMTMLine : FNBaseLine
    {
        public FNCJKMTMLine()
        {
            InitializeComponent();
        }

        protected override void SetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNCJKMTM tInfo = (ConfigurationStatus.FNCJKMTM)pInfo;
            SetPosition(Cbb_KMWZ, tInfo.KMWZ);
            SetLines(Txt_KMTMList, tInfo.KMTMList);
        }

        protected override void GetMainValue(ConfigurationStatus.FNBase pInfo)
        {
            ConfigurationStatus.FNCJKMTM tInfo = (ConfigurationStatus.FNCJKMTM)pInfo;
            tInfo.KMWZ = Cbb_KMWZ.SelectedIndex;
            tInfo.KMTMList = GetLines(Txt_KMTMList);
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public ConfigurationStatus.FNCJKMTM GetControlValue(ref string pError)
        {
            return (ConfigurationStatus.FNCJKMTM)GetValue(new ConfigurationStatus.FNCJKMTM(), ref pError);
        }
    }
}
