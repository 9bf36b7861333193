namespace Brarovo.UI
{
    /// <summary>
    /// An element of the navigation panel.
    /// </summary>
    public abstract class BaseMenuItem
    {
        protected BaseMenuItem(string caption)
        {
            Caption = caption;
        }

        public string Caption { get; private set; }

        public string Id { get; set; }
    }
}
