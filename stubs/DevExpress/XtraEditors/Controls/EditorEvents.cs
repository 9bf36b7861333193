// Stand-in for the DevExpress WinForms controls: event arguments and delegates of the editors.
using System;

namespace DevExpress.XtraEditors.Controls;

/// <summary>
/// Event arguments that carry the pressed button, or a value to validate that starts out valid.
/// </summary>
public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

public class ButtonPressedEventArgs : EventArgs
{
    public ButtonPressedEventArgs(EditorButton button)
    {
        Button = button;
    }

    public EditorButton Button { get; }
}

public class BaseContainerValidateEditorEventArgs : EventArgs
{
    public BaseContainerValidateEditorEventArgs(object value)
    {
        Value = value;
    }

    public object Value { get; set; }

    public bool Valid { get; set; } = true;

    public string ErrorText { get; set; }
}
