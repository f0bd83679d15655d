/*
 * Implements IGoogleAnalytics with members that do nothing. Every logging, timing, error and
 * variable call returns at once without storing or sending anything, so it can be used wherever an
 * IGoogleAnalytics is expected and no reporting is wanted.
 */
using System;

namespace Solrivex.Common.Analytics
{
    public class GoogleAnalyticsStub: IGoogleAnalytics
    {
        public void LogUI(string element)
        {
        }
        
        public void LogEvent(string category, string name)
        {
        }

        public void LogEvent(string category, string name, string label)
        {
        }

        public void LogEvent(string category, string name, string label, int value)
        {
        }
        
        public void LogTiming(TimeSpan time, string category, string variable, string label)
        {
        }

        public void LogError(string message)
        {
        }

        public void LogException(Exception ex)
        {
        }

        public void SetVariable(int index, string value)
        {
        }
    }
}
