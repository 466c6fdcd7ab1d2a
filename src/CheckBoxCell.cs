/*
 * Draws a cell as a centred check box glyph with hover highlighting, and flips its value when the
 * glyph is clicked. Paint records the glyph rectangle that the mouse handlers hit-test, so hover
 * and click detection depend on an earlier paint. A toggle is then reported to the owning
 * HeaderCheckBoxColumn, while clicks elsewhere go to the base cell.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

class CheckBoxCell : DataGridViewCheckBoxCell
{
    private bool mouseOverBox;
    private Rectangle checkBoxRect;
    public bool Checked
    {
        get
        {
            // A null Value converts to false, so an unset cell reads as unchecked.
            return System.Convert.ToBoolean(this.Value);
        }
        set
        {
            this.Value = value;
        }
    }

    public CheckBoxCell()
        : base()
    {
        mouseOverBox = false;
    }
    public HeaderCheckBoxColumn GetOwningColumn()
    {
        return this.OwningColumn as HeaderCheckBoxColumn;
    }
    /// <summary>
    /// Gives one of four states from checked and hover; the state sets both the glyph size and its
    /// look.
    /// </summary>
    public CheckBoxState GetCheckBoxState()
    {
        if (!Checked)
        {
            if (mouseOverBox)
            {
                return CheckBoxState.UncheckedHot;
            }
            else
            {
                return CheckBoxState.UncheckedNormal;
            }
        }
        else
        {
            if (!mouseOverBox)
            {
                return CheckBoxState.CheckedNormal;
            }
            else
            {
                return CheckBoxState.CheckedHot;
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
        // Paints the background and border itself instead of calling the base painter, using the
        // selection colour when the cell is selected.
        Color back = cellStyle.BackColor;

        if (this.DataGridView.SelectedCells.Contains(this))
            back = cellStyle.SelectionBackColor;

        using (SolidBrush brush = new SolidBrush(back))
            graphics.FillRectangle(brush, cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);
        PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

        // A 100x20 cell with a 13x13 glyph gives an offset of (44, 4), kept relative to the cell;
        // drawing adds the cell origin.
        checkBoxRect = GetCheckBoxRect(
            cellBounds,
            CheckBoxRenderer.GetGlyphSize(graphics, GetCheckBoxState()));

        CheckBoxRenderer.DrawCheckBox(graphics,
            new Point(cellBounds.X + checkBoxRect.X,
                cellBounds.Y + checkBoxRect.Y),
            GetCheckBoxState());

    }

    protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
    {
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
            Checked = !Checked;
            this.DataGridView.InvalidateCell(this);
            // Needs an owning HeaderCheckBoxColumn, which is told after the value has already
            // flipped.
            this.GetOwningColumn().UpdateHeaderCheckState(this, e);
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

    /// <summary>
    /// Points from cell mouse events are relative to the cell, like checkBoxRect. That rectangle is
    /// empty and matches nothing until the first paint.
    /// </summary>
    private bool IsOnCheckBox(Point point)
    {
        return checkBoxRect.Contains(point);
    }
}
