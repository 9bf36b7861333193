// Stand-in for the DevExpress WinForms controls: a combo box editor hosting a ComboBox.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors;

public class ComboBoxEdit : BaseEdit
{
    private readonly ComboBox comboBox = new ComboBox();
    private bool filling;

    public ComboBoxEdit()
    {
        comboBox.SelectedIndexChanged += (s, e) =>
        {
            if (!filling)
            {
                RaiseEditValueChanged();
            }
        };
        comboBox.TextChanged += (s, e) =>
        {
            OnTextChanged(e);
            if (!filling && comboBox.SelectedIndex < 0 && FreeText)
            {
                RaiseEditValueChanged();
            }
        };
        Host(comboBox);
        Attach(new RepositoryItemComboBox());
    }

    public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

    public int SelectedIndex
    {
        get => comboBox.SelectedIndex;
        set => comboBox.SelectedIndex = value;
    }

    public override string Text
    {
        get => comboBox.Text;
        set => comboBox.Text = value;
    }

    /// <summary>The selected item, else (when text may be typed) the text, else null.</summary>
    public override object EditValue
    {
        get => comboBox.SelectedItem ?? (FreeText && comboBox.Text.Length > 0 ? comboBox.Text : null);
        set
        {
            comboBox.SelectedIndex = value == null ? -1 : comboBox.Items.IndexOf(value);
            if (comboBox.SelectedIndex < 0 && FreeText)
            {
                comboBox.Text = value?.ToString();
            }
        }
    }

    private bool FreeText => comboBox.DropDownStyle == ComboBoxStyle.DropDown;

    internal override void ApplyProperties()
    {
        base.ApplyProperties();
        var item = Properties;
        var style = item.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        if (comboBox.DropDownStyle != style)
        {
            comboBox.DropDownStyle = style;
        }
        // ReadOnly disables the whole combo box here, whereas in DevExpress a read-only editor
        // stays enabled and focusable and only refuses edits.
        comboBox.Enabled = !item.ReadOnly;
        comboBox.MaxLength = item.MaxLength;
        var previous = comboBox.SelectedItem;
        filling = true;
        comboBox.Items.Clear();
        comboBox.Items.AddRange(item.Items.Select(x => x ?? string.Empty).ToArray());
        comboBox.SelectedIndex = previous == null ? -1 : comboBox.Items.IndexOf(previous);
        filling = false;
        if (comboBox.SelectedItem != previous)
        {
            RaiseEditValueChanged();
        }
    }
}
