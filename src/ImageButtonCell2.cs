/*
 * Draws an image at the right edge of a text cell and sends clicks on that area to the owning
 * column's ButtonClick event. The column supplies two images, picked by hover or row selection.
 * Paint records the image size, and the hit tests and edit padding use it, so they depend on an
 * earlier paint. Starting an edit widens the right padding so text avoids the image, and OnLeave
 * puts it back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 依赖类Cell
/// </summary>
class ImageButtonCell2 : DataGridViewTextBoxCell
{
    /// <summary>
    /// Gap in pixels between the image's right edge and the cell's right edge, counted in
    /// ButtonAreaWidth.
    /// </summary>
    private const int ButtonMargin = 3;
    private Padding? originalPadding;
    /// <summary>
    /// Set only in Paint; before the first paint it is 0, so ButtonAreaWidth returns just the
    /// 3-pixel margin.
    /// </summary>
    private int imageWidth;
    private int imageHeight;
    private Image currentImage;
    /// <summary>
    /// Set by OnMouseMove, cleared by OnMouseLeave, and read by Paint to choose the image.
    /// </summary>
    private bool isMouseOverButton;
    public ImageButtonCell2()
    {
        imageWidth = 0;
        imageHeight = 0;
        isMouseOverButton = false;
    }
    /// <summary>
    /// （转换Cell）
    /// </summary>
    public ImageButtonColumn2 OwningButtonColumn()
    {
        return this.OwningColumn as ImageButtonColumn2;
    }
    /// <summary>
    /// （边距(含宽度)）
    /// </summary>
    public int ButtonAreaWidth()
    {
        return imageWidth + ButtonMargin;
    }
    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        // The selected image shows while hovering over the button area or while the whole owning
        // row is in SelectedRows.
        if (isMouseOverButton || this.DataGridView.SelectedRows.Contains(this.OwningRow))
        {
            currentImage = OwningButtonColumn().SelectedImage;
        }
        else
        {
            currentImage = OwningButtonColumn().DefaultImage;
        }
        imageWidth = currentImage.Width;
        imageHeight = currentImage.Height;
        // With cellBounds at X 200, Y 40, width 100, height 22 and a 16-pixel image, it draws at
        // (281, 43), so it sits 3 pixels from the right and is centred vertically.
        graphics.DrawImage(currentImage, new Rectangle(cellBounds.X + cellBounds.Width - ButtonAreaWidth(), cellBounds.Height / 2 - imageHeight / 2 + cellBounds.Y, imageWidth, imageHeight));
    }
    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
        base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        // Kept so OnLeave can undo the extra right padding that keeps edited text from running
        // under the button. A second edit before leaving keeps the padding saved by the first.
        if (this.originalPadding == null)
            this.originalPadding = base.Style.Padding;
        Padding padding = this.originalPadding.Value;
        base.Style.Padding = new Padding(padding.Left, padding.Top, padding.Right + ButtonAreaWidth(), padding.Bottom);
    }
    protected override void OnLeave(int rowIndex, bool throughMouseClick)
    {
        base.OnLeave(rowIndex, throughMouseClick);
        if (originalPadding != null)
            base.Style.Padding = originalPadding.Value;
        originalPadding = null;
    }
    protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
    {
        // Uses the column width, not cellBounds, because e.X is relative to the cell; the
        // invalidate repaints the cell on every move so the image swap shows.
        isMouseOverButton = e.X >= this.OwningColumn.Width - this.ButtonAreaWidth();
        base.DataGridView.InvalidateCell(this);
    }
    protected override void OnMouseLeave(int rowIndex)
    {
        isMouseOverButton = false;
        this.DataGridView.InvalidateCell(this);
    }
    protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
    {
        // e.X is relative to the cell; with a 100-pixel column and 16-pixel image, clicks from x
        // 81, where the drawn image starts, raise ButtonClick.
        if (e.X >= OwningColumn.Width - ButtonAreaWidth())
        {
            OwningButtonColumn().RaiseButtonClick(this, e);
        }
        else
        {
            base.OnMouseClick(e);
        }
    }
    protected override void OnMouseDoubleClick(DataGridViewCellMouseEventArgs e)
    {
        // With DoubleClickEnabled, a double-click left of the image raises ButtonClick; a
        // double-click on the image, or any double-click when it is disabled, goes to the base
        // handling.
        if (this.OwningButtonColumn().DoubleClickEnabled && e.X < this.OwningColumn.Width - this.imageWidth)
        {
            this.OwningButtonColumn().RaiseButtonClick(this, e);
        }
        else
        {
            base.OnMouseDoubleClick(e);
        }
    }
}
