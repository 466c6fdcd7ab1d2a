/*
 * Themes WinForms controls with white text, flat transparent styles and bitmap backgrounds cut
 * from image strips stored as project resources. A control's Tag names its resource, and each
 * strip holds four equal frames side by side for the normal, hover, pressed and selected looks.
 * ApplyThemeToControls styles each control and wires mouse handlers that swap the background frame
 * on enter, leave, down and up. Radio buttons also swap frames on check changes and keep the
 * pressed frame while checked. Every swap disposes the previous background, because each frame is
 * a fresh bitmap owned by the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using IntelligentPlanning;

class ControlThemer
{
    /// <summary>
    /// Values start at 1 and are not used as frame indexes; GetStateImage maps them to frames 0 to
    /// 3.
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
            // Buttons and radio buttons reach this point with a non-null Tag, because their style
            // methods default it. Other non-label controls without a Tag get no handlers and no
            // image. Each call subscribes the handlers again, so a control should pass through
            // here once.
            if (!(c is Label))
            {
                if (c.Tag == null)
                {
                    continue;
                }
                c.MouseDown += OnControlMouseDown;
                c.MouseEnter += OnControlMouseEnter;
                c.MouseLeave += OnControlMouseLeave;
                c.MouseUp += OnControlMouseUp;

                String pKey = c.Tag.ToString();
                // The first background is the whole resource image, not a single frame; frames
                // appear once a handler runs. An empty Tag yields no image.
                c.BackgroundImage = LoadImage(pKey);
                c.Invalidate();
            }
        }
    }

    public static void ApplyButtonStyle(Control pControl)
    {
        Button button = pControl as Button;
        button.FlatStyle = FlatStyle.Flat;
        // Transparent flat colours leave the background image visible while the button is hovered,
        // pressed or checked.
        button.FlatAppearance.CheckedBackColor = button.FlatAppearance.MouseOverBackColor = button.FlatAppearance.MouseDownBackColor = Color.Transparent;
        button.ForeColor = AppState.WhiteColor;
        if (button.Tag == null)
        {
            button.Tag = DefaultTag();
        }
    }
    public static void ApplyLabelStyle(Control pControl)
    {
        (pControl as Label).ForeColor = AppState.WhiteColor;
    }

    public static void ApplyRadioStyle(Control pControl)
    {
        RadioButton rb = pControl as RadioButton;
        rb.FlatStyle = FlatStyle.Flat;
        rb.FlatAppearance.CheckedBackColor = rb.FlatAppearance.MouseOverBackColor = rb.FlatAppearance.MouseDownBackColor = Color.Transparent;
        rb.ForeColor = AppState.WhiteColor;
        if (rb.Tag == null)
        {
            rb.Tag = DefaultTag();
        }
        rb.FlatAppearance.BorderSize = 0;
        // The handler is subscribed here, so applying the radio style twice also doubles this
        // handler.
        rb.CheckedChanged += OnRadioCheckedChanged;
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
        // Disposing the replaced frame keeps each check change from leaking a bitmap.
        rb.BackgroundImage?.Dispose();
        rb.BackgroundImage = rb.Checked ? GetStateImage(pKey, ImageState.FocusDown) : GetStateImage(pKey, ImageState.Normal);
        rb.ForeColor = rb.Checked ? AppState.CheckedRadioColor : AppState.WhiteColor;
    }

    /// <summary>
    /// Description:鼠标监听
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void OnControlMouseEnter(object sender, EventArgs e)
    {
        Control control = (sender as Control);
        String pKey = control.Tag.ToString();
        // A checked radio button keeps its pressed frame on hover, as it does in the leave and up
        // handlers.
        Bitmap image = GetStateImage(pKey, ImageState.FocusOver);
        if (control is RadioButton)
        {
            RadioButton rb = (sender as RadioButton);
            if (rb.Checked)
                image = GetStateImage(pKey, ImageState.FocusDown);
        }
        control.BackgroundImage?.Dispose();
        control.BackgroundImage = image;
        control.Invalidate();
    }

    /// <summary>
    /// Description:鼠标监听
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void OnControlMouseLeave(object sender, EventArgs e)
    {
        Control control = (sender as Control);
        String pKey = control.Tag.ToString();
        Bitmap image = GetStateImage(pKey, ImageState.Normal);
        if (control is RadioButton)
        {
            RadioButton rb = (sender as RadioButton);
            if (rb.Checked)
                image = GetStateImage(pKey, ImageState.FocusDown);
        }
        control.BackgroundImage?.Dispose();
        control.BackgroundImage = image;
        control.Invalidate();
    }
    /// <summary>
    /// Description:鼠标监听
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void OnControlMouseDown(object sender, MouseEventArgs e)
    {
        Control control = (sender as Control);
        String pKey = control.Tag.ToString();
        // Pressing shows the pressed frame for any control, checked or not.
        control.BackgroundImage?.Dispose();
        control.BackgroundImage = GetStateImage(pKey, ImageState.FocusDown);
        control.Invalidate();
    }
    /// <summary>
    /// Description:鼠标监听
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void OnControlMouseUp(object sender, MouseEventArgs e)
    {
        Control control = (sender as Control);
        String pKey = control.Tag.ToString();
        Bitmap image = GetStateImage(pKey, ImageState.Normal);
        if (control is RadioButton)
        {
            RadioButton rb = (sender as RadioButton);
            if (rb.Checked)
                image = GetStateImage(pKey, ImageState.FocusDown);
        }
        control.BackgroundImage?.Dispose();
        control.BackgroundImage = image;
        control.Invalidate();
    }

    /// <summary>
    /// 根据图片名获取图片
    /// </summary>
    /// <param name="pImageName">图片名</param>
    /// <returns></returns>
    public static Bitmap LoadImage(String pImageName)
    {
        // Null or empty names return null. A name missing from the resources also yields null,
        // which becomes a cleared background.
        if (pImageName == null || pImageName == "")
            return null;

        return (Bitmap)IntelligentPlanning.Properties.Resources.ResourceManager.GetObject(pImageName);
    }
    /// <summary>
    /// 根据图片名及图片指针类型获取图片
    /// </summary>
    /// <param name="pImageName">图片名</param>
    /// <param name="pState">图片指针类型</param>
    /// <returns></returns>
    public static Bitmap GetStateImage(String pImageName, ImageState pState)
    {
        Bitmap strip = LoadImage(pImageName);
        if (strip == null)
            return null;
        int frameIndex = 0;
        switch (pState)
        {
            case ImageState.Normal: frameIndex = 0; break;
            case ImageState.FocusOver: frameIndex = 1; break;
            case ImageState.FocusDown: frameIndex = 2; break;
            case ImageState.Selected: frameIndex = 3; break;
        }
        // A 400x30 strip gives 100-pixel frames, so FocusDown cuts (200, 0, 100, 30). When the
        // width is not divisible by 4, the leftover rightmost columns are never used.
        int width = strip.Width / 4;
        Rectangle rectangle = new Rectangle(frameIndex * width, 0, width, strip.Height);
        // Each call returns a new bitmap cut from the strip, in the strip's pixel format; the
        // strip itself is released.
        Bitmap frame = strip.Clone(rectangle, strip.PixelFormat);
        strip.Dispose();
        return frame;
    }
}
