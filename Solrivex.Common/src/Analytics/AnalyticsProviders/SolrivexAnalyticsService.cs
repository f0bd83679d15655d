/*
 * Sends analytics calls to several sinks. String events, screens and timings go to the Google
 * Analytics wrapper inside try blocks that swallow every exception. Typed client events go to the
 * lazily created client events tracker and then to Intercom. AppsFlyer events get the current user
 * id added before they are sent. Exceptions go to the log, Google Analytics and the silent crash
 * service. The constructor subscribes to the deep link processor, so each change of the entry URL
 * parameters sends a deep_link_origin diagnostics event when an origin is present; Dispose removes
 * that subscription.
 */
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Intercom;
using Solrivex.Common.Services;
using MetroLog;

namespace Solrivex.Common.Analytics.AnalyticsProviders
{
	public class SolrivexAnalyticsService : IAnalyticsService, IDisposable
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SolrivexAnalyticsService>();

		private readonly IGoogleAnalytics _googleAnalytics;
		private readonly Lazy<IClientEventsTracker> _clientEventTracker;
		private readonly ISilentCrashService _silentCrashService;
		private readonly IAppsFlyerService _appsFlyerService;
		private readonly IAuthorizationHolder _authHolder;
		private readonly Lazy<IIntercom> _intercom;
		private readonly DeepLinkProcessor _deepLinkProcessor;

		public SolrivexAnalyticsService(IGoogleAnalytics googleAnalytics, Lazy<IClientEventsTracker> clientEventTracker, ISilentCrashService silentCrashService, IAppsFlyerService appsFlyerService, IAuthorizationHolder authHolder, Lazy<IIntercom> intercom, DeepLinkProcessor deepLinkProcessor)
		{
			_googleAnalytics = googleAnalytics;
			_clientEventTracker = clientEventTracker;
			_silentCrashService = silentCrashService;
			_appsFlyerService = appsFlyerService;
			_authHolder = authHolder;
			_intercom = intercom;
			_deepLinkProcessor = deepLinkProcessor;

			_deepLinkProcessor.EnterUrlParametersChanged += OnEnterUrlParametersChanged;
		}

		private void OnEnterUrlParametersChanged()
		{
			TryToTrackOriginEvent();
		}

		/// <summary>
		/// Reads the current entry URL parameters. A null parameter set or a null origin sends
		/// nothing, and the button id becomes the feature id only when it is non-empty.
		/// </summary>
		private void TryToTrackOriginEvent()
		{
			var origin = _deepLinkProcessor.EnterUrlParameters?.Origin;

			if (origin == null)
				return;

			var clientEvent = new FluentClientEvent("diagnostics", "deep_link_origin").WithEventValue(origin);
			var buttonId = _deepLinkProcessor.EnterUrlParameters.ButtonId;

			if(!string.IsNullOrEmpty(buttonId))
			{
				clientEvent = clientEvent.WithFeatureId(buttonId);
			}

			this.TrackEvent(clientEvent);
		}

		/// <summary>
		/// Logs a screen view for modern GA
		/// </summary>
		public void TrackScreen(string screen)
		{
			try
			{
				_googleAnalytics.LogUI(screen);
				Log.Trace("Screen: {0}", screen);
			}
			catch { }
		}

		public void TrackEvent(string category, string name)
		{
			TrackEvent(category, name, string.Empty);
		}

		public void TrackEvent(string category, string name, string label)
		{
			TrackEvent(category, name, label, 0);
		}

		public void TrackEvent(string category, string name, string label, int value)
		{
			try
			{
				_googleAnalytics.LogEvent(category, name, label, value);
				Log.Info("Send event: {0}, {1}, {2}, {3}", category, name, label, value);
			}
			catch { }
		}

		public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "")
		{
			try
			{
				_googleAnalytics.LogTiming(time, category, variable, label);
			}
			catch
			{
			}
		}

		public void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false)
		{
			// Unlike the string overloads this one has no try/catch, so a failure from the tracker
			// or Intercom reaches the caller; reading Value creates the tracker on first use.
			_clientEventTracker.Value.TrackEvent(clientEvent, ensureAuthorized, forceFlush);
			_intercom?.Value?.TrackEvent(clientEvent);

			Log.Info("Send event: {0}: {1}", clientEvent.EventType, clientEvent.EventName);
		}

		public void TrackEvent(AppsFlyerEvent evnt)
		{
			// A missing user id is sent as an empty string rather than null.
			evnt.Values.Add("userId", _authHolder.UserId ?? string.Empty);
			_appsFlyerService.TrackEvent(evnt);
		}

		public void LogError(string message)
		{
			_googleAnalytics.LogError(message);
		}

		public void LogException(Exception ex)
		{
			Log.Error(ex.Message, ex);
			_googleAnalytics.LogException(ex);
			_silentCrashService.TrackException(ex);
		}

		public void Dispose()
		{
			_deepLinkProcessor.EnterUrlParametersChanged -= OnEnterUrlParametersChanged;
		}
	}
}
