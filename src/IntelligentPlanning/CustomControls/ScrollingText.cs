/*
 * Scrolls one line of text across the control on a timer, step pixels per tick. It moves right to
 * left, left to right, or back and forth between the edges. position is the text's left x.
 * OnTextChanged resets it to the entry edge, Timer_Tick advances and wraps it, and OnPaint draws
 * the text there. Scrolling pauses while the text is empty or the control is hidden. It also
 * pauses while the mouse is over the control, if StopScrollOnMouseOver is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 滚动文字
    /// </summary>
    public class ScrollingText : Control
    {
        private readonly Timer timer = new Timer();
        /// <summary>
        /// position goes below 0 or past Width while the text is partly off screen.
        /// </summary>
        private float position;
        /// <summary>
        /// In bouncing mode the sign of step is the current direction and flips at each edge.
        /// </summary>
        private int step = 1;
        private ScrollDirection scrollDirection = ScrollDirection.RightToLeft;
        private VerticleTextPosition verticleTextPosition = VerticleTextPosition.Center;
        private bool stopScrollOnMouseOver;
        private bool mouseOver;

        public ScrollingText()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            timer.Interval = 25;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        [Category("Scrolling Text")]
        [Description("滚动显示的文字")]
        public string ScrollText
        {
            get { return Text; }
            set { Text = value ?? ""; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The text restarts just outside its entry edge. For left-to-right that is one text
            // width left of 0; otherwise it is the right edge, which bouncing mode also uses.
            position = scrollDirection == ScrollDirection.LeftToRight ? -TextWidth() : Width;
            Invalidate();
            base.OnTextChanged(e);
        }

        [Category("Scrolling Text")]
        public ScrollDirection ScrollDirection
        {
            get { return scrollDirection; }
            // Changing direction does not move position; scrolling continues from where the text
            // is.
            set { scrollDirection = value; }
        }

        [Category("Scrolling Text")]
        public VerticleTextPosition VerticleTextPosition
        {
            get { return verticleTextPosition; }
            set { verticleTextPosition = value; Invalidate(); }
        }

        [Category("Scrolling Text")]
        [Description("滚动间隔（毫秒）")]
        public int TextScrollSpeed
        {
            get { return timer.Interval; }
            // Values below 1 are raised to 1.
            set { timer.Interval = Math.Max(1, value); }
        }

        [Category("Scrolling Text")]
        [Description("每次滚动的像素")]
        public int TextScrollDistance
        {
            get { return step; }
            // The value is used as given. In bouncing mode it may read back negative after a turn.
            set { step = value; }
        }

        [Category("Scrolling Text")]
        public bool StopScrollOnMouseOver
        {
            get { return stopScrollOnMouseOver; }
            set { stopScrollOnMouseOver = value; }
        }

        private float TextWidth()
        {
            // Measured on every tick, so a new text or font takes effect at once.
            return TextRenderer.MeasureText(Text, Font).Width;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (Text == "" || (stopScrollOnMouseOver && mouseOver) || !Visible)
                return;
            float width = TextWidth();
            if (scrollDirection == ScrollDirection.RightToLeft)
            {
                position -= step;
                // Once the whole text has left the left edge, it restarts at the right edge. With
                // width 100, position -101 becomes Width.
                if (position < -width)
                    position = Width;
            }
            else if (scrollDirection == ScrollDirection.LeftToRight)
            {
                position += step;
                // Once the text has passed the right edge, it restarts one text width left of 0.
                if (position > Width)
                    position = -width;
            }
            else
            {
                // Bouncing: the text runs between the two edges and turns back at each.
                position += step;
                // With Width 300, width 100 and step 1, position 201 flips step to -1 and is
                // clamped back to 200.
                if (position + width > Width || position < 0)
                {
                    step = -step;
                    position = Math.Max(0, Math.Min(position, Width - width));
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size size = TextRenderer.MeasureText(Text, Font);
            // Top draws at 0 and Botom draws at the bottom; any other value centres the text.
            int y = verticleTextPosition == VerticleTextPosition.Top ? 0 : verticleTextPosition == VerticleTextPosition.Botom ? Height - size.Height : (Height - size.Height) / 2;
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point((int)position, y), ForeColor);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // mouseOver is read only by Timer_Tick, and only when StopScrollOnMouseOver is set.
            mouseOver = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOver = false;
            base.OnMouseLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
