// Stand-in for the DevExpress WinForms controls: an item (link target) of a navigation bar.
namespace DevExpress.XtraNavBar;

public class NavBarItem
{
    private string caption;
    private bool visible = true;
    private string hint;

    public NavBarItem()
    {
    }

    public NavBarItem(string caption)
    {
        this.caption = caption;
    }

    public event NavBarLinkEventHandler LinkClicked;

    public string Caption
    {
        get => caption;
        set => Set(ref caption, value);
    }

    public bool Visible
    {
        get => visible;
        set => Set(ref visible, value);
    }

    public string Hint
    {
        get => hint;
        set => Set(ref hint, value);
    }

    public object Tag { get; set; }

    internal NavBarControl Owner { get; set; }

    internal void RaiseLinkClicked(NavBarLinkEventArgs e) => LinkClicked?.Invoke(this, e);

    public override string ToString() => caption ?? base.ToString();

    private void Set<T>(ref T field, T value)
    {
        field = value;
        Owner?.RequestLayout();
    }
}
