// Stand-in for the DevExpress WinForms controls: settings of a combo box editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository;

public class RepositoryItemComboBox : RepositoryItemButtonEdit
{
    public RepositoryItemComboBox()
    {
        Items.CollectionChanged += (s, e) => NotifyChanged();
    }

    public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

    public override BaseEdit CreateEditor() => Bind(new ComboBoxEdit());
}
