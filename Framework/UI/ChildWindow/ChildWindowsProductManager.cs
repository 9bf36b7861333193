namespace Brarovo.UI.Common.Controls.ChildWindow
{
    /// <summary>
    /// Keeps the open product editor windows.
    /// </summary>
    public class ChildWindowsProductManager : ChildWindowsManager
    {
    }
}
