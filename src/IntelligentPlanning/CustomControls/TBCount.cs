using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 主窗口 Tap_TBCount 页的控件，保存和读取它自己的设置
    /// </summary>
    public class TBCount : UserControl
    {
        private List<Control> regControlList = new List<Control>();
        private string regPath = "";

        public TBCount()
        {
            Name = "TBCount";
        }

        public void SetControlInfoByReg(string pRegPath)
        {
            regPath = pRegPath + "\\" + Name;
            HelperUtils.smethod_1(regControlList, regPath);
        }

        public void SaveControlInfoByReg()
        {
            if (regPath != "")
                HelperUtils.smethod_0(regControlList, regPath);
        }
    }
}
