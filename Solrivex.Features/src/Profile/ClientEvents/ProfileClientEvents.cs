/*
 * Sends profile popup analytics events through the analytics service. Each method builds a fluent
 * client event with the shared "profile" type, a fixed event name per popup (main popup, edit
 * profile, choose avatar, gender, country, birthday), and the given ProfileEventValue as its
 * value. Nothing is stored between calls, so each call sends exactly one event.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Profile.ClientEvents
{
    public class ProfileClientEvents : IProfileClientEvents
    {
        /// <summary>
        /// Shared event type for every event sent here, so changing it moves all of them at once.
        /// </summary>
        private const string EventType = "profile";

        private readonly IAnalyticsService _analyticsService;

        public ProfileClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }
        public void TrackProfilePopup(ProfileEventValue value)
        {
            // The event value is the text GetDescription returns for the ProfileEventValue member,
            // not the member itself.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "popup").WithEventValue(value.GetDescription()));
        }

        public void TrackProfileEditPopup(ProfileEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "edit_profile").WithEventValue(value.GetDescription()));
        }

        public void TrackProfileChooseAvatarPopup(ProfileEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "choose_avatar").WithEventValue(value.GetDescription()));
        }

        public void TrackProfileChooseGenderPopup(ProfileEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "choose_gender").WithEventValue(value.GetDescription()));
        }

        public void TrackProfileChooseCountryPopup(ProfileEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "choose_country").WithEventValue(value.GetDescription()));
        }

        public void TrackProfileChooseBirthdayPopup(ProfileEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "choose_birthday").WithEventValue(value.GetDescription()));
        }
    }
}
