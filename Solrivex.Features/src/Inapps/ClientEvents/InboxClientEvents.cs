/*
 * Turns inbox interactions into client events and hands each one to the analytics service. These
 * interactions are popups, in-app messages, compensation gifts, the scroll button, the indicator,
 * the envelope and the don't-show choices. Every event is built with the fluent event builder
 * under the shared inbox type, with an action name beside it and a value, feature id, subfeature
 * or extra params chained on as each case needs. All methods except TrackEnvelope keep no state
 * and send on every call. TrackEnvelope remembers the last user, count and state it sent, so it
 * can drop repeats only while the same instance serves each call.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Features.Compensations.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;
namespace Solrivex.Features.Inapps.ClientEvents
{
	public class InboxClientEvents : IInboxClientEvents
	{
		#region EventsNames
		/// <summary>
		/// The event type passed with every event built here; the other constants supply the action
		/// name that goes beside it.
		/// </summary>
		const string InboxEventType = "inbox";
		const string EnvelopeEventName = "envelope";
		const string PopupEventName = "popup";
		const string ScrollButtonEventName = "scroll_button";
		const string IndicatorEventName = "indicator";
		const string DontShowPromotionsEventName = "dont_show_promotions";
		#endregion

		/// <summary>
		/// Action names for in-app messages and compensation gifts, still paired with the inbox
		/// event type rather than a type of their own.
		/// </summary>
		const string InappViewedEventName = "inapp_viewed";
		const string CompensationViewedEventName = "compensation_viewed";
		const string CompensationClickedEventName = "compensation_clicked";
		const string CompensationClosedEventName = "compensation_closed";
		const string CompensationInfoEventName = "compensation_info";
		const string InappClickedEventName = "inapp_clicked";
		const string InappClosedEventName = "inapp_closed";
		const string InappInfoEventName = "inapp_info";
		/// <summary>
		/// Used by TrackDontShowIt, which carries the message id, while the promotions name carries
		/// a checked or unchecked flag and no id.
		/// </summary>
		const string DontShowButtonEventName = "dont_show_button";
		readonly IAnalyticsService _analyticsService;
		readonly IAuthorizationHolder _authorizationHolder;

		/// <summary>
		/// Last reported envelope state, used to drop repeated reports. The -1 count never matches
		/// a real count, so the first call is always sent.
		/// </summary>
		string _lastEnvelopeUserId = null;
		int _lastEnvelopeCount = -1;
		/// <summary>
		/// Hidden is only a starting value; the -1 count alone makes the first call differ from the
		/// stored state.
		/// </summary>
		EnvelopeValue _lastEnvelopeValue = EnvelopeValue.Hidden;

		public InboxClientEvents(IAnalyticsService analyticsService,
			                     IAuthorizationHolder authorizationHolder)
		{
			// Both services are used on every tracking call and must not be null.
			_analyticsService = analyticsService;
			_authorizationHolder = authorizationHolder;
		}
		/// <summary>
		/// additionalInfo is passed through as given, null included.
		/// </summary>
		public void TrackPopup(InboxEventValue value, string additionalInfo = null)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(InboxEventType, PopupEventName)
			.WithEventValue(value.GetDescription())
			.WithAdditionalParams(additionalInfo));
		}

		/// <summary>
		/// Id is nullable; GetValueOrDefault turns a missing id into 0, so the feature id becomes
		/// "0" instead of failing. The other in-app methods below do the same.
		/// </summary>
		public void TrackInappViewed(InAppMessageDTO inAppMessage)
		{
			_analyticsService.TrackEvent(
				new FluentClientEvent(InboxEventType, InappViewedEventName).WithFeatureId(inAppMessage.Id.GetValueOrDefault().ToString())
			);
		}
		/// <summary>
		/// Closed, info and clicked events carry the message's Action as the event value, which the
		/// viewed event leaves out.
		/// </summary>
		public void TrackInappClosed(InAppMessageDTO inAppMessage)
		{
			_analyticsService.TrackEvent(
				new FluentClientEvent(InboxEventType, InappClosedEventName).WithEventValue(inAppMessage.Action).WithFeatureId(inAppMessage.Id.GetValueOrDefault().ToString())
			);
		}

		public void TrackInappInfo(InAppMessageDTO inApp)
		{
			_analyticsService.TrackEvent(
				new FluentClientEvent(InboxEventType, InappInfoEventName).WithEventValue(inApp.Action).WithFeatureId(inApp.Id.GetValueOrDefault().ToString())
			);
		}

		public void TrackInappClicked(InAppMessageDTO inAppMessage)
		{
			_analyticsService.TrackEvent(
				new FluentClientEvent(InboxEventType, InappClickedEventName).WithEventValue(inAppMessage.Action).WithFeatureId(inAppMessage.Id.GetValueOrDefault().ToString())
			);
		}
		public void TrackIndicatorClicked(InAppMessageDTO inAppMessage)
		{
			// The value is always the fixed "clicked"; only the message id tells which indicator
			// was used.
			_analyticsService.TrackEvent(new FluentClientEvent(InboxEventType, IndicatorEventName)
				.WithEventValue("clicked")
				.WithFeatureId(inAppMessage.Id.GetValueOrDefault().ToString()));
		}

		public void TrackScrollButton(ScrollDirection direction)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(InboxEventType, ScrollButtonEventName)
			.WithEventValue(direction.GetDescription()));
		}

		/// <summary>
		/// The bool becomes the text "checked" or "unchecked" in the additional params.
		/// </summary>
		public void TrackDontShowPromotions(DontShowValue value, bool isCheck)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(InboxEventType, DontShowPromotionsEventName)
			.WithEventValue(value.GetDescription())
			.WithAdditionalParams(isCheck ? "checked" : "unchecked"));
		}
		public void TrackDontShowIt(DontShowValue value, InAppMessageDTO inappMessage)
		{
			_analyticsService.TrackEvent(
				new FluentClientEvent(InboxEventType, DontShowButtonEventName)
				.WithEventValue(value.GetDescription())
				.WithFeatureId(inappMessage.Id.GetValueOrDefault().ToString())
			);
		}

		/// <summary>
		/// The four compensation methods share this shape and differ only in event name: the gift
		/// id as feature id, its currencies from GetCurrencies as subfeature, and its Type as
		/// additional params.
		/// </summary>
		public void TrackCompensationClicked(SimpleCompensationDTO gift)
		{
			_analyticsService.TrackEvent(
				new FluentClientEvent(InboxEventType, CompensationClickedEventName)
				.WithFeatureId(gift.Id.ToString())
				.WithSubfeature(CompensationClientEvents.GetCurrencies(gift))
				.WithAdditionalParams(gift.Type)
			);
		}
		public void TrackCompensationClosed(SimpleCompensationDTO gift)
		{
			_analyticsService.TrackEvent(
				new FluentClientEvent(InboxEventType, CompensationClosedEventName).WithFeatureId(gift.Id.ToString())
				.WithSubfeature(CompensationClientEvents.GetCurrencies(gift))
				.WithAdditionalParams(gift.Type));
		}

		public void TrackCompensationViewed(SimpleCompensationDTO gift)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(InboxEventType, CompensationViewedEventName)
				.WithFeatureId(gift.Id.ToString())
				.WithSubfeature(CompensationClientEvents.GetCurrencies(gift))
				.WithAdditionalParams(gift.Type)
			);
		}
		public void TrackCompensationInfo(SimpleCompensationDTO gift)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(InboxEventType, CompensationInfoEventName)
				.WithFeatureId(gift.Id.ToString())
				.WithSubfeature(CompensationClientEvents.GetCurrencies(gift))
				.WithAdditionalParams(gift.Type));
		}


		/// <summary>
		/// Example: two calls for the same user with the same value and a count of 3 send one
		/// event, and a later call with a count of 4 sends again.
		/// </summary>
		public void TrackEnvelope(EnvelopeValue envelopeValue, int count)
		{
			// Skips the event when the user, count and state all match the last one sent; a change
			// of user sends it again even with the same values.
			if (_lastEnvelopeUserId == _authorizationHolder.UserId
				&& _lastEnvelopeCount == count
				&& _lastEnvelopeValue == envelopeValue) return;
			// The state is stored before the event is sent, so a failure inside TrackEvent still
			// blocks a retry with the same values.
			_lastEnvelopeUserId = _authorizationHolder.UserId;
			_lastEnvelopeCount = count;
			_lastEnvelopeValue = envelopeValue;

			// The count travels as text in the additional params, so 3 is sent as "3".
			_analyticsService.TrackEvent(new FluentClientEvent(InboxEventType, EnvelopeEventName)
			.WithEventValue(envelopeValue.GetDescription())
			.WithAdditionalParams(count.ToString()));
		}
		/// <summary>
		/// Each unplayed feature is sent under its own event name, with the machine id as the
		/// feature id.
		/// </summary>
		public void TrackUnplayedFeature(UnplayedFeaturesName featureName, string machineId)
		{ 
			_analyticsService.TrackEvent(new FluentClientEvent(InboxEventType, featureName.GetDescription())
				.WithFeatureId(machineId));
		}
	}
}
