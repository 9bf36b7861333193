using Brarovo.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Shows the item when the company's regional feature is on, or off when that is asked for.
    /// </summary>
    public class RegionalFeatureVisibleCondition : IMenuItemVisibleCondition
    {
        private readonly RegionalFeatureId feature;
        private readonly bool visibleWhenEnabled;

        public RegionalFeatureVisibleCondition(RegionalFeatureId feature, bool visibleWhenEnabled = true)
        {
            this.feature = feature;
            this.visibleWhenEnabled = visibleWhenEnabled;
        }

        public bool IsVisible()
        {
            return CompanySetup.IsEnabled("RegionalFeature." + feature) == visibleWhenEnabled;
        }
    }
}
