/*
 * Draws one row of draw results, a square in the number's colour for each number, with the number
 * in white. The constructor fixes how many cells there are, and LoadOpenData copies the numbers
 * and repaints. OnPaint sizes the squares from the control's current height and width. The two
 * subclasses only set the count to 10 or 6.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 开奖号码一行：每个号码画成带号码颜色的小方块
    /// </summary>
    public class PKCodeLineSmall : UserControl
    {
        // 1 到 10 号的颜色
        private static readonly Color[] CodeColors = { Color.FromArgb(230, 222, 0), Color.FromArgb(0, 146, 221), Color.FromArgb(77, 77, 77), Color.FromArgb(255, 118, 0), Color.FromArgb(23, 226, 229), Color.FromArgb(80, 82, 255), Color.FromArgb(191, 191, 191), Color.FromArgb(255, 43, 0), Color.FromArgb(120, 11, 0), Color.FromArgb(7, 191, 0) };
        private List<string> codeList = new List<string>();
        /// <summary>
        /// Both subclasses pass a positive count, which OnPaint divides the width by.
        /// </summary>
        private readonly int codeCount;

        protected PKCodeLineSmall(int count)
        {
            codeCount = count;
            DoubleBuffered = true;
            Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            // Each number gets a 28-pixel cell, so 10 numbers make the control 280 by 28.
            Size = new Size(count * 28, 28);
        }

        /// <summary>
        /// 显示开奖号码
        /// </summary>
        public void LoadOpenData(List<string> pCodeList)
        {
            // The list is copied, so later changes to the caller's list show only after another
            // LoadOpenData call. Null shows an empty row.
            codeList = new List<string>(pCodeList ?? new List<string>());
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The side is the smaller of height minus 4 and cell width minus 4, but never under 8.
            // At 280 by 28 with 10 numbers, both give 24.
            int size = System.Math.Max(8, System.Math.Min(Height - 4, Width / codeCount - 4));
            // Numbers past codeCount are not drawn.
            for (int i = 0; i < codeList.Count && i < codeCount; i++)
            {
                Rectangle rect = new Rectangle(2 + i * (size + 4), (Height - size) / 2, size, size);
                int number;
                // Only whole numbers 1 to 10 get their own colour. "0", "11" or text that is not a
                // number is drawn grey.
                Color back = int.TryParse(codeList[i], out number) && number >= 1 && number <= CodeColors.Length ? CodeColors[number - 1] : Color.Gray;
                using (Brush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, rect);
                TextRenderer.DrawText(e.Graphics, codeList[i], Font, rect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>
    /// PK10 开奖号码（10 个）
    /// </summary>
    public class PK10CodeLineSmall : PKCodeLineSmall
    {
        public PK10CodeLineSmall() : base(10)
        {
        }
    }

    /// <summary>
    /// PK6 开奖号码（6 个）
    /// </summary>
    public class PK6CodeLineSmall : PKCodeLineSmall
    {
        public PK6CodeLineSmall() : base(6)
        {
        }
    }
}
