// Stand-in for the DevExpress WinForms controls: the buttons of a button editor.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls;

public class EditorButtonCollection : ObservableCollection<EditorButton>
{
    public void AddRange(EditorButton[] buttons)
    {
        foreach (var button in buttons)
        {
            Add(button);
        }
    }
}
