/*
 * Implements the analytics interface with methods whose bodies are empty, so every logging call
 * through it returns at once and records nothing.
 */
using System;
using Android.App;
using Android.Util;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Android;

namespace SlotSimulator.Android
{
	/// <summary>
	/// The bootstrapper registers this as a single instance, so all consumers share one object.
	/// </summary>
	public class AndroidGoogleAnalytics : IGoogleAnalytics
	{
		#region IGoogleAnalytics implementation

		public void LogUI (string element)
		{
		}

		public void LogEvent (string category, string name)
		{
		}

		public void LogEvent (string category, string name, string label)
		{
		}

		public void LogEvent (string category, string name, string label, int value)
		{
		}

		public void LogTiming (TimeSpan time, string category, string variable, string label)
		{
		}

		public void LogError (string message)
		{
		}

		public void LogException (Exception ex)
		{
		}

		public void SetVariable (int index, string value)
		{
		}

		#endregion

	}
}
