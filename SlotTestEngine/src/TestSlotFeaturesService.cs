using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slotsfeatures.Dto;

namespace SlotTestEngine
{
    /// <summary>
    /// The slot features of the simulator, a stand-in of the lobby's SlotFeaturesService: the slot
    /// runs on its own, with no game server, so no other machine has unplayed free spins or bonus
    /// games and there are no Turbo Wins or Buzzer boosters; events are not tracked.
    /// </summary>
    public class TestSlotFeaturesService : ISlotFeaturesApiService
    {
        public Task TrackEvent(string eventType)
        {
            return Task.CompletedTask;
        }

        public Task<UnfinishedFsBonusFeatureResponse> GetUnplayedFeatures()
        {
            return Task.FromResult(new UnfinishedFsBonusFeatureResponse { UnfinishedFsBonuses = new List<UnfinishedFsBonusDTO>() });
        }

        public Task<TurboWinsBoosterAggregateResponse> GetTurboWinsInfo()
        {
            return Task.FromResult(new TurboWinsBoosterAggregateResponse { BoostersQueue = new List<TurboWinsBoosterResponse>(), IsTurboWinsActive = false });
        }

        public Task<TurboWinsBoosterCollectResponse> TurboWinsBoosterResultCollected()
        {
            return Task.FromResult(new TurboWinsBoosterCollectResponse { BoostersQueue = new List<TurboWinsBoosterResponse>(), IsTurboWinsActive = false });
        }

        public Task<BuzzerBoosterQueueAndConfigResponse> GetBuzzerBoosterInfo()
        {
            return Task.FromResult(new BuzzerBoosterQueueAndConfigResponse { Boosters = new List<BuzzerBoosterResponse>() });
        }

        /// <summary>
        /// Only boosters listed above can be activated or collected, and there are none.
        /// </summary>
        public Task<BuzzerBoosterCollectResultResponse> ActivateBuzzerBooster(string boosterId)
        {
            return Task.FromResult(new BuzzerBoosterCollectResultResponse());
        }

        public Task<BuzzerBoosterCollectResultResponse> CollectBoosterCompensations(List<string> boosterIds)
        {
            return Task.FromResult(new BuzzerBoosterCollectResultResponse());
        }
    }
}
