/*
 * Base for input sources. Platform code calls the Do methods, which raise the matching events only
 * while IsEnabled is true and a handler is attached; events arriving while disabled are dropped,
 * not queued.
 */
using System;

namespace Pulse.Input
{
	public abstract class TouchPanel : Disposable
	{
		public event Action<Touch> Down;
		public event Action<Touch, Touch> Move;
		public event Action<Touch, Touch> Up;
		public event Action<Touch> Cancel;
		public event Action<Touch> PointerMoved;
		public event Action<Touch, Direction, float> WheelChanged;

		protected TouchPanel()
		{
			// Panels start enabled.
			IsEnabled = true;
		}

		public bool IsEnabled
		{
			get;
			set;
		}

		public void DoDown(Touch t)
		{
			RaiseEvent(Down, t);
		}

		public void DoMove(Touch t1, Touch t2)
		{
			RaiseEvent(Move, t1, t2);
		}

		public void DoUp(Touch t1, Touch t2)
		{
			RaiseEvent(Up, t1, t2);
		}

		public void DoCancel(Touch t1)
		{
			RaiseEvent(Cancel, t1);
		}

		public void DoPointerMove(Touch t)
		{
			RaiseEvent(PointerMoved, t);
		}

		public void DoWheelChanged(Touch t1,Direction direction,float wheelDelta)
		{
			// Wheel events pass through the same IsEnabled gate as the other events.
			if (IsEnabled && WheelChanged != null) {
				WheelChanged (t1, direction, wheelDelta);
			}
		}

		private void RaiseEvent(Action<Touch> handler, Touch touch)
		{
			if (IsEnabled)
			{
				if (handler != null)
				{
					handler.Invoke(touch);
				}
			}
		}

		private void RaiseEvent(Action<Touch,Touch> handler, Touch touch1, Touch touch2)
		{
			if (IsEnabled)
			{
				if (handler != null)
				{
					handler.Invoke(touch1, touch2);
				}
			}
		}
	}
}
