/*
 * Sends delete-account analytics events through the injected analytics service. Each method builds
 * a FluentClientEvent with the shared "delete_account" type and a fixed event name. The popup and
 * result methods also attach the description of the enum value they are given as the event value.
 * AccountDelete additionally forwards optional extra parameters.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DeleteAccount
{
    public class DeleteAccountClientEvents : IDeleteAccountClientEvents
    {
        /// <summary>
        /// Shared by every event this class sends, so all of them are grouped under one type and
        /// differ only by event name.
        /// </summary>
        public const string EventType = "delete_account";
        public const string RequestPopupEventName = "request_popup";
        public const string WarningPopupEventName = "warning_popup";
        public const string ConfirmationPopupEventName = "confirmation_popup";
        public const string AccountDeleteEventName = "account_delete";
        public const string InformPopupEventName = "inform_popup";

        private readonly IAnalyticsService _analyticsService;
        
        public DeleteAccountClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void SettingsDeleteAccountClicked()
        {
            // This is the only event sent without a value, and its name is a literal rather than
            // one of the constants above.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, "settings_delete_account_clicked"));
        }
        
        public void RequestPopup(DeleteAccountRequestPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, RequestPopupEventName)
                .WithEventValue(value.GetDescription()));
        }
        
        public void WarningPopup(DeleteAccountWarningPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, WarningPopupEventName)
                .WithEventValue(value.GetDescription()));
        }
        
        public void ConfirmationPopup(DeleteAccountConfirmationPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, ConfirmationPopupEventName)
                .WithEventValue(value.GetDescription()));
        }
        
        /// <summary>
        /// additionalParams is passed to WithAdditionalParams as given, including null when the
        /// caller omits it.
        /// </summary>
        public void AccountDelete(AccountDeleteResultEventValue value, string additionalParams = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, AccountDeleteEventName)
                .WithEventValue(value.GetDescription())
                .WithAdditionalParams(additionalParams));
        }
        
        public void InformPopup(DeleteAccountInformPopupEventValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, InformPopupEventName)
                .WithEventValue(value.GetDescription()));
        }
    }
}
