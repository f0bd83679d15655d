/*
 * Analytics event in the lobby category that carries an elapsed time for reaching the daily bonus,
 * along with the bonus type and both triggers.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.DailyBonus.ClientEvents
{
	public class SeeDailyBonusTimeEvent : BaseClientEvent
	{
		private readonly long _timeMillisec;
		private readonly LoginTrigger _triger;
		private readonly string _dailyBonusType;
		private readonly LaunchTrigger _launchTrigger;

		public SeeDailyBonusTimeEvent(long timeMillisec, LoginTrigger triger, LaunchTrigger launchTrigger, string dailyBonusType = DailyBonusConstants.DailyBonus)
			: base("lobby", "timeToSeeDailyBonus")
		{
			_timeMillisec = timeMillisec;
			_triger = triger;
            _launchTrigger = launchTrigger;
		    _dailyBonusType = dailyBonusType;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			// The time goes into EventValue as text, the bonus type into AdditionalParams, and
			// each trigger's description into EventInitiator and EventInitiatorId.
			model.EventValue = _timeMillisec.ToString();
			model.AdditionalParams = _dailyBonusType;
			model.EventInitiator = _triger.GetDescription();
			model.EventInitiatorId = _launchTrigger.GetDescription();
		}
	}
}
