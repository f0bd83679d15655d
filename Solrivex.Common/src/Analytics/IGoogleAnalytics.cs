/*
 * Google Analytics calls for UI views, events with two to four fields, timings, errors, exceptions
 * and indexed custom variables.
 */
using System;

namespace Solrivex.Common.Analytics
{
	public interface IGoogleAnalytics
	{
		void LogUI(string element);
		void LogEvent(string category, string name);
		void LogEvent(string category, string name, string label);
		void LogEvent(string category, string name, string label, int value);
		void LogTiming(TimeSpan time, string category, string variable, string label);
		void LogError(string message);
		void LogException(Exception ex);
		void SetVariable(int index, string value);
	}
}
