/*
 * Declares the endless offer manager, an IRefreshService with state, time to end, two flags and
 * three events. It offers calls to collect a reward by long item id, buy an item with a bool
 * result, and activate an offer. A synchronous IsEndlessOfferActivated pairs with
 * ActivateEndlessOffer and takes the same offer type.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;

namespace Solrivex.FeaturePlugins.EndlessOffer.Services {
    public interface IEndlessOfferManager : Solrivex.Features.Common.IRefreshService {
        bool Enabled { get; }
        bool FeatureCheckerEnabled { get; }
        EndlessPersonalOfferDto State { get; }
        TimeSpan TimeToEnd { get; }
        bool ShowTimer { get; }

        event Action ProgressUpdate;
        event Action EndFeature;
        event Action EndlessOfferActivated;

        Task<EndlessPersonalOfferCollectedRewardDto> CollectReward(long itemId);
        Task<bool> BuyItem(EndlessPersonalOfferItemDto item);
        Task ActivateEndlessOffer(EndlessPersonalOfferDto endlessPersonalOffer);
        bool IsEndlessOfferActivated(EndlessPersonalOfferDto endlessPersonalOffer);
    }
}
