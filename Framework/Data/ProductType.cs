/*
 * Product kinds; GOODS is the first member, so a default ProductType is GOODS.
 */
namespace Brarovo.Data
{
    public enum ProductType
    {
        GOODS,
        DISH,
        PREPARED,
        MODIFIER,
        SERVICE
    }
}
