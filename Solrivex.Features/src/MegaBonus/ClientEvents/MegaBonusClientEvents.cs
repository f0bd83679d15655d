/*
 * Builds analytics events for the bonus wheel and sends each one straight to the injected
 * analytics service. Each method chains setters onto a FluentClientEvent whose type and name come
 * from the constants. A click event and its failure event share type, name and initiator and
 * differ only in the event value. No state is kept apart from the service reference, so the
 * methods can be called in any order.
 */
using System.Globalization;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonus.ClientEvents
{
	public class MegaBonusClientEvents : IMegaBonusClientEvents
	{
		private const string TypeDailySpinButton = "daily_spin_button";
		private const string NameSpinButton = "spin_button";
		private const string ValueClicked = "clicked";
		private const string ValueFailed = "failed";
		private const string TypeBoosterClick = "daily_b_booster";
		private const string InitiatorClick = "click";

		private readonly IAnalyticsService _analyticsService;

		public MegaBonusClientEvents(IAnalyticsService analyticsService)
		{
			_analyticsService = analyticsService;
		}

		public void TrackBoosterClick(DailyBonusWheelBoosterDTO booster, string info)
		{
			// The booster's Kind becomes the event name and its Params.Id the feature id, so a
			// null booster or Params throws before anything is sent.
			_analyticsService.TrackEvent(new FluentClientEvent(TypeBoosterClick, booster.Kind)
				.WithEventValue(ValueClicked)
				.WithFeatureId(booster.Params.Id.ToString())
				.WithInitiator(InitiatorClick)
				.WithAdditionalParams(info));
		}

		public void TrackBoosterFail(DailyBonusWheelBoosterDTO booster, string info)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(TypeBoosterClick, booster.Kind)
				.WithEventValue(ValueFailed)
				.WithFeatureId(booster.Params.Id.ToString())
				.WithInitiator(InitiatorClick)
				.WithAdditionalParams(info));
		}

		/// <summary>
		/// wheelTypeWin is formatted with the invariant culture, so 1.5 is sent as "1.5" even on a
		/// device whose locale writes "1,5".
		/// </summary>
		public void TrackClick(ButtonType buttonType, string additionalParams, double wheelTypeWin)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(TypeDailySpinButton, NameSpinButton)
				.WithEventValue(ValueClicked)
				.WithInitiator(buttonType.GetDescription())
				.WithAdditionalParams(additionalParams)
				.WithSubfeature(wheelTypeWin.ToString(CultureInfo.InvariantCulture)));
		}

		public void TrackClickSimple(ButtonType buttonType)
		{
			// The button's description serves as both the event name and the initiator, under a
			// literal type rather than one of the constants.
			_analyticsService.TrackEvent(new FluentClientEvent("daily_bonus_button", buttonType.GetDescription())
				.WithEventValue(ValueClicked)
				.WithInitiator(buttonType.GetDescription()));
		}

		public void TrackFail(ButtonType buttonType,string error)
		{
			_analyticsService.TrackEvent(new FluentClientEvent(TypeDailySpinButton, NameSpinButton)
				.WithEventValue(ValueFailed)
				.WithInitiator(buttonType.GetDescription())
				.WithAdditionalParams(error));
		}
	}
}
