namespace Brarovo.UI.Common
{
    /// <summary>
    /// The features that the company turns on for its country.
    /// </summary>
    public enum RegionalFeatureId
    {
        ENFORCE_OUTER_ECONOMIC_ACTIVITY_NOMENCLATURE_CODE,
        ENFORCE_FZ54_PRODUCT_ITEM_CATEGORY,
        IT_EINVOICE
    }
}
