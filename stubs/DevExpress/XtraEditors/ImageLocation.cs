// Stand-in for the DevExpress WinForms controls: where an image sits on a button.
namespace DevExpress.XtraEditors;

public enum ImageLocation
{
    Default,
    TopCenter,
    TopLeft,
    TopRight,
    MiddleCenter,
    MiddleLeft,
    MiddleRight,
    BottomCenter,
    BottomLeft,
    BottomRight
}
