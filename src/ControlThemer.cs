using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using IntelligentPlanning;

/// <summary>
/// Gives buttons, labels and radio buttons a flat look. A control's Tag holds the resource name of
/// a horizontal image strip with four equal frames, one per ImageState.
/// </summary>
class ControlThemer
{
    /// <summary>
    /// GetStateImage maps these to frames 0 to 3 through its switch, not through the numeric
    /// values, so renumbering them does not move frames.
    /// </summary>
    public enum ImageState
    {
        Normal = 1,
        FocusOver = 2,
        FocusDown = 3,
        Selected = 4
    }

    public static string DefaultTag()
    {
        return "";
    }

    public static void ApplyThemeToControls(List<Control> pImageControlList)
    {
        foreach (Control c in pImageControlList)
        {
            if (c is Button)
            {
                ApplyButtonStyle(c);
            }
            if (c is Label)
            {
                ApplyLabelStyle(c);
            }
            if (c is RadioButton)
            {
                ApplyRadioStyle(c);
            }
            // Labels are only recolored. Every other control gets the mouse handlers and its
            // background image from its Tag.
            if (!(c is Label))
            {
                if (c.Tag == null)
                {
                    continue;
                }
                c.MouseDown += new System.Windows.Forms.MouseEventHandler(m_MouseDown);
                c.MouseEnter += new System.EventHandler(m_MouseEnter);
                c.MouseLeave += new System.EventHandler(m_MouseLeave);
                c.MouseUp += new MouseEventHandler(m_MouseUp);

                String pKey = c.Tag.ToString();
                c.BackgroundImage = LoadImage(pKey);
                c.Invalidate();
            }
        }
    }

    public static void ApplyButtonStyle(Control control_0)
    {
        (control_0 as Button).FlatStyle = FlatStyle.Flat;
        (control_0 as Button).FlatAppearance.CheckedBackColor = (control_0 as Button).FlatAppearance.MouseOverBackColor = (control_0 as Button).FlatAppearance.MouseDownBackColor = Color.Transparent;
        (control_0 as Button).ForeColor = AppState.color_1;
        // An empty Tag keeps the mouse handlers from failing on Tag.ToString(). With an empty key,
        // LoadImage returns null and the background image is cleared.
        if ((control_0 as Button).Tag == null)
        {
            (control_0 as Button).Tag = DefaultTag();
        }
    }
    public static void ApplyLabelStyle(Control control_0)
    {
        (control_0 as Label).ForeColor = AppState.color_1;
    }

    public static void ApplyRadioStyle(Control control_0)
    {
        (control_0 as RadioButton).FlatStyle = FlatStyle.Flat;
        (control_0 as RadioButton).FlatAppearance.CheckedBackColor = (control_0 as RadioButton).FlatAppearance.MouseOverBackColor = (control_0 as RadioButton).FlatAppearance.MouseDownBackColor = Color.Transparent;
        (control_0 as RadioButton).ForeColor = AppState.color_1;
        if ((control_0 as RadioButton).Tag == null)
        {
            (control_0 as RadioButton).Tag = DefaultTag();
        }
        (control_0 as RadioButton).FlatAppearance.BorderSize = 0;
        (control_0 as RadioButton).CheckedChanged += new System.EventHandler(OnRadioCheckedChanged);
    }

    /// <summary>
    /// Description:选择监听
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public static void OnRadioCheckedChanged(object sender, EventArgs e)
    {
        RadioButton rb = sender as RadioButton;
        String pKey = rb.Tag.ToString();
        // A checked radio button shows the FocusDown frame, so it keeps a pressed look. The enter,
        // leave and up handlers keep to this rule.
        rb.BackgroundImage?.Dispose();
        rb.BackgroundImage = rb.Checked ? GetStateImage(pKey, ImageState.FocusDown) : GetStateImage(pKey, ImageState.Normal);
        rb.ForeColor = rb.Checked ? AppState.color_7 : AppState.color_1;
    }

    /// <summary>
    /// Description:鼠标监听
    /// </summary>
    /// <param name="control_0"></param>
    /// <param name="eventArgs_0"></param>
    private static void m_MouseEnter(object control_0, EventArgs eventArgs_0)
    {
        Control tClock_ = (control_0 as Control);
        String pKey = tClock_.Tag.ToString();
        Bitmap pBitmap = GetStateImage(pKey, ImageState.FocusOver);
        // A checked radio button keeps FocusDown while hovered, so hovering does not hide its
        // checked look.
        if (tClock_ is RadioButton)
        {
            RadioButton rb = (control_0 as RadioButton);
            if (rb.Checked)
                pBitmap = GetStateImage(pKey, ImageState.FocusDown);
        }
        tClock_.BackgroundImage?.Dispose();
        tClock_.BackgroundImage = pBitmap;
        tClock_.Invalidate();
    }

