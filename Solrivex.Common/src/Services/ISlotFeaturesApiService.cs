/*
 * Tracks slot feature events and fetches or collects turbo-win and buzzer-booster data, all
 * asynchronously.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slotsfeatures.Dto;

namespace Solrivex.Common.Services
{
    public interface ISlotFeaturesApiService
	{
		Task TrackEvent(string eventType);

		/// <summary>
		/// The UnfinishedFsBonusFeatureResponse returned here is the same type that
		/// IUnplayedFeaturesHolder.UpdateFeatures accepts.
		/// </summary>
		Task<UnfinishedFsBonusFeatureResponse> GetUnplayedFeatures();

		Task<TurboWinsBoosterAggregateResponse> GetTurboWinsInfo();

		Task<TurboWinsBoosterCollectResponse> TurboWinsBoosterResultCollected();
		Task<BuzzerBoosterQueueAndConfigResponse> GetBuzzerBoosterInfo();
		/// <summary>
		/// Activating takes one booster id, while CollectBoosterCompensations takes a list; both
		/// resolve to BuzzerBoosterCollectResultResponse.
		/// </summary>
		Task<BuzzerBoosterCollectResultResponse> ActivateBuzzerBooster(string boosterId);
		Task<BuzzerBoosterCollectResultResponse> CollectBoosterCompensations(System.Collections.Generic.List<string> boosterIds);
	}
}
