/*
 * Draws a column header whose caption is replaced by a centred three-state check box with hover
 * highlighting, and passes clicks on that box to the owning HeaderCheckBoxColumn. Paint stores the
 * box's rectangle relative to the cell, and the mouse handlers hit-test against it, so the box
 * only responds after a paint. CheckState is public and read at each paint, so code that changes
 * it has to invalidate the cell for the change to show.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

class CheckBoxHeaderCell : DataGridViewColumnHeaderCell
{
    public bool ShowCheckBox;
    public CheckState CheckState;
    private bool mouseOverBox;
    private Rectangle checkBoxRect;
    public bool AllowMixed;

    public CheckBoxHeaderCell(bool showCheckBox, CheckState checkState, bool allowMixed)
        : base()
    {
        ShowCheckBox = showCheckBox;
        CheckState = checkState;
        this.AllowMixed = allowMixed;
        mouseOverBox = false;
    }

    public HeaderCheckBoxColumn GetOwningColumn()
    {
        return this.OwningColumn as HeaderCheckBoxColumn;
    }

    public CheckBoxState GetCheckBoxState()
    {
        // Any value other than Unchecked or Checked, that is Indeterminate, maps to a mixed glyph,
        // which is hot while the mouse is over the box.
        switch (CheckState)
        {
            case CheckState.Unchecked:
                if (mouseOverBox)
                {
                    return CheckBoxState.UncheckedHot;
                }
                else
                {
                    return CheckBoxState.UncheckedNormal;
                }
            case CheckState.Checked:
                if (!mouseOverBox)
                {
                    return CheckBoxState.CheckedNormal;
                }
                else
                {
                    return CheckBoxState.CheckedHot;
                }
            default:
                if (!mouseOverBox)
                {
                    return CheckBoxState.MixedNormal;
                }
                else
                {
                    return CheckBoxState.MixedHot;
                }
        }
    }

    protected override void Paint(Graphics graphics,
        Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
        DataGridViewElementStates cellState, object value,
        object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
    {
        // Passing an empty value and formatted value lets the base draw the header background and
        // borders without the caption text.
        base.Paint(graphics, clipBounds, cellBounds, rowIndex,
            cellState, "", "",
            errorText, cellStyle, advancedBorderStyle, paintParts);

        if (ShowCheckBox)
        {
            // With a 120x24 header and a 13x13 glyph the offset is (60-6, 12-6) = (54, 6).
            checkBoxRect = GetCheckBoxRect(
                cellBounds,
                CheckBoxRenderer.GetGlyphSize(graphics, GetCheckBoxState()));

            CheckBoxRenderer.DrawCheckBox(graphics,
                new Point(cellBounds.X + checkBoxRect.X,
                    cellBounds.Y + checkBoxRect.Y),
                GetCheckBoxState());
        }
    }

    protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
    {
        // e.Location is relative to the header cell, the same frame as checkBoxRect.
        mouseOverBox = IsOnCheckBox(e.Location);
        this.DataGridView.InvalidateCell(this);
    }

    protected override void OnMouseLeave(int rowIndex)
    {
        mouseOverBox = false;
        this.DataGridView.InvalidateCell(this);
    }

    protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
    {
        if (IsOnCheckBox(e.Location))
        {
            // A click turns Unchecked into Checked, and turns both Checked and Indeterminate into
            // Unchecked, so a click never leaves the header mixed.
            switch (CheckState)
            {
                case CheckState.Unchecked:
                    CheckState = CheckState.Checked;
                    break;
                case CheckState.Checked:
                    CheckState = CheckState.Unchecked;
                    break;
                default:
                    CheckState = CheckState.Unchecked;
                    break;
            }
            // The header repaints before the column is told, so the column sees the new state; the
            // owning column must be a HeaderCheckBoxColumn.
            this.DataGridView.InvalidateCell(this);
            this.GetOwningColumn().ApplyHeaderCheckToRows(this, e);
        }
        else
        {
            base.OnMouseClick(e);
        }
    }

    private Rectangle GetCheckBoxRect(Rectangle rect, Size glyphSize)
    {
        Rectangle result = new Rectangle();
        result.Size = glyphSize;
        result.X = rect.Width / 2 - glyphSize.Width / 2;
        result.Y = rect.Height / 2 - glyphSize.Height / 2;
        return result;
    }
    private bool IsOnCheckBox(Point point)
    {
        return checkBoxRect.Contains(point);
    }
}
