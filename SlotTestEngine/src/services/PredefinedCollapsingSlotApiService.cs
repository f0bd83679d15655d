/*
 * Predefined slot API service for collapsing slot games that keeps all base behaviour except spin
 * tracking.
 */
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using System.Runtime.CompilerServices;
using Solrivex.Common.Services;

namespace SlotTestEngine.services
{
    public class PredefinedCollapsingSlotApiService : PredefinedSlotApiService
    {
        /// <summary>
        /// Passes every argument unchanged to PredefinedSlotApiService.
        /// </summary>
        public PredefinedCollapsingSlotApiService(Pulse.Game game, Solrivex.Common.Services.ILocalFileSystem localFileSystem,
            ITestExitManager exitManager, int gameId, Pulse.ServiceContainer container, AdvertisingManager advertisingManager, string packageName)
            : base(game, localFileSystem, exitManager, gameId, container, advertisingManager, packageName)
        {
        }

        /// <summary>
        /// Spin results reaching this override are dropped.
        /// </summary>
        protected override void TrackSpin<TSymbol>(SpinResult<TSymbol> result)
        {
            // We don't need tracking in tests
        }
    }
}
