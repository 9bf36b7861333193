// Stand-in for the DevExpress WinForms controls: a keyboard shortcut.
using System.Windows.Forms;

namespace DevExpress.Utils;

public class KeyShortcut
{
    public KeyShortcut(Keys key)
    {
        Key = key;
    }

    public Keys Key { get; }
}
