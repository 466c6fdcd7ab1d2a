/*
 * Lists every code of digitCount digits that passes the filters the user types in. The constructor
 * lays out one box of allowed digits per position, then a sum box, a span box and a repeat
 * checkbox. The button runs GetShrinkList and shows the codes it returns, separated by spaces,
 * with their count. GetShrinkList walks all 10^digitCount codes in ascending order and drops each
 * code that fails a filter. ShrinkEX and ShrinkSX only pick two or three positions and their
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 缩水：按每位的可选号码、和值、跨度和重号条件，列出全部符合的号码
    /// </summary>
    public class ShrinkBase : RegUserControl
    {
        /// <summary>
        /// Fixes both the number of position boxes and the search range, which is 10^digitCount
        /// codes.
        /// </summary>
        private readonly int digitCount;
        private readonly List<NumTextBox> positionBoxes = new List<NumTextBox>();
        private TextBox Txt_Sum;
        private TextBox Txt_Span;
        private CheckBox Ckb_Repeat;
        private Button Btn_Shrink;
        private Label Lbl_CountValue;
        private TextBox Txt_Result;

        protected ShrinkBase(int pDigitCount, string[] pPositionNames)
        {
            digitCount = pDigitCount;
            Font = new Font("微软雅黑", 9f);
            Size = new Size(700, 400);
            // The height leaves a 32-pixel row for each position, one for sum and one for span,
            // plus 40 for the button row. Three positions give 40 + 32 * 5 = 200.
            Panel top = new Panel { Dock = DockStyle.Top, Height = 40 + 32 * (pDigitCount + 2), Name = "Pnl_Top" };
            for (int i = 0; i < pDigitCount; i++)
            {
                top.Controls.Add(new Label { AutoSize = true, Location = new Point(5, 12 + i * 32), Text = pPositionNames[i] + "：" });
                // Each box starts with all ten digits, so a position left alone filters nothing. A
                // cleared box lets no code through.
                NumTextBox box = new NumTextBox { IsIntNum = true, Location = new Point(80, 8 + i * 32), Size = new Size(200, 25), Text = "0123456789", Name = "Txt_Position" + (i + 1) };
                positionBoxes.Add(box);
                top.Controls.Add(box);
            }
            int y = 8 + pDigitCount * 32;
            top.Controls.Add(new Label { AutoSize = true, Location = new Point(5, y + 4), Text = "和值：" });
            // Commas are allowed so that several sums can be entered; GetIntList reads the text.
            Txt_Sum = new NumTextBox { IsIntNum = true, AllowedChars = ",", Location = new Point(80, y), Size = new Size(200, 25), Name = "Txt_Sum" };
            top.Controls.Add(Txt_Sum);
            top.Controls.Add(new Label { AutoSize = true, Location = new Point(290, y + 4), ForeColor = Color.Gray, Text = "多个用逗号隔开，不填不限" });
            y += 32;
            top.Controls.Add(new Label { AutoSize = true, Location = new Point(5, y + 4), Text = "跨度：" });
            Txt_Span = new NumTextBox { IsIntNum = true, AllowedChars = ",", Location = new Point(80, y), Size = new Size(200, 25), Name = "Txt_Span" };
            top.Controls.Add(Txt_Span);
            Ckb_Repeat = new CheckBox { AutoSize = true, Location = new Point(290, y + 2), Text = "排除重号", Name = "Ckb_Repeat" };
            top.Controls.Add(Ckb_Repeat);
            y += 32;
            Btn_Shrink = new Button { Location = new Point(80, y), Size = new Size(80, 27), Text = "缩水", Name = "Btn_Shrink" };
            Btn_Shrink.Click += delegate
            {
                List<string> list = GetShrinkList();
                Txt_Result.Text = string.Join(" ", list);
                Lbl_CountValue.Text = string.Format("共 {0} 注", list.Count);
            };
            top.Controls.Add(Btn_Shrink);
            Lbl_CountValue = new Label { AutoSize = true, Location = new Point(175, y + 5), Text = "共 0 注", Name = "Lbl_CountValue" };
            top.Controls.Add(Lbl_CountValue);
            Txt_Result = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = SystemColors.Window, Name = "Txt_Result" };
            // Added before the top panel so that the panel docks first and this fill box takes
            // only the space below it.
            Controls.Add(Txt_Result);
            Controls.Add(top);
            // Only the filter inputs are listed here; the button, the count label and the result
            // box are left out.
            regControlList = new List<Control>(positionBoxes) { Txt_Sum, Txt_Span, Ckb_Repeat };
        }

        /// <summary>
        /// Splits on commas, drops empty pieces and quietly skips any piece that is not an integer,
        /// so "5,,x,12" gives [5, 12]. An empty box gives an empty list, which GetShrinkList takes
        /// as no limit.
        /// </summary>
        private static List<int> GetIntList(string pText)
        {
            List<int> list = new List<int>();
            foreach (string item in pText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int value;
                if (int.TryParse(item, out value))
                    list.Add(value);
            }
            return list;
        }

        /// <summary>
        /// 缩水后的号码，按从小到大排列
        /// </summary>
        public List<string> GetShrinkList()
        {
            List<string> result = new List<string>();
            List<int> sumList = GetIntList(Txt_Sum.Text);
            List<int> spanList = GetIntList(Txt_Span.Text);
            int total = (int)Math.Pow(10, digitCount);
            for (int n = 0; n < total; n++)
            {
                // Left padding keeps the leading zeros so that each character lines up with one
                // position box: with three digits, 7 becomes "007".
                string code = n.ToString().PadLeft(digitCount, '0');
                bool ok = true;
                for (int i = 0; i < digitCount && ok; i++)
                    ok = positionBoxes[i].Text.IndexOf(code[i]) >= 0;
                if (!ok)
                    continue;
                List<int> digits = code.Select(c => c - '0').ToList();
                // Sum filter: "123" has a sum of 6 and is kept only if 6 is among the entered
                // sums.
                if (sumList.Count > 0 && !sumList.Contains(digits.Sum()))
                    continue;
                // Span is the largest digit minus the smallest, so "193" has a span of 8.
                if (spanList.Count > 0 && !spanList.Contains(digits.Max() - digits.Min()))
                    continue;
                // Fewer distinct digits than positions means a digit repeats. With the box
                // checked, "112" is dropped and "123" stays.
                if (Ckb_Repeat.Checked && digits.Distinct().Count() < digitCount)
                    continue;
                // Codes are added as n grows, which is why the result is ascending.
                result.Add(code);
            }
            return result;
        }
    }

    /// <summary>
    /// 二星缩水
    /// </summary>
    public class ShrinkEX : ShrinkBase
    {
        /// <summary>
        /// The first label and box filter the first character of each code, the tens; the second
        /// filter the last, the units.
        /// </summary>
        public ShrinkEX() : base(2, new string[] { "十位", "个位" })
        {
            Name = "ShrinkEX";
        }
    }

    /// <summary>
    /// 三星缩水
    /// </summary>
    public class ShrinkSX : ShrinkBase
    {
        /// <summary>
        /// The boxes follow the code's characters from left to right: hundreds, tens, then units.
        /// </summary>
        public ShrinkSX() : base(3, new string[] { "百位", "十位", "个位" })
        {
            Name = "ShrinkSX";
        }
    }
}
