/*
 * A grid column that holds three images for the button states, one image size and one text font,
 * all used by its cells. The constructor sets these values and installs ImageButtonCell as the
 * template, so rows added to the column get that cell type. The Category and Description
 * attributes group and label the properties in a property grid.
 */
using System.Windows.Forms;
using System.Drawing;

internal class ImageButtonColumn : DataGridViewColumn
{
    [System.ComponentModel.Description("图形按下后的外观")]
    [System.ComponentModel.Category("外观")]
    public Image PressedImage
    {
        get
        {
            return this.pressedImage;
        }
        set
        {
            this.pressedImage = value;
        }
    }

    [System.ComponentModel.Category("外观")]
    [System.ComponentModel.Description("图形被选中的外观")]
    public Image SelectedImage
    {
        get
        {
            return this.selectedImage;
        }
        set
        {
            this.selectedImage = value;
        }
    }

    [System.ComponentModel.Description("图形的默认外观")]
    [System.ComponentModel.Category("外观")]
    public Image DefaultImage
    {
        get
        {
            return this.defaultImage;
        }
        set
        {
            this.defaultImage = value;
        }
    }

    [System.ComponentModel.Description("图形的大小")]
    [System.ComponentModel.Category("外观")]
    public int ImageSize
    {
        get
        {
            return this.imageSize;
        }
        set
        {
            this.imageSize = value;
        }
    }

    /// <summary>
    /// All three images are stored as given, with no null check.
    /// </summary>
    public ImageButtonColumn(Image defaultImage, Image selectedImage, Image pressedImage, int imageSize)
    {
        this.DefaultImage = defaultImage;
        this.SelectedImage = selectedImage;
        this.PressedImage = pressedImage;
        // This writes the backing field directly, which has the same effect as the ImageSize
        // setter.
        this.imageSize = imageSize;
        this.TextFont = new Font("微软雅黑", 9f);
        // ImageButtonCell.GetImageColumn casts back to this column type to read ImageSize and
        // TextFont.
        this.CellTemplate = new ImageButtonCell();
    }

    private Image defaultImage;

    private Image selectedImage;

    private Image pressedImage;

    private int imageSize;

    /// <summary>
    /// ImageButtonCell.CenterTextX uses its Size and CenterTextY uses its Height to center the
    /// text.
    /// </summary>
    public Font TextFont;
}
