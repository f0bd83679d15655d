/*
 * Supplies the fishing inbox count: the daily hook amount once its TimeToNext is below zero, and 0
 * otherwise.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Fishing.Services;

namespace Solrivex.FeaturePlugins.Fishing.Inbox
{
    public class FishingInboxCountConfiguration : IFeatureInboxCountConfiguration
    {
        private readonly IFishingService _fishingService;

        public FishingInboxCountConfiguration(IFishingService fishingService)
        {
            _fishingService = fishingService;
        }

        public int Count
        {
            // A null DailyHooks makes the lifted comparison false, which gives 0. A null Amount
            // also counts as 0. For example, TimeToNext -5 with Amount 3 gives 3.
            get => _fishingService.HasValidState && _fishingService.State.DailyHooks?.TimeToNext < 0 ? (int)(_fishingService.State.DailyHooks.Amount ?? 0) : 0;
        }
    }
}
