/*
 * A combo box that draws its own items as left-aligned text. SetSearchMode switches it to a
 * typeable box that autocompletes from its own items.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 自绘下拉框，SetSearchMode 后可输入文字查找
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            // OwnerDrawFixed sends every item through OnDrawItem at one fixed height.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// 查找模式：可在框内输入，按已有项自动补全
        /// </summary>
        public void SetSearchMode()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            AutoCompleteSource = AutoCompleteSource.ListItems;
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // The index check covers the -1 passed when nothing is selected. In that case only the
            // background and focus rectangle are painted.
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                // Selected rows use the highlight text colour, so the text stays readable on the
                // highlight background that DrawBackground paints.
                Color fore = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
