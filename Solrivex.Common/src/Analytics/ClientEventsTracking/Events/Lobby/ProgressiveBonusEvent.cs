/*
 * pushNotification progressiveBonus event carrying the message as value, the fixed feature id
 * default, and the interval (named in seconds) as additional parameters.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class ProgressiveBonusEvent : BaseClientEvent
	{
		private readonly string _message;
		private readonly long _timeInterval;

		public ProgressiveBonusEvent(string message, long timeInteravInSec) : base("pushNotification", "progressiveBonus")
		{
			_message = message;
			_timeInterval = timeInteravInSec;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _message;
			model.FeatureId = "default";
			model.AdditionalParams = _timeInterval.ToString();
		}
	}
}
