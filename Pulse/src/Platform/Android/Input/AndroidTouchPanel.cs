/*
 * Turns Android motion events into single-touch gestures. A Down becomes the gesture start and is
 * reported at once, and later Move and Up events are reported against that start. Each touch uses
 * the event's X and Y truncated to whole pixels, plus its event time.
 */
using System;
using Android.Runtime;
using Android.Views;
using Pulse.Input;

namespace Pulse.Platform.Android.Input
{
	class AndroidTouchPanel : TouchPanel
	{
		private Touch _beginTouch;

		public void OnTouchEvent(MotionEvent e)
		{
			var activeTouch = TouchFromMotionEvent(e);
			var action = e.Action;
			switch (action)
			{
				case MotionEventActions.Down:
					_beginTouch = activeTouch;
					DoDown(activeTouch);
					break;
				case MotionEventActions.Move:
					if (_beginTouch != null)
						DoMove(_beginTouch, activeTouch);
					break;
				case MotionEventActions.Up:
					if (_beginTouch != null)
						DoUp(_beginTouch, activeTouch);
					break;
			}
		}

		private static Touch TouchFromMotionEvent(MotionEvent e)
		{
			var point = new Point((int)e.GetX(), (int)e.GetY());
			var touch = new Touch(point, e.EventTime);
			return touch;
		}

		protected override void Dispose(bool disposing)
		{
			//do nothing
		}
	}
}
