/*
 * Sends a bonus selection to the bonus API as a post-purchase mini-game play and returns the reply
 * in ReelEngine form. Each send records an analytics event and raises Won. NewBonusGame is a
 * BonusGame variant that uses a configuration-driven message resolver.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Network.Api.Bonus;
using Solrivex.Network.Api.Bonus.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Features.Bonus
{
    public class ExternalBonusService : IMiniGameService
    {
        public event System.Action Won = () => { };

        private readonly BonusApiService _bonusApiService;
        private readonly IAnalyticsService _analyticService;

        public ExternalBonusService(BonusApiService bonusApiService,
            IAnalyticsService analyticService)
        {
            _bonusApiService = bonusApiService;
            _analyticService = analyticService;
        }

        public async Task<IBonusResponse> Send(int selection, int roundIndex, string type)
        {
            var bonusRequest = new PlayMinigameBonusRequest
            {
                PickedButtons = selection == -1
                    ? null
                    : new System.Collections.Generic.List<int?> {selection},
                RoundNumber = roundIndex,
            };

            PlayMinigameBonusResponse result = await _bonusApiService.PlayMinigameAfterPurchase(bonusRequest);
            _analyticService.TrackEvent(new MgapClientEvent("bonusServiceSend", selection.ToString()));
            // Won fires after every request that completes, whatever the reply contains.
            Won();
            // May return null when the reply or its result is null.
            return result.ToExternalBonusResponse();
        }
    }


    public class NewBonusGame : BonusGame
    {
        public NewBonusGame(MinigameEngine.Interface.IBonusScene bonusScene,
            MinigameEngine.Configuration.Elements.IConfiguration configuration,
            IMiniGameService bonusService,
            MinigameEngine.Messaging.BonusContext bonusContext,
            System.Threading.CancellationToken token,
            System.Action<ReelEngine.NetAPI.IBonusResponse,
            System.Collections.Generic.Dictionary<string, object>,
            System.Collections.Generic.Dictionary<string, object>> updateBonusFinishPropertiesWithCurrent,
            string gameType = null,
            bool skipLastRound = false) : base(bonusScene,
                bonusService,
                bonusContext,
                token,
                updateBonusFinishPropertiesWithCurrent,
                gameType)
        {
            // Replaces the resolver the base constructor built, adding the configuration and
            // skipLastRound; no custom properties component is passed to either resolver.
            _bonusMessageResolver = new Resolvers.NewBonusMessageResolver(bonusContext, updateBonusFinishPropertiesWithCurrent, configuration, skipLastRound);
        }
    }
}
