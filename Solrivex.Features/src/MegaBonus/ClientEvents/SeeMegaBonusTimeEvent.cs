/*
 * Reports how long it took until the bonus was seen, as a lobby event. The constructor only
 * captures the values. FillEventModel lets the base fill the model first, then overwrites the
 * value, the additional params and both initiator fields.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonus.ClientEvents
{
	public class SeeMegaBonusTimeEvent : BaseClientEvent
	{
		private readonly long _timeMillisec;
		private readonly LoginTrigger _triger;
		private readonly LaunchTrigger _launchTrigger;
		private readonly string _dailyBonusType;

		public SeeMegaBonusTimeEvent(long timeMillisec, LoginTrigger triger, LaunchTrigger launchTrigger, string dailyBonusType = "daily_bonus_new")
			: base("lobby", "timeToSeeDailyBonus")
		{
			_timeMillisec = timeMillisec;
			_triger = triger;
			_launchTrigger = launchTrigger;
			_dailyBonusType = dailyBonusType;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			// The base runs first, so the assignments below take precedence over anything the base
			// put in the same fields.
			base.FillEventModel(ref model);
			model.EventValue = _timeMillisec.ToString();
			model.AdditionalParams = _dailyBonusType;
			model.EventInitiator = _triger.GetDescription();
			model.EventInitiatorId = _launchTrigger.GetDescription();
		}
	}
}
