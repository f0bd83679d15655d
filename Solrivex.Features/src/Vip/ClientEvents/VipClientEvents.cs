/*
 * Sends VIP analytics events through the analytics service, each built as a FluentClientEvent with
 * type vip and a fixed event name. The enum argument becomes the event value through
 * GetDescription. The two unlock trackers also attach a fixed initiator, the popup one adds an
 * initiator id, and both pass through optional additional info. The popup trackers send only the
 * name and the value.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Vip.ClientEvents
{
    public class VipClientEvents : IVipClientEvents
    {
        /// <summary>
        /// This is the event type for every event this class sends. The constants below are names
        /// and initiators sent verbatim, so changing one changes the reported event.
        /// </summary>
        private const string TypeVip = "vip";

        private const string NameUnlockButton = "unlock_tier";
        private const string NameUnlockPopup = "vip_unlock_tier_popup_purchase";
        private const string InitiatorUnlockButton = "click_unlock_tier";
        private const string InitiatorUnlockPopup = "unlock_tier_button";
        private const string InitiatorIdUnlockPopup = "unlock_tier";
        private const string NameVipPopup = "main_popup";
        private const string NameFaqPopup = "faq";
        private const string NameBenefitsPopup = "benefits";
        private const string NameCongratsPopup = "congrats";

        private readonly IAnalyticsService _analyticsService;

        public VipClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// additionalInfo defaults to null and is passed to WithAdditionalParams as given, so
        /// callers can omit it.
        /// </summary>
        public void TrackUnlockButton(UnlockButtonEventValue eventValue, string additionalInfo = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(TypeVip, NameUnlockButton)
                .WithEventValue(eventValue.GetDescription())
                .WithInitiator(InitiatorUnlockButton)
                .WithAdditionalParams(additionalInfo)
            );
        }

        public void TrackUnlockPopup(UnlockPopupEventValue eventValue, string additionalInfo = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(TypeVip, NameUnlockPopup)
                .WithEventValue(eventValue.GetDescription())
                .WithInitiator(InitiatorUnlockPopup)
                .WithInitiatorId(InitiatorIdUnlockPopup)
                .WithAdditionalParams(additionalInfo)
            );
        }

        /// <summary>
        /// The main, FAQ, benefits and congrats trackers share VipPopupEventValue and differ only
        /// in the event name.
        /// </summary>
        public void TrackMainPopup(VipPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(TypeVip, NameVipPopup).WithEventValue(eventValue.GetDescription()));
        }

        public void TrackFaq(VipPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(TypeVip, NameFaqPopup).WithEventValue(eventValue.GetDescription()));
        }

        public void TrackBenefits(VipPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(TypeVip, NameBenefitsPopup).WithEventValue(eventValue.GetDescription()));
        }

        public void TrackCongrats(VipPopupEventValue eventValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(TypeVip, NameCongratsPopup).WithEventValue(eventValue.GetDescription()));
        }
    }
}
