/*
 * A text box that accepts digits, one decimal point unless IsIntNum is set, and any extra
 * characters listed in AllowedChars. OnKeyPress filters typed keys. OnTextChanged cleans every
 * other change, such as a paste or an assignment. It reassigns Text, which runs it once more on
 * the cleaned value.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 数字输入框：只接受数字，IsIntNum 为 false 时还可输入一个小数点，AllowedChars 中的字符也可输入
    /// </summary>
    public class NumTextBox : TextBox
    {
        private bool isIntNum;
        private string allowedChars = "";

        [Category("Custom")]
        [DefaultValue(false)]
        [Description("是否只能输入整数")]
        public bool IsIntNum
        {
            get { return isIntNum; }
            set { isIntNum = value; }
        }

        [Category("Custom")]
        [DefaultValue("")]
        [Description("允许输入的其他字符")]
        public string AllowedChars
        {
            get { return allowedChars; }
            // Null becomes an empty string, so IsAllowed can always call IndexOf.
            set { allowedChars = value ?? ""; }
        }

        private bool IsAllowed(char c)
        {
            // Listed characters pass even in integer mode. With IsIntNum true and AllowedChars
            // ",-", the box takes "1-2" but not "1.5".
            return char.IsDigit(c) || (!isIntNum && c == '.') || allowedChars.IndexOf(c) >= 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control keys such as Backspace always pass. The one-point rule is dropped when '.'
            // is in AllowedChars. It ignores the selected text, which the key replaces: with "1.5"
            // fully selected, typing '.' is allowed.
            if (!char.IsControl(e.KeyChar))
            {
                // A second decimal point is refused like a letter.
                if (!IsAllowed(e.KeyChar) || (e.KeyChar == '.' && allowedChars.IndexOf('.') < 0 && Text.Remove(SelectionStart, SelectionLength).Contains(".")))
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        // Pasted or assigned text keeps only the characters that could have been typed.
        protected override void OnTextChanged(System.EventArgs e)
        {
            StringBuilder builder = new StringBuilder();
            // Only the first decimal point is kept, so pasting "1.2.3" gives "1.23".
            bool hasPoint = false;
            foreach (char c in Text)
            {
                if (!IsAllowed(c))
                    continue;
                if (c == '.' && allowedChars.IndexOf('.') < 0)
                {
                    if (hasPoint)
                        continue;
                    hasPoint = true;
                }
                builder.Append(c);
            }
            if (builder.ToString() != Text)
            {
                // The caret moves back by the number of removed characters. Pasting "12ab3" with
                // the caret at 5 gives "123" with the caret at 3.
                int start = System.Math.Max(0, SelectionStart - (Text.Length - builder.Length));
                Text = builder.ToString();
                SelectionStart = System.Math.Min(start, Text.Length);
                // Returning skips raising TextChanged for the rejected text; the assignment above
                // already raised it for the cleaned text.
                return;
            }
            base.OnTextChanged(e);
        }
    }
}
