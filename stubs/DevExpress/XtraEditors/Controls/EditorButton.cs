// Stand-in for the DevExpress WinForms controls: one button of a button editor.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls;

public class EditorButton
{
    public EditorButton()
        : this(ButtonPredefines.Ellipsis)
    {
    }

    public EditorButton(ButtonPredefines kind)
    {
        Kind = kind;
    }

    public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
        ImageLocation imageLocation, Image image, string imageUri, KeyShortcut shortcut,
        SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered,
        SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled,
        string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
    {
        // The image location, image URI, shortcut, appearances, super tip and transparency flag
        // are dropped here, whereas DevExpress keeps them on the button.
        Kind = kind;
        Caption = caption;
        Width = width;
        Enabled = enabled;
        Visible = visible;
        IsLeft = isLeft;
        Image = image;
        ToolTip = toolTip;
        Tag = tag;
    }

    public ButtonPredefines Kind { get; set; }

    public string Caption { get; set; }

    public int Width { get; set; } = -1;

    public bool Enabled { get; set; } = true;

    public bool Visible { get; set; } = true;

    public bool IsLeft { get; set; }

    public Image Image { get; set; }

    public string ToolTip { get; set; }

    public object Tag { get; set; }

    internal string DisplayText => !string.IsNullOrEmpty(Caption) ? Caption
        : Kind == ButtonPredefines.Combo || Kind == ButtonPredefines.DropDown ? "v" : "...";

    internal int LayoutWidth(Font font) =>
        Width > 0 ? Width : System.Math.Max(20, System.Windows.Forms.TextRenderer.MeasureText(DisplayText, font).Width + 8);
}
