/*
 * A grid cell that computes where to draw its text so it is centered on the image of its owning
 * column. The image size and font come from that column. Text width is counted in character cells
 * rather than measured.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

internal class ImageButtonCell : DataGridViewTextBoxCell
{
    public ImageButtonCell()
    {
        this.IsReady = false;
    }

    /// <summary>
    /// Horizontal offset: half the image size, minus the display width times the font size over
    /// two, plus the display width minus 2. For example, with ImageSize 40, text "ab" and font size
    /// 9, this gives 20 - 9 + 0 = 11.
    /// </summary>
    public int CenterTextX()
    {
        return Convert.ToInt32((float)(this.GetImageColumn().ImageSize / 2) - (float)this.GetDisplayWidth(this.Value.ToString()) * this.GetImageColumn().TextFont.Size / 2f) + (this.GetDisplayWidth(this.Value.ToString()) - 2);
    }

    public int CenterTextY()
    {
        return Convert.ToInt32(this.GetImageColumn().ImageSize / 2 - this.GetImageColumn().TextFont.Height / 2) - 1;
    }

    /// <summary>
    /// Returns null if the owning column is not an ImageButtonColumn, so both centering methods
    /// then fail.
    /// </summary>
    public ImageButtonColumn GetImageColumn()
    {
        return this.OwningColumn as ImageButtonColumn;
    }

    /// <summary>
    /// For example, "ab中" gives 3 + 1 = 4.
    /// </summary>
    public int GetDisplayWidth(string text)
    {
        int num = text.Length;
        for (int i = 0; i < text.Length; i++)
        {
            if (Encoding.GetEncoding("gb2312").GetBytes(text.Substring(i, 1)).Length == 2)
            {
                num++;
            }
        }
        return num;
    }

    public bool IsReady;
}
