// Stand-in for the DevExpress WinForms controls: a rich tooltip (kept as a placeholder).
namespace DevExpress.Utils;

public class SuperToolTip
{
}
