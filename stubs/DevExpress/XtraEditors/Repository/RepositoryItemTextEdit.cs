// Stand-in for the DevExpress WinForms controls: settings of a text editor.
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository;

public class RepositoryItemTextEdit : RepositoryItem
{
    private int maxLength;

    public MaskProperties Mask { get; } = new MaskProperties();

    public int MaxLength
    {
        get => maxLength;
        set => Set(ref maxLength, value);
    }

    public override BaseEdit CreateEditor() => Bind(new TextEdit());
}
