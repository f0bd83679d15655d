/*
 * Ends the test run by finishing the activity passed to the constructor.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using OpenTK.Graphics.ES20;
using Pulse;
using Pulse.Graphics;
using SlotTestEngine;

namespace SlotSimulator.Android
{
	public class AndroidExitManager : ITestExitManager
	{
        private readonly global::Android.App.Activity _activity;

        public AndroidExitManager (global::Android.App.Activity activity)
        {
			_activity = activity;
        }

        public static global::Android.App.Activity Activity { get; set; }

        public void ExitActivity()
        {
            // The check uses the instance field from the constructor, not the static Activity
            // property.
            if (_activity == null) throw new Exception("You have to set Exit.Activity in your Android project");

            _activity.Finish();
        }
	}
}
