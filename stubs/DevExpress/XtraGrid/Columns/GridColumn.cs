// Stand-in for the DevExpress WinForms controls: a column of a grid view.
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns;

public class GridColumn : Component
{
    private static int setCounter;
    private string caption;
    private string fieldName;
    private RepositoryItem columnEdit;
    private bool visible = true;
    private int width = 100;

    public string Caption
    {
        get => caption;
        set => Set(ref caption, value);
    }

    public string FieldName
    {
        get => fieldName;
        set => Set(ref fieldName, value);
    }

    public string Name { get; set; }

    public RepositoryItem ColumnEdit
    {
        get => columnEdit;
        set => Set(ref columnEdit, value);
    }

    public bool Visible
    {
        get => visible;
        set
        {
            if (value && !visible)
            {
                // A column shown again goes after the others.
                OrderKey = int.MaxValue;
                OrderStamp = ++setCounter;
            }
            Set(ref visible, value);
        }
    }

    /// <summary>Position among the visible columns, -1 when hidden; setting a negative value hides the column.</summary>
    public int VisibleIndex
    {
        get => !visible ? -1 : View != null ? View.VisibleColumns.IndexOf(this) : OrderKey;
        set
        {
            OrderKey = value;
            OrderStamp = ++setCounter;
            Set(ref visible, value >= 0);
        }
    }

    public int Width
    {
        get => width;
        set => Set(ref width, value);
    }

    public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

    public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

    public ColumnView View { get; internal set; }

    internal int OrderKey { get; private set; }

    internal int OrderStamp { get; private set; }

    public override string ToString() => Caption ?? FieldName ?? Name ?? base.ToString();

    private void Set<T>(ref T field, T value)
    {
        field = value;
        View?.LayoutChanged();
    }
}
