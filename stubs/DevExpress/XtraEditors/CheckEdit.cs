// Stand-in for the DevExpress WinForms controls: a check box editor hosting a CheckBox.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors;

public class CheckEdit : BaseEdit
{
    private readonly CheckBox checkBox = new CheckBox();

    public CheckEdit()
    {
        checkBox.CheckedChanged += (s, e) =>
        {
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            RaiseEditValueChanged();
        };
        Host(checkBox);
        Attach(new CheckItem());
    }

    public event EventHandler CheckedChanged;

    public bool Checked
    {
        get => checkBox.Checked;
        set => checkBox.Checked = value;
    }

    public override string Text
    {
        get => checkBox.Text;
        set => checkBox.Text = value;
    }

    public override object EditValue
    {
        get => checkBox.Checked;
        set => checkBox.Checked = value is bool b ? b : value is string s && bool.TryParse(s, out var parsed) && parsed;
    }

    internal override void ApplyProperties()
    {
        base.ApplyProperties();
        checkBox.AutoCheck = !Properties.ReadOnly;
    }

    private sealed class CheckItem : RepositoryItem
    {
        public override BaseEdit CreateEditor()
        {
            var editor = new CheckEdit();
            editor.Attach(this);
            return editor;
        }
    }
}
