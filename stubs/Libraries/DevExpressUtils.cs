// Stand-in for the DevExpress.Utils ToolTipController of the DevExpress library, which can't be had here.
// Only the members FrmQSGain calls: control tooltips through a WinForms ToolTip, and a hint window
// with a bold title shown beside the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : IDisposable
    {
        private readonly ToolTip toolTip = new ToolTip();
        private HintWindow hintWindow;
        /// <summary>
        /// Set but never read in this stub, so no beak is ever drawn, unlike DevExpress, where true
        /// shows the tooltip as a callout with a beak pointing at its target.
        /// </summary>
        public bool ShowBeak;

        public int AutoPopDelay
        {
            get => toolTip.AutoPopDelay;
            set => toolTip.AutoPopDelay = value;
        }

        public void SetToolTip(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }

        public void ShowHint(string text, string title)
        {
            if (hintWindow == null || hintWindow.IsDisposed)
                hintWindow = new HintWindow();
            hintWindow.ShowAt(text, title, Cursor.Position);
        }

        public void HideHint()
        {
            if (hintWindow != null && !hintWindow.IsDisposed && hintWindow.Visible)
                hintWindow.Hide();
        }

        public void Dispose()
        {
            toolTip.Dispose();
            if (hintWindow != null)
                hintWindow.Dispose();
        }

        private class HintWindow : Form
        {
            private string hintText = "";
            private string hintTitle = "";
            private readonly Font titleFont = new Font("微软雅黑", 9f, FontStyle.Bold);

            public HintWindow()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                BackColor = SystemColors.Info;
                Font = new Font("微软雅黑", 9f);
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override bool ShowWithoutActivation => true;

            public void ShowAt(string text, string title, Point mouse)
            {
                hintText = text;
                hintTitle = title;
                Size titleSize = TextRenderer.MeasureText(title, titleFont);
                Size textSize = TextRenderer.MeasureText(text, Font);
                Size = new Size(Math.Max(titleSize.Width, textSize.Width) + 12, titleSize.Height + textSize.Height + 10);
                Location = new Point(mouse.X + 16, mouse.Y + 16);
                if (!Visible)
                    Show();
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                Size titleSize = TextRenderer.MeasureText(hintTitle, titleFont);
                TextRenderer.DrawText(e.Graphics, hintTitle, titleFont, new Point(5, 4), SystemColors.InfoText);
                TextRenderer.DrawText(e.Graphics, hintText, Font, new Point(5, 6 + titleSize.Height), SystemColors.InfoText);
            }
        }
    }
}
