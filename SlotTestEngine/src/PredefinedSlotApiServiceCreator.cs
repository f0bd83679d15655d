/*
 * Builds the predefined slot API service for a game, passing the same constructor arguments to
 * whichever implementation is chosen, and returns it through the shared interface.
 */
namespace SlotTestEngine
{
    public class PredefinedSlotApiServiceCreator
    {
        public static IPredefinedSlotApiService Create(
            Pulse.Game game,
            Solrivex.Common.Services.ILocalFileSystem localFileSystem,
            ITestExitManager exitManager,
            int gameId,
            Pulse.ServiceContainer container,
            AdvertisingManager advertisingManager,
            string packageName)
        {
            switch (gameId)
            {
                // Only game id 9 gets the collapsing implementation. Any other id, including 0 or
                // a negative value, falls to default and gets the standard service.
                case 9:
                    return new services.PredefinedCollapsingSlotApiService(game, localFileSystem, exitManager, gameId, container, advertisingManager, packageName);
                default:
                    return new services.PredefinedSlotApiService(game, localFileSystem, exitManager, gameId, container, advertisingManager, packageName);
            }
        }
    }
}
