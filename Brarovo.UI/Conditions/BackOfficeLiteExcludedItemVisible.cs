using Brarovo.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Hides the item in the lite edition.
    /// </summary>
    public class BackOfficeLiteExcludedItemVisible : IMenuItemVisibleCondition
    {
        public bool IsVisible()
        {
            return CompanySetup.Edition != "Lite";
        }
    }
}
