/*
 * Extends a text box with a small flat button at its right edge and re-raises the button's clicks
 * as MoreButtonClick. The constructor widens the padding and calls OnCreateControl itself, so the
 * button exists straight away. The Contains check stops a second button from being added when the
 * framework calls OnCreateControl again. GetButtonImage and SetButtonImage read and replace the
 * button's icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

class MoreButtonTextBox: TextBox
{
    /// <summary>
    /// 按钮宽度
    /// </summary>
    public const int ButtonWidth = 25;
    /// <summary>
    /// 显示按钮
    /// </summary>
    private Button moreButton;
    /// <summary>
    /// 显示按钮被点击事件
    /// </summary>
    public event EventHandler<EventArgs> MoreButtonClick;
    //显示按钮显示的图标
    public Image GetButtonImage()
    {
        return this.moreButton.Image;
    }
    public void SetButtonImage(Image image)
    {
        if (this.moreButton.Image != image)
            this.moreButton.Image = image;
    }
    public MoreButtonTextBox()
    {
        //间隔的Padding来描绘出图标
        Padding padding = base.Padding;
        base.Padding = new Padding(
            padding.Left + 100,
            padding.Top,
            padding.Right + 100,
            padding.Bottom);
        // Building the button here rather than waiting for handle creation lets the image
        // accessors work right after construction.
        this.OnCreateControl();
    }
    /// <summary>
    /// 设置鼠标不会出现输入法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MoreButton_MouseEnter(object sender, EventArgs e)
    {
        // Shows the default arrow instead of the text box's text cursor while the pointer is over
        // the button.
        this.moreButton.Cursor = Cursors.Default;
    }
    /// <summary>
    /// 转发事件到外部使用者
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void MoreButton_Click(object sender, EventArgs e)
    {
        // Passes the button, not the text box, as sender.
        if (this.MoreButtonClick != null)
            this.MoreButtonClick(sender, e);
    }
    protected override void OnCreateControl()
    {
        if (!this.Controls.Contains(this.moreButton))
        {
            //Padding前方的按钮，用于显示对应的图标
            this.moreButton = new Button();
            this.moreButton.Width = ButtonWidth;
            this.moreButton.Font = new Font("Tahoma", 9f);
            this.moreButton.ImageAlign = ContentAlignment.MiddleCenter;
            this.moreButton.FlatStyle = FlatStyle.Flat;
            this.moreButton.FlatAppearance.BorderSize = 0;
            // Matching the pressed and hover colours to the box background keeps the flat button
            // from changing colour when used.
            this.moreButton.FlatAppearance.MouseDownBackColor = base.BackColor;
            this.moreButton.FlatAppearance.MouseOverBackColor = base.BackColor;
            this.Controls.Add(this.moreButton);
            this.moreButton.MouseEnter += this.MoreButton_MouseEnter;
            this.moreButton.Click += this.MoreButton_Click;
            this.moreButton.Top = -1;
            try //设置按钮显示的图标
            {
                // If this assignment throws, the empty catch leaves the button without an icon.
                this.moreButton.Image = IntelligentPlanning.Properties.Resources.BtnMore2;
            }
            catch (Exception)
            {
            }
            this.moreButton.Height = this.Height;
            // For a 120-pixel-wide box, Left = 120 - 25 - 2 = 93, and the anchors keep the button
            // there as the box resizes.
            this.moreButton.Left = this.Width - this.moreButton.Width - 2;
            this.moreButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        }
        base.OnCreateControl();
    }
}
