/*
 * A base form that reads stored values for its listed controls from the registry when it loads and
 * writes them back when it closes. Subclasses fill ControlList and SpecialControlList before
 * OnLoad runs. The second list goes through the combo box helpers, and CheckBoxList and LabelList
 * only get styles applied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 窗体基类：打开时从注册表读回 ControlList 和 SpecialControlList 的值，关闭时保存，
    /// 并设置 CheckBoxList 和 LabelList 的样式
    /// </summary>
    public class ExForm : Form
    {
        public List<Control> ControlList = new List<Control>();
        public List<Control> SpecialControlList = new List<Control>();
        public List<CheckBox> CheckBoxList = new List<CheckBox>();
        public List<Label> LabelList = new List<Label>();
        /// <summary>
        /// 为 false 时控件事件不做处理（加载设置期间）
        /// </summary>
        protected bool _RunEvent;

        public ExForm()
        {
            Font = new System.Drawing.Font("微软雅黑", 9f);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// 注册表中保存本窗体设置的位置
        /// </summary>
        public string RegConfigPath
        {
            // The key combines the application name with the form's Name, so forms that share a
            // Name also share settings.
            get { return @"software\GARVERIA\CXGGJ\DlgConfig\" + AppState.AppCnName + @"\" + Name; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                HelperUtils.LoadControlValues(ControlList, RegConfigPath);
                // A list with no stored choice falls back to its first item, but only if it has
                // any items.
                HelperUtils.LoadComboValues(SpecialControlList, RegConfigPath);
                // A list with nothing stored starts on its first item.
                foreach (Control control in SpecialControlList)
                    if (control is ComboBox comboBox && comboBox.SelectedIndex == -1 && comboBox.Items.Count > 0)
                        comboBox.SelectedIndex = 0;
                HelperUtils.ApplyCheckBoxStyles(CheckBoxList);
                HelperUtils.ApplyLabelStyles(LabelList);
            }
            // Called after the values are loaded so that handlers of the Load event already see
            // them.
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base runs first so that FormClosing handlers can cancel. A cancelled close saves
            // nothing.
            base.OnFormClosing(e);
            if (!e.Cancel && !DesignMode)
            {
                HelperUtils.SaveControlValues(ControlList, RegConfigPath);
                HelperUtils.SaveComboValues(SpecialControlList, RegConfigPath);
            }
        }
    }
}
