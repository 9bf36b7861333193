// Stand-in for the DevExpress WinForms controls: a column of a grid view.
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns;

public class GridColumn : Component
{
    private bool visible = true;

    public string Caption { get; set; }

    public string FieldName { get; set; }

    public string Name { get; set; }

    public RepositoryItem ColumnEdit { get; set; }

    public bool Visible
    {
        get => visible;
        set
        {
            // A column shown again goes after the others.
            Order = value && !visible ? int.MaxValue : Order;
            SetVisible(value);
        }
    }

    /// <summary>Position among the visible columns, -1 when hidden; setting a negative value hides the column.</summary>
    public int VisibleIndex
    {
        get => !visible ? -1 : View?.VisibleColumns.IndexOf(this) ?? Order;
        set
        {
            Order = value;
            SetVisible(value >= 0);
        }
    }

    public int Width { get; set; } = 100;

    public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

    public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

    public ColumnView View { get; internal set; }

    internal int Order { get; private set; }

    public override string ToString() => Caption ?? FieldName ?? Name ?? base.ToString();

    private void SetVisible(bool value)
    {
        visible = value;
        View?.LayoutChanged();
    }
}
