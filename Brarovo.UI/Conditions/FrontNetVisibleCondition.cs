using Brarovo.Common.Deployment;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item when the front office is installed on this machine.
    /// </summary>
    public class FrontNetVisibleCondition : IMenuItemVisibleCondition
    {
        public bool IsVisible()
        {
            return InstallerHelper.FindRmsComponent(RmsComponentId.Front) != null;
        }
    }
}
