// Stand-in for the DevExpress WinForms controls: the three-state boolean.
namespace DevExpress.Utils;

public enum DefaultBoolean
{
    True,
    False,
    Default
}
