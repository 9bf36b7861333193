// Stand-in for the DevExpress WinForms controls: the base of the views shown by a grid control.
using System;
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base;

/// <summary>
/// Links a view to its grid control, which registers the view, and reruns OnDataSourceChanged after
/// each new link or EndInit; the grid raises the focus events.
/// </summary>
public abstract class BaseView : Component, ISupportInitialize
{
    private GridControl gridControl;
    private int initCount;

    public event EventHandler GotFocus;

    public event EventHandler LostFocus;

    public GridControl GridControl
    {
        get => gridControl;
        set
        {
            if (gridControl != value)
            {
                gridControl = value;
                value?.RegisterView(this);
                OnDataSourceChanged();
            }
        }
    }

    public string Name { get; set; }

    internal bool IsInitializing => initCount > 0 || gridControl?.IsInitializing == true;

    public void BeginInit() => initCount++;

    public void EndInit()
    {
        initCount--;
        OnDataSourceChanged();
    }

    internal void RaiseGotFocus() => GotFocus?.Invoke(this, EventArgs.Empty);

    internal void RaiseLostFocus() => LostFocus?.Invoke(this, EventArgs.Empty);

    internal virtual void OnDataSourceChanged()
    {
    }
}
