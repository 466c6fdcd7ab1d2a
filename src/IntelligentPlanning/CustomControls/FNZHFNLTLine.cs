/*
 * Reuses the combined-scheme editor unchanged for a rotating combined scheme. It only renames the
 * hint and control name and returns an FNZHFNLT from GetControlValue.
 */
namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 组合方案轮投：子方案按换号规则轮流投注，设置与组合方案出号相同
    /// </summary>
    public class FNZHFNLTLine : FNZHFNCHLine
    {
        public FNZHFNLTLine()
        {
            Hint = "组合方案轮投";
            Name = "FNZHFNLTLine";
        }

        /// <summary>
        /// 获取用户选择的信息，如果不符合要求，返回 null 和错误信息
        /// </summary>
        public new ConfigurationStatus.FNZHFNLT GetControlValue(ref string pError)
        {
            // "new" hides rather than overrides, so a caller holding an FNZHFNCHLine reference
            // still gets an FNZHFNCH.
            return (ConfigurationStatus.FNZHFNLT)GetValue(new ConfigurationStatus.FNZHFNLT(), ref pError);
        }
    }
}
