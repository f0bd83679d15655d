/*
 * Builds piggy bank analytics events and sends them through the analytics service. Every event
 * uses one event type, an event name for the screen (popup, info or tutorial) and an event value
 * for what happened. The class also holds one current initiator, which callers set for a scope
 * through WithEventInitiator and read back through Initiator; the tracking methods here do not
 * read it.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PiggyBank.ClientEvents
{
    /// <summary>
    /// Sends piggy bank analytics events under the "piggy_bank" event type.
    /// </summary>
    public class PiggyBankClientEvents : IPiggyBankClientEvents
    {
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// The last three constants are sent as event values, not as event names.
        /// </summary>
        private const string EventType = "piggy_bank";
        private const string EventNamePopup = "popup";
        private const string EventNameInfo = "info";
        private const string EventNameTutorial = "tutorial";
        private const string EventNameOpened = "opened";
        private const string EventNameClicked = "clicked";
        private const string EventNameClosed = "closed";

        /// <summary>
        /// Null means no scope is open; a value belongs to the outermost open scope.
        /// </summary>
        private PiggyBankEventInitiator? _initiator = null;

        public PiggyBankClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The first initiator wins: nested calls leave it unchanged and return a no-op disposable,
        /// and only the outer disposal clears it.
        /// </summary>
        public IDisposable WithEventInitiator(PiggyBankEventInitiator initiator)
        {
            if (_initiator == null)
            {
                _initiator = initiator;
                return new DisposeAction(() => { _initiator = null; });
            }

            return new DisposeAction(() => { });
        }

        /// <summary>
        /// Without an active initiator this returns the default value of the enum.
        /// </summary>
        public PiggyBankEventInitiator Initiator => _initiator.GetValueOrDefault();

        public void TrackPiggyBankPopup(PiggyBankEventValue value, double sum, string additionalInfo = null)
        {
            // For Failed, additionalInfo is sent and the sum is dropped. For any other value the
            // sum is formatted with the invariant culture, so 1234.5 is sent as "1234.5" on every
            // device locale.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNamePopup)
                .WithEventValue(value.GetDescription())
                .WithAdditionalParams(value == PiggyBankEventValue.Failed ? additionalInfo : sum.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)));
        }

        public void TrackPiggyBankInfo()
        {
            // Info and tutorial events carry only an event value, with no additional parameters.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameInfo)
                .WithEventValue(EventNameOpened));
        }

        public void TrackPiggyBankTutorialOpened()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameTutorial)
                .WithEventValue(EventNameOpened));
        }

        public void TrackPiggyBankTutorialClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameTutorial)
                .WithEventValue(EventNameClicked));
        }

        public void TrackPiggyBankTutorialClosed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameTutorial)
                .WithEventValue(EventNameClosed));
        }
    }
}
