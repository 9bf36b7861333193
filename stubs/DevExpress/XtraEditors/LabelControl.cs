// Stand-in for the DevExpress WinForms controls: a label that sizes itself to its text.
using System.Windows.Forms;

namespace DevExpress.XtraEditors;

public class LabelControl : Label
{
    public LabelControl()
    {
        AutoSize = true;
    }
}
