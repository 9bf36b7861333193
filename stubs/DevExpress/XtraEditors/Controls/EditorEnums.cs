// Stand-in for the DevExpress WinForms controls: enums of the editor controls.
namespace DevExpress.XtraEditors.Controls;

public enum ButtonPredefines
{
    Glyph,
    Ellipsis,
    Combo,
    DropDown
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
    NoAction
}
