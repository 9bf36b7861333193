namespace Brarovo.UI.Common
{
    /// <summary>
    /// A condition under which a menu item shows.
    /// </summary>
    public interface IMenuItemVisibleCondition
    {
        bool IsVisible();
    }
}
