namespace Brarovo.UI
{
    /// <summary>
    /// A group of the navigation panel with its items in order.
    /// </summary>
    public class MenuGroup
    {
        public MenuGroup(string caption, BaseMenuItem[] items, string key)
        {
            Caption = caption;
            Items = items;
            Key = key;
        }

        public string Caption { get; private set; }

        public BaseMenuItem[] Items { get; private set; }

        public string Key { get; private set; }
    }
}
