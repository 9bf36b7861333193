// Stand-in for the DevExpress WinForms controls: a push button.
using System.Windows.Forms;

namespace DevExpress.XtraEditors;

public class SimpleButton : Button
{
}
