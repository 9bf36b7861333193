// Stand-in for the DevExpress WinForms controls: colours and font of a visual element.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils;

public class AppearanceObject
{
    private Color backColor;
    private Color foreColor;
    private Font font;

    public AppearanceObject()
    {
        Options.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler Changed;

    public AppearanceOptions Options { get; } = new AppearanceOptions();

    public Color BackColor
    {
        get => backColor;
        // Unlike DevExpress, setting a colour or font here does not turn on its Options flag, so
        // ApplyTo, BackOr and ForeOr ignore it until that flag is set.
        set => Set(ref backColor, value);
    }

    public Color ForeColor
    {
        get => foreColor;
        set => Set(ref foreColor, value);
    }

    public Font Font
    {
        get => font;
        set => Set(ref font, value);
    }

    internal Color BackOr(Color fallback) => Options.UseBackColor && !backColor.IsEmpty ? backColor : fallback;

    internal Color ForeOr(Color fallback) => Options.UseForeColor && !foreColor.IsEmpty ? foreColor : fallback;

    internal void ApplyTo(Control control)
    {
        if (Options.UseBackColor && !backColor.IsEmpty)
        {
            control.BackColor = backColor;
        }
        if (Options.UseForeColor && !foreColor.IsEmpty)
        {
            control.ForeColor = foreColor;
        }
        if (Options.UseFont && font != null)
        {
            control.Font = font;
        }
    }

    private void Set<T>(ref T field, T value)
    {
        field = value;
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
