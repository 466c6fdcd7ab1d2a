/*
 * Editor for the super 开某投某 scheme: it keeps the FNKMTMLine inputs, changes the rule hint, title
 * and name, and fills a new FNCJKMTM through the shared GetValue.
 */
namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 超级开某投某：某位置最近几期依次开出条件中的号码时投注，设置与开某投某相同
    /// </summary>
    public class FNCJKMTMLine : FNKMTMLine
    {
        public FNCJKMTMLine()
        {
            Lbl_KMTMList.Text = "一行一条规则：最近几期开出的号码=投注号码\r\n从早到晚用逗号分开，例如 1,2=3 4";
            Hint = "超级开某投某";
            Name = "FNCJKMTMLine";
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public new ConfigurationStatus.FNCJKMTM GetControlValue(ref string pError)
        {
            // GetValue returns the same object it was given or null, so the cast returns either
            // the filled FNCJKMTM or null.
            return (ConfigurationStatus.FNCJKMTM)GetValue(new ConfigurationStatus.FNCJKMTM(), ref pError);
        }
    }
}
