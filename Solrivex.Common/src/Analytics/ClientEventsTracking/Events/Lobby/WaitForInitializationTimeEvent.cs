/*
 * Lobby waitInitialization event with the span in whole milliseconds as value. The login and
 * launch trigger descriptions go to initiator and initiator id.
 */
using Solrivex.Shared.Utils;
using System;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class WaitForInitializationTimeEvent : BaseClientEvent
	{
		private readonly long _timeInteravInMs;
		private readonly LoginTrigger _triger;
		private readonly LaunchTrigger _launchTrigger;

		public WaitForInitializationTimeEvent(TimeSpan timeSpan, LoginTrigger triger, LaunchTrigger launchTrigger) : base("lobby", "waitInitialization")
		{
			// The fraction is dropped, so 999.9 ms is reported as 999.
			_timeInteravInMs = (long)timeSpan.TotalMilliseconds;
			_triger = triger;
			_launchTrigger = launchTrigger;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _timeInteravInMs.ToString();
			model.EventInitiator = _triger.GetDescription();
			model.EventInitiatorId = _launchTrigger.GetDescription();
		}
	}
}
