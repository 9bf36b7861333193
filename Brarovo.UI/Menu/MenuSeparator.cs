namespace Brarovo.UI
{
    /// <summary>
    /// A line between items of the navigation panel.
    /// </summary>
    public class MenuSeparator : MenuPermItem
    {
        public MenuSeparator() : base(string.Empty, null)
        {
        }
    }
}
