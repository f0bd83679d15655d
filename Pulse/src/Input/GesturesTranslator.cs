using System;
using System.Threading;
using Pulse.Events;

namespace Pulse.Input
{
	/// <summary>
	/// TouchTranslator for a panel that reports touches on another thread (the platform's UI
	/// thread): each panel event is posted to the given context (the game thread) and translated
	/// there. Its GesturesGroup turns the translated touches into long tap and swipe events, which
	/// reach Translated like the others; a gesture is recognised only while it is retained.
	/// </summary>
	public class GesturesTranslator : TouchTranslator
	{
		readonly SynchronizationContext _context;
		public readonly GesturesGroup GesturesGroup;

		public GesturesTranslator(TouchPanel touchPanel, SynchronizationContext context) : base(touchPanel)
		{
			_context = context;
			GesturesGroup = new GesturesGroup(this, context);
			TouchListeners.Add(GesturesGroup);
		}

		public override void Begin(Touch touch)
		{
			Post(_context, () => base.Begin(touch));
		}

		public override void Move(Touch beginTouch, Touch moveTouch)
		{
			Post(_context, () => base.Move(beginTouch, moveTouch));
		}

		public override void End(Touch beginTouch, Touch upTouch)
		{
			Post(_context, () => base.End(beginTouch, upTouch));
		}

		public override void Cancel(Touch cancelTouch)
		{
			Post(_context, () => base.Cancel(cancelTouch));
		}

		public override void WheelChanged(Touch touch, Direction direction, float wheelDelta)
		{
			Post(_context, () => base.WheelChanged(touch, direction, wheelDelta));
		}

		/// <summary>
		/// With no context the work runs at once on the calling thread.
		/// </summary>
		internal static void Post(SynchronizationContext context, Action action)
		{
			if (context != null)
				context.Post(state => action(), null);
			else
				action();
		}
	}

	/// <summary>
	/// The gestures a GesturesTranslator recognises on its translated touches; each one raises its
	/// event through the translator.
	/// </summary>
	public class GesturesGroup : AbstractTouchListenerGroup
	{
		public readonly RetainableGesture LongTap;
		public readonly RetainableGesture Swipe;

		public GesturesGroup(TouchTranslator translator, SynchronizationContext context)
		{
			var longTap = new LongTapGesture(context);
			longTap.LongTap = touch => translator.DoTranslate(new LongTouchEvent(touch));
			var swipe = new SwipeGesture();
			swipe.Swipe = (touch, direction) => translator.DoTranslate(new SwipeEvent(touch, direction));
			LongTap = new RetainableGesture(longTap);
			Swipe = new RetainableGesture(swipe);
			TouchListeners.Add(LongTap);
			TouchListeners.Add(Swipe);
		}
	}

	/// <summary>
	/// Passes touches to its gesture only while someone retains it; a new one is not retained.
	/// </summary>
	public class RetainableGesture : ITouchListener
	{
		readonly ITouchListener _gesture;
		int _retainCount;

		public RetainableGesture(ITouchListener gesture)
		{
			_gesture = gesture;
		}

		public void Retain()
		{
			_retainCount++;
		}

		public void Begin(Touch begin)
		{
			if (_retainCount > 0) _gesture.Begin(begin);
		}

		public void Move(Touch begin, Touch move)
		{
			if (_retainCount > 0) _gesture.Move(begin, move);
		}

		public void End(Touch begin, Touch up)
		{
			if (_retainCount > 0) _gesture.End(begin, up);
		}

		public void Cancel(Touch begin)
		{
			if (_retainCount > 0) _gesture.Cancel(begin);
		}
	}

	/// <summary>
	/// Raises LongTap with the starting touch once a touch has been held for Delay milliseconds
	/// without moving further than Tolerance from where it began. The timer fires on a pool thread
	/// and the check runs on the context, where the touches arrive.
	/// </summary>
	public class LongTapGesture : ITouchListener
	{
		public const int Delay = 500;
		public const int Tolerance = 20;

		readonly SynchronizationContext _context;
		Timer _timer;
		Touch _begin;
		public Action<Touch> LongTap;

		public LongTapGesture(SynchronizationContext context)
		{
			_context = context;
		}

		public void Begin(Touch begin)
		{
			Cancel(null);
			_begin = begin;
			_timer = new Timer(state => GesturesTranslator.Post(_context, () => Fire(begin)), null, Delay, Timeout.Infinite);
		}

		public void Move(Touch begin, Touch move)
		{
			if (_begin == null) return;
			var dx = move.Location.X - _begin.Location.X;
			var dy = move.Location.Y - _begin.Location.Y;
			if (dx * dx + dy * dy > Tolerance * Tolerance)
				Cancel(null);
		}

		public void End(Touch begin, Touch up)
		{
			Cancel(null);
		}

		public void Cancel(Touch touch)
		{
			_timer?.Dispose();
			_timer = null;
			_begin = null;
		}

		void Fire(Touch begin)
		{
			// A touch that has ended, moved away or been followed by another one no longer counts.
			if (!ReferenceEquals(_begin, begin)) return;
			Cancel(null);
			LongTap?.Invoke(begin);
		}
	}
}
