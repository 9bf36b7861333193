// Stand-in for the DevExpress WinForms controls: a form with an appearance.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors;

public class XtraForm : Form
{
    public XtraForm()
    {
        Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
    }

    public AppearanceObject Appearance { get; } = new AppearanceObject();
}
