// Stand-in for the DevExpress WinForms controls: the grid control, which owner-draws its main view.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid;

public class GridControl : UserControl, ISupportInitialize
{
    public const int NewItemRowHandle = int.MinValue + 1;
    public const int InvalidRowHandle = int.MinValue;

    private readonly VScrollBar scrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false, TabStop = false };
    private readonly ToolTip hint = new ToolTip();
    private BaseView mainView;
    private object dataSource;
    private IBindingList boundList;
    private int initCount;
    private bool entered;
    private bool keyTakenByHandler;
    private bool updatingScroll;
    private string currentHint;

    public GridControl()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
            | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        TabStop = true;
        ViewCollection = new ViewCollection(this);
        scrollBar.ValueChanged += (s, e) =>
        {
            if (!updatingScroll)
            {
                View?.OnScroll(scrollBar.Value);
            }
        };
        Controls.Add(scrollBar);
    }

    public event KeyEventHandler ProcessGridKey;

    public BaseView MainView
    {
        get => mainView;
        set
        {
            if (mainView != value)
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }
                value?.OnDataSourceChanged();
                Invalidate();
            }
        }
    }

    public ViewCollection ViewCollection { get; }

    public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

    public object DataSource
    {
        get => dataSource;
        set
        {
            if (ReferenceEquals(dataSource, value))
            {
                return;
            }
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

    /// <summary>The client width left for the view, without the vertical scroll bar.</summary>
    internal int ViewWidth => ClientSize.Width - (scrollBar.Visible ? scrollBar.Width : 0);

    internal bool IsLeaving { get; private set; }

    internal bool HasFocusWithin => entered || ContainsFocus;

    private GridView View => mainView as GridView;

    public void RefreshDataSource() => (mainView as ColumnView)?.RefreshData();

    public void BeginInit() => initCount++;

    public void EndInit()
    {
        initCount = Math.Max(0, initCount - 1);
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

    internal void UnregisterView(BaseView view)
    {
        ViewCollection.Remove(view);
        if (mainView == view)
        {
            mainView = null;
            Invalidate();
        }
    }

    internal void UpdateScroll(int total, int visible, int top)
    {
        updatingScroll = true;
        scrollBar.Maximum = Math.Max(0, total - 1);
        scrollBar.LargeChange = Math.Max(1, visible);
        scrollBar.Value = Math.Max(0, Math.Min(top, scrollBar.Maximum));
        scrollBar.Visible = total > visible;
        updatingScroll = false;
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

    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
        base.OnMouseDoubleClick(e);
        View?.HandleDoubleClick(e);
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);
        View?.Scroll(-e.Delta / 120 * 3);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        var text = View?.GetHintAt(e.Location);
        if (text != currentHint)
        {
            currentHint = text;
            hint.SetToolTip(this, text ?? string.Empty);
        }
    }

    protected override bool IsInputKey(Keys keyData) => (View?.WantsKey(keyData) ?? false) || base.IsInputKey(keyData);

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        var view = View;
        return (view?.ActiveEditor != null && view.ActiveEditor.ContainsFocus && view.HandleEditorKey(keyData))
            || base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        ProcessGridKey?.Invoke(this, e);
        keyTakenByHandler = e.Handled;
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
        if (!e.Handled && !keyTakenByHandler)
        {
            View?.HandleKeyPress(e);
        }
        keyTakenByHandler = false;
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
        Invalidate();
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        Invalidate();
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
        if (entered)
        {
            entered = false;
            mainView?.RaiseLostFocus();
        }
        Invalidate();
        base.OnLeave(e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (boundList != null)
            {
                boundList.ListChanged -= OnListChanged;
            }
            hint.Dispose();
        }
        base.Dispose(disposing);
    }

    private void MarkEntered()
    {
        if (!entered)
        {
            entered = true;
            mainView?.RaiseGotFocus();
        }
    }

    private void OnListChanged(object sender, ListChangedEventArgs e) => (mainView as ColumnView)?.OnListChanged(e);
}
