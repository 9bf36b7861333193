
namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item when this machine has the BDE that the R-Keeper exchange needs.
    /// </summary>
    public class RKeeperItemVisible : IMenuItemVisibleCondition
    {
        private readonly bool hasBdePath;

        public RKeeperItemVisible(bool hasBdePath)
        {
            this.hasBdePath = hasBdePath;
        }

        public bool IsVisible()
        {
            return hasBdePath;
        }
    }
}
