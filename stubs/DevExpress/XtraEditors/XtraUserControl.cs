// Stand-in for the DevExpress WinForms controls: a user control with an appearance.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors;

public class XtraUserControl : UserControl
{
    public XtraUserControl()
    {
        Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
    }

    public AppearanceObject Appearance { get; } = new AppearanceObject();
}
