/*
 * Builds a DataGridView checkbox column whose header cell carries its own checkbox and keeps the
 * header and the rows in step in both directions. The constructor installs the custom header cell
 * and cell template. ApplyHeaderCheckToRows pushes the header state down to every row.
 * UpdateHeaderCheckState recomputes the header from the rows through CountCheckedRows. Both
 * methods raise their own event and then end the grid's current edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

class HeaderCheckBoxColumn: DataGridViewCheckBoxColumn
{
    /// <summary>
    /// 表头复选框发生改变时
    /// </summary>
    [Category("Custom")]
    [DefaultValue(true)]
    [Description("表头复选框发生改变时")]
    public event DataGridViewCellMouseEventHandler HeaderCheckChanged;
    /// <summary>
    /// 复选框单元格的值更改时发生
    /// </summary>
    [Category("Custom")]
    [DefaultValue(true)]
    [Description("复选框单元格的值更改时发生")]
    public event DataGridViewCellMouseEventHandler CellValueChanged;
    /// <summary>
    /// Returns null if the header cell has been replaced by something other than a
    /// CheckBoxHeaderCell, so the methods below rely on the constructor's header still being in
    /// place.
    /// </summary>
    public CheckBoxHeaderCell GetHeaderCell()
    {
        return this.HeaderCell as CheckBoxHeaderCell;
    }
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="showCheckBox">是否启用表头复选框功能（默认启用）</param>
    /// <param name="checkState">表头复选框状态（默认选择）</param>
    /// <param name="allowMixed">单元格复选框值发生改变表头复选框的状态是否跟着改变（默认启用）</param>
    public HeaderCheckBoxColumn(bool showCheckBox = true, CheckState checkState = CheckState.Checked, bool allowMixed = true)
    {
        //设置自定义表头
        this.HeaderCell = new CheckBoxHeaderCell(showCheckBox, checkState, allowMixed);
        // 设置模板
        this.CellTemplate = new CheckBoxCell();
    }
    /// <summary>
    /// 表头复选框点击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void ApplyHeaderCheckToRows(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Only Checked maps to true, so both Unchecked and Indeterminate clear every row.
        foreach (DataGridViewRow item in DataGridView.Rows)
            item.Cells[Index].Value = GetHeaderCell().CheckState == CheckState.Checked;
        if (this.HeaderCheckChanged != null)
            this.HeaderCheckChanged(this, e);
        DataGridView.EndEdit();
    }
    /// <summary>
    /// 单元格复选框点击事件,由DataGrid单元格点击事件触发
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void UpdateHeaderCheckState(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (GetHeaderCell().AllowMixed)
        {
            //如果选中行的数量与总行数相等，则设表头CheckBox为选中状态
            int i = CountCheckedRows();
            // With 5 rows and 2 ticked, the header turns Indeterminate. With no rows, 0 equals the
            // count and the header becomes Checked.
            if (i == this.DataGridView.Rows.Count)
                this.GetHeaderCell().CheckState = CheckState.Checked;
            else if (i == 0)
                this.GetHeaderCell().CheckState = CheckState.Unchecked;
            else
                this.GetHeaderCell().CheckState = CheckState.Indeterminate;
            // Forces the header to repaint so the new state shows at once.
            DataGridView.InvalidateCell(GetHeaderCell());
        }
        if (this.CellValueChanged != null)
            this.CellValueChanged(this, e);
        DataGridView.EndEdit();
    }
    /// <summary>
    /// 获取选择的行的数量
    /// </summary>
    /// <returns></returns>
    public int CountCheckedRows()
    {
        int index = 0;
        foreach (DataGridViewRow item in DataGridView.Rows)
            if (Convert.ToBoolean(item.Cells[Index].Value)) index++;
        return index;
    }
}
