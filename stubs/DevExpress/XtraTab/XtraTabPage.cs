// Stand-in for the DevExpress WinForms controls: a tab page with an image in its header.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab;

public class XtraTabPage : TabPage
{
    private Image image;

    public Image Image
    {
        get => image;
        set
        {
            image = value;
            (Parent as XtraTabControl)?.UpdatePageImage(this);
        }
    }
}
