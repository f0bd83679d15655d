/*
 * Lobby login2LobbyTime event built from two millisecond timestamps. It stores their difference as
 * value and both raw timestamps as readable text in additional parameters, with the trigger
 * descriptions as initiator and initiator id.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class Login2LobbyTimeEvent : BaseClientEvent
	{
		private readonly long _timeInteravInMs;
		private readonly string _additionals;
		private readonly LoginTrigger _triger;
		private readonly LaunchTrigger _launchTrigger;
		public Login2LobbyTimeEvent(long startTime, long endTime, LoginTrigger triger, LaunchTrigger launchTrigger) : base("lobby", "login2LobbyTime")
		{
			// Start 1200 and end 4700 give 3500 and 'start at 1200 ms -> end at 4700 ms'. An end
			// earlier than the start gives a negative value.
			_timeInteravInMs = endTime - startTime;
			_additionals = string.Format("start at {0} ms -> end at {1} ms", startTime, endTime);
			_triger = triger;
			_launchTrigger = launchTrigger;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _timeInteravInMs.ToString();
			model.EventInitiator = _triger.GetDescription();
			model.EventInitiatorId = _launchTrigger.GetDescription();
			model.AdditionalParams = _additionals;
		}
	}
}
