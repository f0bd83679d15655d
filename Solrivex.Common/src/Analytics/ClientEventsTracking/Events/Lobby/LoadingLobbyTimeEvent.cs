/*
 * Lobby loadingLobbyTime event with a millisecond duration as value. The login trigger's
 * description goes to initiator and the launch trigger's description to initiator id.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class LoadingLobbyTimeEvent : BaseClientEvent
	{
		private readonly long _timeMillisec;
		private readonly LoginTrigger _triger;
		private readonly LaunchTrigger _launchTrigger;

		public LoadingLobbyTimeEvent(long timeMillisec, LoginTrigger triger, LaunchTrigger launchTrigger) : base("lobby", "loadingLobbyTime")
		{
			_timeMillisec = timeMillisec;
			_triger = triger;
			_launchTrigger = launchTrigger;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _timeMillisec.ToString();
			model.EventInitiator = _triger.GetDescription();
			model.EventInitiatorId = _launchTrigger.GetDescription();
		}
	}
}
