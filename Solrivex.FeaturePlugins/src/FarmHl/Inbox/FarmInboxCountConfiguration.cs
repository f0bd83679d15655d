/*
 * Reports how many farm items the inbox holds: 1 when a daily cash bonus can be collected,
 * otherwise 0.
 */
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Farm.Dto;

namespace Solrivex.FeaturePlugins.FarmHl.Inbox
{
    public class FarmInboxCountConfiguration :  IFeatureInboxCountConfiguration
    {
        private readonly IFarmHlService _farmHlService;

        public FarmInboxCountConfiguration(IFarmHlService farmHlService)
        {
            _farmHlService = farmHlService;
        }

        public int Count
        {
            get
            {
                // GetState already returns null when the feature is off, no state is loaded, or
                // the campaign countdown has run out.
                var state = _farmHlService.GetState();
                // Uses the same test as FarmInboxViewConfiguration.CreateItemViews, so the count
                // matches the single view it creates; a null DailyBonusExist counts as no bonus.
                if(state == null || state.DailyBonusExist != true || state.DailyFarmCashCount.GetValueOrDefault() <= 0)
                {
                    return 0;
                }

                return 1;
            }
        }
    }
}
