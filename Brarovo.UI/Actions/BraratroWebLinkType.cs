namespace Brarovo.UI.Common.BraratroWeb
{
    /// <summary>
    /// The pages of the company's web office.
    /// </summary>
    public enum BraratroWebLinkType
    {
        MobileInventory,
        SalesForecast,
        CookingPlan,
        ElectronicOrder,
        Reports,
        TransportSettings
    }
}
