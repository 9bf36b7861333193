// Stand-in for the DevExpress WinForms controls: a text editor hosting a TextBox.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors;

public class TextEdit : BaseEdit
{
    private string acceptedText = string.Empty;

    public TextEdit()
    {
        TextBox.TextChanged += OnTextBoxTextChanged;
        Host(TextBox);
        Attach(CreateRepositoryItem());
    }

    public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

    public override string Text
    {
        get => TextBox.Text;
        set => TextBox.Text = value;
    }

    public override object EditValue
    {
        get => TextBox.Text;
        set => TextBox.Text = value?.ToString();
    }

    internal TextBox TextBox { get; } = new TextBox();

    public void SelectAll() => TextBox.SelectAll();

    protected virtual RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemTextEdit();

    internal override void ApplyProperties()
    {
        base.ApplyProperties();
        // A MaxLength of 0 caps the text at 32767 characters here, whereas in DevExpress 0 means
        // no limit.
        TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        TextBox.ReadOnly = Properties.ReadOnly;
    }

    private void OnTextBoxTextChanged(object sender, EventArgs e)
    {
        if (!Properties.Mask.Accepts(TextBox.Text))
        {
            // The change breaks the mask: put the last accepted text back.
            int caret = TextBox.SelectionStart - (TextBox.Text.Length - acceptedText.Length);
            TextBox.Text = acceptedText;
            TextBox.SelectionStart = Math.Max(0, Math.Min(caret, acceptedText.Length));
            return;
        }
        acceptedText = TextBox.Text;
        OnTextChanged(e);
        RaiseEditValueChanged();
    }
}
