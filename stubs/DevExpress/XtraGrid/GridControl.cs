// Stand-in for the DevExpress WinForms controls: the grid control, which owner-draws its main view.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid;

/// <summary>
/// Paints and drives its main GridView, passing paint, resize, mouse, wheel and key input on to it.
/// The view is refreshed when the data source, a bound IBindingList or initialization changes. One
/// flag tracks focus, so the view hears GotFocus and LostFocus once for each change. On leave, the
/// current row is committed first while IsLeaving is set.
/// </summary>
public class GridControl : UserControl, ISupportInitialize
{
    public const int NewItemRowHandle = int.MinValue + 1;
    public const int InvalidRowHandle = int.MinValue;

    private BaseView mainView;
    private object dataSource;
    private IBindingList boundList;
    private int initCount;
    private bool entered;

    public GridControl()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
            | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        TabStop = true;
        ViewCollection.CollectionChanged += (s, e) =>
        {
            foreach (var view in ViewCollection)
            {
                view.GridControl = this;
            }
        };
    }

    public event KeyEventHandler ProcessGridKey;

    public BaseView MainView
    {
        get => mainView;
        set
        {
            mainView = value;
            if (value != null)
            {
                value.GridControl = this;
                value.OnDataSourceChanged();
            }
            Invalidate();
        }
    }

    public ViewCollection ViewCollection { get; } = new ViewCollection();

    public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

    public object DataSource
    {
        get => dataSource;
        set
        {
            if (boundList != null)
            {
                boundList.ListChanged -= OnListChanged;
            }
            dataSource = value;
            boundList = DataList as IBindingList;
            if (boundList != null)
            {
                boundList.ListChanged += OnListChanged;
            }
            mainView?.OnDataSourceChanged();
        }
    }

    internal IList DataList => dataSource as IList ?? (dataSource as IListSource)?.GetList();

    internal bool IsInitializing => initCount > 0;

    internal bool IsLeaving { get; private set; }

    internal bool HasFocusWithin => entered || ContainsFocus;

    private GridView View => mainView as GridView;

    public void RefreshDataSource() => (mainView as ColumnView)?.RefreshData();

    public void BeginInit() => initCount++;

    public void EndInit()
    {
        initCount--;
        mainView?.OnDataSourceChanged();
    }

    internal void RegisterView(BaseView view)
    {
        if (!ViewCollection.Contains(view))
        {
            ViewCollection.Add(view);
        }
        if (mainView == null)
        {
            MainView = view;
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        View?.Paint(e.Graphics);
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        View?.LayoutChanged();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        if (!ContainsFocus)
        {
            Focus();
        }
        base.OnMouseDown(e);
        View?.HandleMouseDown(e);
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);
        // A wheel notch away from the user (Delta 120) gives Scroll(-3), and a notch toward the
        // user gives Scroll(3).
        View?.Scroll(-e.Delta / 40);
    }

    protected override bool IsInputKey(Keys keyData) => GridView.WantsKey(keyData) || base.IsInputKey(keyData);

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) =>
        (View?.ActiveEditor?.ContainsFocus == true && View.HandleEditorKey(keyData)) || base.ProcessCmdKey(ref msg, keyData);

    protected override void OnKeyDown(KeyEventArgs e)
    {
        ProcessGridKey?.Invoke(this, e);
        if (!e.Handled)
        {
            base.OnKeyDown(e);
            if (!e.Handled)
            {
                View?.HandleKeyDown(e);
            }
        }
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        if (!e.Handled)
        {
            View?.HandleKeyPress(e);
        }
    }

    protected override void OnEnter(EventArgs e)
    {
        base.OnEnter(e);
        MarkEntered();
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        MarkEntered();
    }

    protected override void OnLeave(EventArgs e)
    {
        // The open editor is closed and the row committed before anyone else hears of the leave.
        IsLeaving = true;
        try
        {
            (mainView as ColumnView)?.UpdateCurrentRow();
        }
        finally
        {
            IsLeaving = false;
        }
        MarkLeft();
        Invalidate();
        base.OnLeave(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        // Mono raises no Leave when the window closes: the view hears here that the grid lost focus,
        // unless the focus went to the grid's own editor.
        if ((mainView as ColumnView)?.ActiveEditor == null)
        {
            MarkLeft();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && boundList != null)
        {
            boundList.ListChanged -= OnListChanged;
        }
        base.Dispose(disposing);
    }

    private void MarkEntered()
    {
        if (!entered)
        {
            entered = true;
            mainView?.RaiseGotFocus();
            Invalidate();
        }
    }

    private void MarkLeft()
    {
        if (entered)
        {
            entered = false;
            mainView?.RaiseLostFocus();
        }
    }

    private void OnListChanged(object sender, ListChangedEventArgs e) => RefreshDataSource();
}
