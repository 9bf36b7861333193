// Stand-in for the DevExpress WinForms controls: the items offered by a combo box editor.
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraEditors.Controls;

public class ComboBoxItemCollection : ObservableCollection<object>
{
    public void AddRange(ICollection items)
    {
        // Copied first, so that adding a collection to itself works.
        foreach (var item in items.Cast<object>().ToList())
        {
            Add(item);
        }
    }

    public void AddRange(object[] items) => AddRange((ICollection)items);
}
