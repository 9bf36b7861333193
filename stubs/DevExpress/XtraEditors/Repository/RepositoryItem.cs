// Stand-in for the DevExpress WinForms controls: the settings of an in-place editor, which creates it.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository;

/// <summary>
/// Holds editor settings and raises PropertiesChanged on each change, held back while BeginInit
/// calls outnumber EndInit calls; CreateEditor builds an editor attached to the item.
/// </summary>
public abstract class RepositoryItem : Component, ISupportInitialize
{
    private bool readOnly;
    private int initCount;

    protected RepositoryItem()
    {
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

    public AppearanceObject Appearance { get; } = new AppearanceObject();

    public void BeginInit() => initCount++;

    public void EndInit()
    {
        initCount--;
        NotifyChanged();
    }

    public abstract BaseEdit CreateEditor();

    private protected BaseEdit Bind(BaseEdit editor)
    {
        editor.Attach(this);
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
