// Stand-in for the DevExpress WinForms controls: settings of a text editor with buttons.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository;

/// <summary>
/// Adds buttons and a text style, whose changes notify attached editors, and passes button clicks
/// on to ButtonClick.
/// </summary>
public class RepositoryItemButtonEdit : RepositoryItemTextEdit
{
    private TextEditStyles textEditStyle;

    public RepositoryItemButtonEdit()
    {
        Buttons.CollectionChanged += (s, e) => NotifyChanged();
    }

    public event ButtonPressedEventHandler ButtonClick;

    public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

    public TextEditStyles TextEditStyle
    {
        get => textEditStyle;
        set => Set(ref textEditStyle, value);
    }

    public override BaseEdit CreateEditor() => Bind(new ButtonEdit());

    internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
}
