/*
 * Holds one StoreServiceClient, made when the class is first used, for the whole program.
 */
namespace Brarovo.Framework.Common
{
    public static class ServiceClientFactory
    {
        public static StoreServiceClient StoreService { get; } = new StoreServiceClient();
    }
}
