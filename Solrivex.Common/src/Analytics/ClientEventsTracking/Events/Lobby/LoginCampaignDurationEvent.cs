/*
 * Lobby loginCampaignDuration event with the span in whole milliseconds as value. The login and
 * launch trigger descriptions go to initiator and initiator id.
 */
using Solrivex.Shared.Utils;
using System;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
	public class LoginCampaignDurationEvent : BaseClientEvent
	{
		private readonly long _timeInteravInMs;
		private readonly LoginTrigger _triger;
		private readonly LaunchTrigger _launchTrigger;
		public LoginCampaignDurationEvent(TimeSpan timeSpan, LoginTrigger triger, LaunchTrigger launchTrigger) : base("lobby", "loginCampaignDuration")
		{
			// The cast drops the fraction, so 2.9 ms becomes 2.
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
