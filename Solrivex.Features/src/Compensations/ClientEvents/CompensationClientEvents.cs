/*
 * Sends compensation analytics events. Each tracking method builds a FluentClientEvent with event
 * type "compensation" and a name ("popup", "choose_free_spins_popup" or "scene_error"), fills it
 * from a compensation gift or a user reward, and passes it to the analytics service. For
 * gift-based events the feature id is the gift currencies joined by commas. The subfeature is the
 * gift value only when there is exactly one gift.
 */
using System.Linq;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Compensations.ClientEvents
{
    public class CompensationClientEvents : ICompensationClientEvents
    {
        private const string EventType = "compensation";
        private readonly IAnalyticsService _analyticsService;

        public CompensationClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void TrackCompensationPopup(CompensationEventValue value, SimpleCompensationDTO gift)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "popup")
                .WithEventValue(value.GetDescription())
                .WithInitiatorId(gift.Id.ToString())
                .WithFeatureId(GetCurrencies(gift))
                .WithSubfeature(gift.Gifts == null || gift.Gifts.Count != 1 ? null : gift.Gifts[0].Value.ToString()));
        }

        public void TrackCompensationChooseFsPopup(CompensationEventValue value, SimpleCompensationDTO gift, string additionalInfo)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "choose_free_spins_popup")
                .WithEventValue(value.GetDescription())
                .WithInitiatorId(gift.Id.ToString())
                .WithFeatureId(GetCurrencies(gift))
                .WithAdditionalParams(additionalInfo)
                .WithSubfeature(gift.Gifts == null || gift.Gifts.Count != 1 ? null : gift.Gifts[0].Value.ToString()));
        }

        /// <summary>
        /// Joins the currency type of each gift in list order, so gifts of "coins" and "free_spins"
        /// give "coins,free_spins".
        /// </summary>
        public static string GetCurrencies(SimpleCompensationDTO gift) => string.Join(",", gift.Gifts.Select(g => g.CurrencyType));

        public void TrackSceneError(SimpleCompensationDTO gift, string additionalInfo, string sceneUrl = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "scene_error")
                .WithInitiatorId(gift.Id.ToString())
                .WithEventValue(sceneUrl ?? gift.ImageLocation)
                .WithFeatureId(GetCurrencies(gift))
                .WithAdditionalParams(additionalInfo)
                .WithSubfeature(gift.Gifts == null || gift.Gifts.Count != 1 ? null : gift.Gifts[0].Value.ToString()));
        }

        /// <summary>
        /// Reward overload: the amount goes in the initiator id and the currency in the feature id,
        /// with no subfeature.
        /// </summary>
        public void TrackCompensationPopup(CompensationEventValue value, UserRewardDTO reward)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "popup")
                .WithEventValue(value.GetDescription())
                .WithInitiatorId(reward.Amount.ToString())
                .WithFeatureId(reward.Currency));
        }
    }
}
