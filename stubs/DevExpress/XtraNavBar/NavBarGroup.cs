// Stand-in for the DevExpress WinForms controls: a group of a navigation bar.
namespace DevExpress.XtraNavBar;

/// <summary>
/// Changes to the caption, visibility, hint, expansion or links make the owning navigation bar lay
/// itself out again; that bar's layout sets Owner.
/// </summary>
public class NavBarGroup
{
    private string caption;
    private bool visible = true;
    private string hint;
    private bool expanded = true;

    public NavBarGroup()
    {
        ItemLinks.CollectionChanged += (s, e) => Owner?.RequestLayout();
    }

    public NavBarGroup(string caption)
        : this()
    {
        this.caption = caption;
    }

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

    public bool Expanded
    {
        get => expanded;
        set => Set(ref expanded, value);
    }

    public NavBarItemLinkCollection ItemLinks { get; } = new NavBarItemLinkCollection();

    internal NavBarControl Owner { get; set; }

    public override string ToString() => caption ?? base.ToString();

    private void Set<T>(ref T field, T value)
    {
        field = value;
        Owner?.RequestLayout();
    }
}
