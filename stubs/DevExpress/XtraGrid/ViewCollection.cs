// Stand-in for the DevExpress WinForms controls: the views registered in a grid control.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid;

public class ViewCollection : ObservableCollection<BaseView>
{
    public void AddRange(BaseView[] views)
    {
        foreach (var view in views)
        {
            Add(view);
        }
    }
}
