namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 主窗口 Tap_HJFG 页的控件，保存和读取它自己的设置
    /// </summary>
    public class HJFGCount : RegUserControl
    {
        public HJFGCount()
        {
            Name = "HJFGCount";
        }
    }
}
