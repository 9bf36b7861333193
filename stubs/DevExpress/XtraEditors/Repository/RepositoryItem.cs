// Stand-in for the DevExpress WinForms controls: the settings of an in-place editor, which creates it.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository;

public abstract class RepositoryItem : Component, ISupportInitialize
{
    private bool readOnly;
    private int initCount;

    protected RepositoryItem()
    {
        Appearance = new AppearanceObject();
        Appearance.Changed += (s, e) => NotifyChanged();
    }

    internal event EventHandler PropertiesChanged;

    public string Name { get; set; }

    public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

    public bool ReadOnly
    {
        get => readOnly;
        set => Set(ref readOnly, value);
    }

    public AppearanceObject Appearance { get; }

    public void BeginInit() => initCount++;

    public void EndInit()
    {
        initCount = System.Math.Max(0, initCount - 1);
        NotifyChanged();
    }

    public abstract BaseEdit CreateEditor();

    /// <summary>Creates the editor and makes sure it uses this item as its Properties.</summary>
    internal BaseEdit CreateBoundEditor()
    {
        var editor = CreateEditor();
        if (editor.Properties != this && editor.Properties != null && editor.Properties.GetType().IsInstanceOfType(this))
        {
            editor.Attach(this);
        }
        return editor;
    }

    private protected void Set<T>(ref T field, T value)
    {
        field = value;
        NotifyChanged();
    }

    internal void NotifyChanged()
    {
        if (initCount == 0)
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
