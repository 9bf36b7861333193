// Stand-in for the DevExpress WinForms controls: enums of the editor controls.
namespace DevExpress.XtraEditors.Controls;

public enum ButtonPredefines
{
    Glyph,
    Close,
    Right,
    Left,
    Up,
    Down,
    Ok,
    Plus,
    Minus,
    Redo,
    Undo,
    Delete,
    Search,
    Clear,
    Separator,
    Ellipsis,
    Combo,
    DropDown,
    SpinUp,
    SpinDown,
    SpinRight,
    SpinLeft
}

public enum TextEditStyles
{
    Standard,
    DisableTextEditor,
    HideTextEditor
}

public enum ExceptionMode
{
    DisplayError,
    ThrowException,
    NoAction,
    Ignore
}
