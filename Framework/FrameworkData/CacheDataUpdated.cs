/*
 * A generic callback that takes one value of type T and returns nothing.
 */
namespace Brarovo.Framework.Data
{
    public delegate void CacheDataUpdated<T>(T data);
}
