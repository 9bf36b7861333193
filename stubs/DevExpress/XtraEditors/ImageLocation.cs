// Stand-in for the DevExpress WinForms controls: where an image sits on a button.
namespace DevExpress.XtraEditors;

public enum ImageLocation
{
    MiddleCenter
}
