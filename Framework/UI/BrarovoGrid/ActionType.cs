namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    /// <summary>
    /// The actions of a grid's context menu.
    /// </summary>
    public enum ActionType
    {
        Add,
        Edit,
        Delete
    }
}
