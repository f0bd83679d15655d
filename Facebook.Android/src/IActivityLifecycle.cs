/*
 * Exposes activity lifecycle callbacks as events, so subscribers can follow creation, pausing,
 * results and saved state.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Facebook.Android
{
	public interface IActivityLifecycle
	{
		event Action<Bundle> Created;

		event Action Stopped;

		event Action Resumed;

		event Action Paused;

		event Action Destroyed;

		event Action<int, Result, Intent> Resulted;

		event Action<Bundle> StateSaved;
	}
}
