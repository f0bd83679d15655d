/*
 * Flow action that reports how long the lobby took to load. It subtracts the stored game start
 * timestamp from now and sends an analytics event carrying the login and launch triggers.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;


namespace Solrivex.Lobby.Flow.Actions.ClientEvents
{
	[FlowAction("TrackLobbyLoadedEvent")]
	public class SendLobbyLoadingTime : IFlowAction
	{
		private readonly IAnalyticsService _analytics;

		public SendLobbyLoadingTime(IAnalyticsService analytics)
		{
			_analytics = analytics;
		}

		public Task Execute(IExecutionEnvironment environment)
		{
			// Measured from StartGameTime, not from the StartLobbyTime that MarkLobbyStartTime
			// records.
			var loadingTime = TrackEventUtil.GetTimeStamp() - TrackEventUtil.StartGameTime;

			_analytics.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.LoadingLobbyTimeEvent(
				loadingTime,
				TrackEventUtil.LoginTrigger,
				TrackEventUtil.LaunchTrigger
			));

			// Timing is sent only for a Launch trigger, and the difference is read as
			// milliseconds, so 2500 becomes 2.5 seconds.
			if (TrackEventUtil.LaunchTrigger == LaunchTrigger.Launch)
				_analytics.TrackTiming(TimeSpan.FromMilliseconds(loadingTime), "Lobby", "lobbyLoading");

			return Task.FromResult(VoidType.Value);
		}
	}
}