    /// <summary>
    /// Description:鼠标监听
    /// </summary>
    /// <param name="control_0"></param>
    /// <param name="eventArgs_0"></param>
    private static void m_MouseLeave(object control_0, EventArgs eventArgs_0)
    {
        Control tClock_ = (control_0 as Control);
        String pKey = (control_0 as Control).Tag.ToString();
        Bitmap pBitmap = GetStateImage(pKey, ImageState.Normal);
        if (tClock_ is RadioButton)
        {
            RadioButton rb = (control_0 as RadioButton);
            if (rb.Checked)
                pBitmap = GetStateImage(pKey, ImageState.FocusDown);
        }
        tClock_.BackgroundImage?.Dispose();
        tClock_.BackgroundImage = pBitmap;
        tClock_.Invalidate();
    }
    /// <summary>
    /// Description:鼠标监听
    /// </summary>
    /// <param name="control_0"></param>
    /// <param name="mouseEventArgs_0"></param>
    private static void m_MouseDown(object control_0, MouseEventArgs mouseEventArgs_0)
    {
        Control tClock_ = (control_0 as Control);
        String pKey = tClock_.Tag.ToString();
        // Every themed control shows FocusDown while pressed, checked or not.
        tClock_.BackgroundImage?.Dispose();
        tClock_.BackgroundImage = GetStateImage(pKey, ImageState.FocusDown);
        tClock_.Invalidate();
        return;
    }
    /// <summary>
    /// Description:鼠标监听
    /// </summary>
    /// <param name="control_0"></param>
    /// <param name="mouseEventArgs_0"></param>
    private static void m_MouseUp(object control_0, MouseEventArgs mouseEventArgs_0)
    {
        Control tClock_ = (control_0 as Control);
        String pKey = tClock_.Tag.ToString();
        // On release, a checked radio button goes back to FocusDown, not Normal.
        Bitmap pBitmap = GetStateImage(pKey, ImageState.Normal);
        if (tClock_ is RadioButton)
        {
            RadioButton rb = (control_0 as RadioButton);
            if (rb.Checked)
                pBitmap = GetStateImage(pKey, ImageState.FocusDown);
        }
        tClock_.BackgroundImage?.Dispose();
        tClock_.BackgroundImage = pBitmap;
        tClock_.Invalidate();
    }

    /// <summary>
    /// 根据图片名获取图片
    /// </summary>
    /// <param name="ImageName">图片名</param>
    /// <returns></returns>
    public static Bitmap LoadImage(String ImageName)
    {
        // A null or empty name gives null, and GetStateImage passes that on.
        // ResourceManager.GetObject also gives null for a name it does not hold. A resource that
        // is not a Bitmap makes the cast throw.
        if (ImageName == null || ImageName == "")
            return null;

        Bitmap b = (Bitmap)IntelligentPlanning.Properties.Resources.ResourceManager_0.GetObject(ImageName);

        return b;
    }
    /// <summary>
    /// 根据图片名及图片指针类型获取图片
    /// </summary>
    /// <param name="ImageName">图片名</param>
    /// <param name="eImagePointer">图片指针类型</param>
    /// <returns></returns>
    public static Bitmap GetStateImage(String ImageName, ImageState eImagePointer)
    {
        Bitmap pBitmap = LoadImage(ImageName);
        if (pBitmap == null)
            return null;
        int X方向 = 0;
        switch (eImagePointer)
        {
            case ImageState.Normal: X方向 = 0; break;
            case ImageState.FocusOver: X方向 = 1; break;
            case ImageState.FocusDown: X方向 = 2; break;
            case ImageState.Selected: X方向 = 3; break;
        }
        // The strip is split into four equal frames. For a 200 px strip, frames are 50 px wide and
        // FocusDown starts at x = 100. Integer division drops leftover pixels at the right edge.
        int width = pBitmap.Width / 4;
        Rectangle rectangle = new Rectangle(X方向 * width, 0, width, pBitmap.Height);
        // Each call returns a new bitmap cut from the strip, in the strip's pixel format; the
        // strip itself is released.
        Bitmap frame = pBitmap.Clone(rectangle, pBitmap.PixelFormat);
        pBitmap.Dispose();
        return frame;
    }
}
