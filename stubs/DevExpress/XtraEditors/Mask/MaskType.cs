// Stand-in for the DevExpress WinForms controls: kinds of input masks.
namespace DevExpress.XtraEditors.Mask;

public enum MaskType
{
    None,
    RegEx
}
