/*
 * Common analytics surface covering screens, category/name/label/value events, typed client
 * events, AppsFlyer events, timings, errors and exceptions.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using System;

namespace Solrivex.Common.Analytics
{
	public interface IAnalyticsService
	{
		void TrackScreen(string screen);

		// category, name, label, value
		void TrackEvent(string category, string name);
		void TrackEvent(string category, string name, string label);
		void TrackEvent(string category, string name, string label, int value);

		/// <summary>
		/// Route for typed client events; SolrivexAnalyticsService passes both flags unchanged to
		/// the client events tracker.
		/// </summary>
		void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false);

		void TrackTiming(TimeSpan time, string category, string variable = "", string label = "");

		void TrackEvent(AppsFlyerEvent evnt);

		void LogError(string message);
		void LogException(Exception ex);
	}
}
