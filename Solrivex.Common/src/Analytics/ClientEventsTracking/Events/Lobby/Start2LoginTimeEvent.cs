/*
 * Lobby start2LoginTime event storing end minus start in milliseconds as value and both timestamps
 * as text. For example, 0 and 850 give 850 and 'start at 0 ms -> end at 850 ms'.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class Start2LoginTimeEvent : BaseClientEvent
	{
		private readonly long _timeInteravInMs;
		private readonly string _additionals;

		public Start2LoginTimeEvent(long startTime, long endTime) : base("lobby", "start2LoginTime")
		{
			_timeInteravInMs = endTime - startTime;
			_additionals = string.Format("start at {0} ms -> end at {1} ms", startTime, endTime);
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _timeInteravInMs.ToString();
			model.AdditionalParams = _additionals;
		}
	}
}
