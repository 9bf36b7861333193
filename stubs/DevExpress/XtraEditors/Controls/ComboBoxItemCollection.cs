// Stand-in for the DevExpress WinForms controls: the items offered by a combo box editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls;

public class ComboBoxItemCollection : Collection<object>
{
    internal event EventHandler Changed;

    public void AddRange(ICollection items)
    {
        // Copied first, so that adding a collection to itself works.
        var copy = new List<object>();
        foreach (var item in items)
        {
            copy.Add(item);
        }
        AddAll(copy);
    }

    public void AddRange(object[] items)
    {
        AddAll(new List<object>(items));
    }

    protected override void InsertItem(int index, object item)
    {
        base.InsertItem(index, item);
        OnChanged();
    }

    protected override void SetItem(int index, object item)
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

    private void AddAll(List<object> items)
    {
        foreach (var item in items)
        {
            Items.Add(item);
        }
        OnChanged();
    }

    private void OnChanged()
    {
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
