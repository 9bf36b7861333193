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
        // Only ReadOnly and Appearance of the item matter here.
        Attach(new RepositoryItemTextEdit());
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
        set => checkBox.Checked = value is true;
    }

    internal override void ApplyProperties()
    {
        base.ApplyProperties();
        checkBox.AutoCheck = !Properties.ReadOnly;
    }
}
