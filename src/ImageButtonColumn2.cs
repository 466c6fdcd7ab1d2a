/*
 * Column that holds the images and double-click setting its cells read, and that exposes
 * ButtonClick, which cells fire through RaiseButtonClick. Both images default to project
 * resources.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 依赖类Column
/// </summary>
class ImageButtonColumn2 : DataGridViewColumn
{
    private Image selectedImage;
    private Image defaultImage;
    private bool doubleClickEnabled;
    /// <summary>
    /// 事件
    /// </summary>
    [Description("点击按钮时发生"), Category("Custom")]
    public event DataGridViewCellMouseEventHandler ButtonClick;
    /// <summary>
    /// When true, double-clicks in the text part of a cell also raise ButtonClick.
    /// </summary>
    [Description("启动双击触发事件"), Category("Custom")]
    public bool DoubleClickEnabled
    {
        get
        {
            return doubleClickEnabled;
        }
        set
        {
            doubleClickEnabled = value;
        }
    }
    /// <summary>
    /// 选中后的图标
    /// </summary>
    [Description("按钮选中时候的外观"), Category("外观")]
    public Image SelectedImage
    {
        get
        {
            return selectedImage;
        }
        set
        {
            selectedImage = value;
        }
    }
    /// <summary>
    /// 默认图标
    /// </summary>
    [Description("按钮的默认外观"), Category("外观")]
    public Image DefaultImage
    {
        get
        {
            return defaultImage;
        }
        set
        {
            defaultImage = value;
        }
    }
    public ImageButtonColumn2()
    {
        DefaultImage = IntelligentPlanning.Properties.Resources.BtnMore1;
        SelectedImage = IntelligentPlanning.Properties.Resources.BtnMore2;
        doubleClickEnabled = false;
        // New cells in this column are ImageButtonCell2, which read the images and
        // DoubleClickEnabled from here.
        base.CellTemplate = new ImageButtonCell2();
    }
    /// <summary>
    /// 调用事件
    /// </summary>
    public void RaiseButtonClick(ImageButtonCell2 cell, DataGridViewCellMouseEventArgs e)
    {
        // With no handlers the click does nothing, since the cell skips base click handling in the
        // button area. Handlers get the column as sender; RowIndex and ColumnIndex in e identify
        // the cell.
        if (this.ButtonClick != null)
        {
            this.ButtonClick(this, e);
        }
    }
}
