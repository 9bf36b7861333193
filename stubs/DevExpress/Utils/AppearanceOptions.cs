// Stand-in for the DevExpress WinForms controls: which appearance settings are in use.
using System;

namespace DevExpress.Utils;

public class AppearanceOptions
{
    private bool useBackColor;
    private bool useForeColor;
    private bool useFont;

    internal event EventHandler Changed;

    public bool UseBackColor
    {
        get => useBackColor;
        set => Set(ref useBackColor, value);
    }

    public bool UseForeColor
    {
        get => useForeColor;
        set => Set(ref useForeColor, value);
    }

    public bool UseFont
    {
        get => useFont;
        set => Set(ref useFont, value);
    }

    private void Set(ref bool field, bool value)
    {
        field = value;
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
