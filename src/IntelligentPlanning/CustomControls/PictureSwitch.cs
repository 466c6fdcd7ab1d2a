/*
 * Shows one image from Images at a time, zoomed to fit and centred. A timer, started in the
 * constructor, moves to the next image every Interval milliseconds, 3000 by default. The timer is
 * disposed with the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 图片轮播：Images 中的图片按 Interval 轮流显示
    /// </summary>
    public class PictureSwitch : Control
    {
        private readonly Timer timer = new Timer();
        private int index;
        /// <summary>
        /// Changing the list does not reset index; OnPaint wraps it with a modulo.
        /// </summary>
        public List<Image> Images = new List<Image>();

        public PictureSwitch()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            timer.Interval = 3000;
            timer.Tick += delegate
            {
                // With one image or none, a tick changes nothing and does not repaint.
                if (Images.Count > 1)
                {
                    // With 3 images the index runs 0, 1, 2, 0.
                    index = (index + 1) % Images.Count;
                    Invalidate();
                }
            };
            timer.Start();
        }

        [Category("Custom")]
        [Description("切换间隔（毫秒）")]
        public int Interval
        {
            get { return timer.Interval; }
            // Values under 100 are raised to 100.
            set { timer.Interval = Math.Max(100, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Images.Count == 0)
                return;
            // The modulo keeps the index valid if the list has shrunk since the last tick.
            Image image = Images[index % Images.Count];
            // Zoomed to fit, keeping the picture's proportions.
            float scale = Math.Min((float)Width / image.Width, (float)Height / image.Height);
            // A 400x200 image in a 200x200 control gets scale 0.5 and is drawn 200x100 at y 50.
            float w = image.Width * scale, h = image.Height * scale;
            e.Graphics.DrawImage(image, (Width - w) / 2, (Height - h) / 2, w, h);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
