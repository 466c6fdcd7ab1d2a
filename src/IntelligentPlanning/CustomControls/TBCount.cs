namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 主窗口 Tap_TBCount 页的控件，保存和读取它自己的设置
    /// </summary>
    public class TBCount : RegUserControl
    {
        public TBCount()
        {
            Name = "TBCount";
        }
    }
}
