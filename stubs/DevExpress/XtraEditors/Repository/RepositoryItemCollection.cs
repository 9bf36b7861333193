// Stand-in for the DevExpress WinForms controls: the repository items held by a grid.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository;

public class RepositoryItemCollection : Collection<RepositoryItem>
{
    public void AddRange(RepositoryItem[] items)
    {
        foreach (var item in items)
        {
            Add(item);
        }
    }
}
