/*
 * Sends screen views, events, timings, exceptions and custom dimensions to Google Analytics
 * through one tracker created from the configured tracking ID. The shorter LogEvent overloads fill
 * in an empty label and a value of 0. LogException forwards the exception's full text to LogError.
 */
using System;
using Android.Content;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;
using Solrivex.Common.Analytics;

namespace Solrivex.Android.Common
{
    public class AndroidGoogleAnalytics : IGoogleAnalytics
    {
        private Tracker _tracker;
        
        public AndroidGoogleAnalytics(Context context, IGoogleAnalyticsSettings settings)
        {
            GoogleAnalytics instance = GoogleAnalytics.GetInstance(context);
            _tracker = instance.NewTracker(settings.TrackingId);
        }

        public void LogUI(string element)
        {
            // The screen name is set on the tracker itself, so it stays attached to later hits
            // until it is changed.
            _tracker.SetScreenName(element);
            _tracker.Send(new AppViewBuilder().Build());
        }

        public void LogEvent(string category, string name)
        {
            LogEvent(category, name, string.Empty, 0);
        }

        public void LogEvent(string category, string name, string label)
        {
            LogEvent(category, name, label, 0);
        }

        public void LogEvent(string category, string name, string label, int value)
        {
            _tracker.Send(new EventBuilder().
                          SetCategory(category).
                          SetLabel(label).
                          SetAction(name).
                          SetValue(value).
                          Build());
        }

        public void LogTiming(TimeSpan time, string category, string variable, string label)
        {
            _tracker.Send(new TimingBuilder().
                          SetCategory(category).
                          SetLabel(label).
                          SetVariable(variable).
                          SetValue((long)time.TotalMilliseconds).
                          Build());
        }

        public void LogError(string message)
        {
            _tracker.Send(new ExceptionBuilder().
                          SetDescription(message).
                          Build());
        }

        public void LogException(Exception ex)
        {
            // ToString includes the type, the message and the stack trace, all sent as the
            // description.
            LogError(ex.ToString());
        }

        /// <summary>
        /// The custom dimension travels on a screen-view hit of its own rather than being stored
        /// for later hits.
        /// </summary>
        public void SetVariable(int index, string value)
        {
            AppViewBuilder appViewBuilder = new AppViewBuilder();
            appViewBuilder.SetCustomDimension(index, value);
            _tracker.Send(appViewBuilder.Build());
        }
    }
}
