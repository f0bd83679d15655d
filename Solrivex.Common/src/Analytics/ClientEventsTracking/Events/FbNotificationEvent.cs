/*
 * Notification event that records the initiator's description as event initiator, the sent count
 * as value and the requested count as additional parameters. For example, 3 of 5 requested
 * notifications sent gives value 3 and additional parameters 5.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events
{
	public class FbNotificationEvent : BaseClientEvent
	{
		private readonly FbNotificationInitiator _initiator;
		private readonly int _sentNotifications;
		private readonly int _requestedNotifications;

		public FbNotificationEvent(FbNotificationInitiator initiator, int sentNotifications, int requestedNotifications) : base("fb_notification", "fb_notification")
		{
			_initiator = initiator;
			_sentNotifications = sentNotifications;
			_requestedNotifications = requestedNotifications;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventInitiator = _initiator.GetDescription();
			model.EventValue = _sentNotifications.ToString();
			model.AdditionalParams = _requestedNotifications.ToString();
		}
	}
}
