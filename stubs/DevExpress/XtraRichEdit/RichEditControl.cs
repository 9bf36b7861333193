// Stand-in for the DevExpress WinForms controls: a rich text viewer/editor hosting a RichTextBox.
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit;

public class RichEditControl : Control
{
    private readonly RichTextBox box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };

    public RichEditControl()
    {
        Controls.Add(box);
    }

    /// <summary>Null until a document was loaded; then the hosted document.</summary>
    public object Document { get; private set; }

    public override string Text
    {
        get => box.Text;
        set => box.Text = value;
    }

    public bool ReadOnly
    {
        get => box.ReadOnly;
        set => box.ReadOnly = value;
    }

    public void LoadDocument(string fileName)
    {
        var content = File.ReadAllText(fileName);
        if (content.StartsWith(@"{\rtf"))
        {
            box.Rtf = content;
        }
        else
        {
            box.Text = content;
        }
        Document = box;
    }
}
