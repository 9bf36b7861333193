namespace Brarovo.Common.Deployment
{
    /// <summary>
    /// The programs of the product that can be installed beside the back office.
    /// </summary>
    public enum RmsComponentId
    {
        Front
    }
}
