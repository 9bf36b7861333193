// Stand-in for the DevExpress WinForms controls: a text editor hosting a TextBox.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors;

public class TextEdit : BaseEdit
{
    private readonly TextBox textBox = new TextBox();
    private string acceptedText = string.Empty;
    private bool reverting;

    public TextEdit()
    {
        textBox.TextChanged += OnTextBoxTextChanged;
        Host(textBox);
        Attach(CreateRepositoryItem());
    }

    public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

    public override string Text
    {
        get => textBox.Text;
        set => textBox.Text = value ?? string.Empty;
    }

    public override object EditValue
    {
        get => textBox.Text;
        set => textBox.Text = value == null || value == DBNull.Value ? string.Empty : value.ToString();
    }

    internal TextBox TextBox => textBox;

    public void SelectAll() => textBox.SelectAll();

    protected virtual RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemTextEdit();

    internal override void ApplyProperties()
    {
        base.ApplyProperties();
        if (base.Properties is RepositoryItemTextEdit item)
        {
            textBox.MaxLength = item.MaxLength > 0 ? item.MaxLength : 32767;
            textBox.ReadOnly = item.ReadOnly;
        }
    }

    private void OnTextBoxTextChanged(object sender, EventArgs e)
    {
        if (reverting)
        {
            return;
        }
        if (base.Properties is RepositoryItemTextEdit item && !item.Mask.Accepts(textBox.Text))
        {
            // The change breaks the mask: put the last accepted text back.
            reverting = true;
            int caret = Math.Max(0, textBox.SelectionStart - (textBox.Text.Length - acceptedText.Length));
            textBox.Text = acceptedText;
            textBox.SelectionStart = Math.Min(caret, acceptedText.Length);
            reverting = false;
            return;
        }
        acceptedText = textBox.Text;
        OnTextChanged(e);
        RaiseEditValueChanged();
    }
}
