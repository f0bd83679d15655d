/*
 * Settings for sending client events: flush timing and size, upload timeout, URL, format and
 * limits; SettingsUpdated is raised when they change.
 */
using System;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public interface IClientEventsTrackerSettings
	{
		event Action SettingsUpdated;

		TimeSpan FlushPeriod { get; }
		TimeSpan UploadTimeout { get; }
		int FlushSize { get; }
		string ServiceUrl { get; }
		string FormatString { get; }
		bool Enabled { get; }
		char Separator { get; }
		int MaxContentSize { get; }
	}
}
