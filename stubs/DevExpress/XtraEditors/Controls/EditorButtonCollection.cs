// Stand-in for the DevExpress WinForms controls: the buttons of a button editor.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls;

public class EditorButtonCollection : Collection<EditorButton>
{
    internal event EventHandler Changed;

    public void AddRange(EditorButton[] buttons)
    {
        foreach (var button in buttons)
        {
            Items.Add(button);
        }
        OnChanged();
    }

    protected override void InsertItem(int index, EditorButton item)
    {
        base.InsertItem(index, item);
        OnChanged();
    }

    protected override void SetItem(int index, EditorButton item)
    {
        base.SetItem(index, item);
        OnChanged();
    }

    protected override void RemoveItem(int index)
    {
        base.RemoveItem(index);
        OnChanged();
    }

    protected override void ClearItems()
    {
        base.ClearItems();
        OnChanged();
    }

    private void OnChanged()
    {
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
