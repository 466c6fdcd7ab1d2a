/*
 * Base for tool-page controls that keep their child values in the registry. Subclasses put
 * controls in regControlList. SetControlInfoByReg builds the key from the given root plus the
 * control's Name and loads the values. SaveControlInfoByReg writes them back under the same key.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 主窗口工具页控件的基类：regControlList 里控件的值按控件名存到注册表，再读回来
    /// </summary>
    public class RegUserControl : UserControl
    {
        protected List<Control> regControlList = new List<Control>();
        private string regPath = "";

        public void SetControlInfoByReg(string pRegPath)
        {
            // Name is part of the key, so controls with different names keep separate values.
            regPath = pRegPath + "\\" + Name;
            HelperUtils.LoadControlValues(regControlList, regPath);
        }

        public void SaveControlInfoByReg()
        {
            // Saving does nothing until SetControlInfoByReg has set a path.
            if (regPath != "")
                HelperUtils.SaveControlValues(regControlList, regPath);
        }
    }
}
