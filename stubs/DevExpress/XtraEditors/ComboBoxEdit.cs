// Stand-in for the DevExpress WinForms controls: a combo box editor hosting a ComboBox.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors;

public class ComboBoxEdit : BaseEdit
{
    private readonly ComboBox comboBox = new ComboBox();
    private bool filling;
    private object selected;

    public ComboBoxEdit()
    {
        comboBox.SelectedIndexChanged += OnSelectedIndexChanged;
        comboBox.TextChanged += OnComboTextChanged;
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
        set => comboBox.Text = value ?? string.Empty;
    }

    public override object EditValue
    {
        get
        {
            int index = comboBox.SelectedIndex;
            var items = Properties?.Items;
            if (items != null && index >= 0 && index < items.Count)
            {
                return items[index];
            }
            return comboBox.DropDownStyle == ComboBoxStyle.DropDown && comboBox.Text.Length > 0 ? comboBox.Text : null;
        }
        set
        {
            int index = IndexOf(value);
            comboBox.SelectedIndex = index;
            if (index < 0 && comboBox.DropDownStyle == ComboBoxStyle.DropDown)
            {
                comboBox.Text = value?.ToString() ?? string.Empty;
            }
        }
    }

    internal override void ApplyProperties()
    {
        base.ApplyProperties();
        if (!(base.Properties is RepositoryItemComboBox item))
        {
            return;
        }
        var style = item.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        if (comboBox.DropDownStyle != style)
        {
            comboBox.DropDownStyle = style;
        }
        comboBox.Enabled = !item.ReadOnly;
        comboBox.MaxLength = item.MaxLength;
        var previous = selected;
        filling = true;
        try
        {
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            foreach (var entry in item.Items)
            {
                comboBox.Items.Add(entry ?? string.Empty);
            }
            comboBox.EndUpdate();
            comboBox.SelectedIndex = IndexOf(previous);
        }
        finally
        {
            filling = false;
        }
        selected = EditValue;
        if (!Equals(previous, selected))
        {
            RaiseEditValueChanged();
        }
    }

    private int IndexOf(object value)
    {
        var items = Properties?.Items;
        if (value == null || items == null)
        {
            return -1;
        }
        for (int i = 0; i < items.Count; i++)
        {
            if (Equals(items[i], value))
            {
                return i;
            }
        }
        return -1;
    }

    private void OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (!filling)
        {
            selected = EditValue;
            RaiseEditValueChanged();
        }
    }

    private void OnComboTextChanged(object sender, EventArgs e)
    {
        if (!filling)
        {
            OnTextChanged(e);
            if (comboBox.SelectedIndex < 0 && comboBox.DropDownStyle == ComboBoxStyle.DropDown)
            {
                selected = EditValue;
                RaiseEditValueChanged();
            }
        }
    }
}
