/*
 * Turns touch events into button behaviour: a Down flag, exposed through the property map, that
 * raises StateChanged only on a real change, plus Clicked and LongTouched events. DispatchEvent
 * starts capturing when a TouchEvent or LongTouchEvent lands inside the node. While capture is on,
 * every later touch event goes to OnTouch, and capture ends on UpEvent or CancelTouchEvent.
 */
using System;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;

namespace Pulse.Scene
{
	public abstract class AbstractButtonNode : Node
	{
		/// <summary>
		/// Property map.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		/// <summary>
		/// Called when node longtouched.
		/// </summary>
		public event Action LongTouched;

		/// <summary>
		/// Called when node clicked.
		/// </summary>
		public event Action Clicked;

		/// <summary>
		/// Called when node state changed.
		/// </summary>
		public event Action<bool> StateChanged;

		private bool _down;
		private bool _capture;

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<AbstractButtonNode, bool>(
				"Down",
				(o, v) => o.Down = v,
				o => o._down,
				false);

			return Node.RegisterProperties(map);
		}

		protected AbstractButtonNode(Game game, IContentManager contentManager)
			: base(game, contentManager)
		{
			_down = false;
			IsTouchable = true;
		}

		/// <summary>
		/// Checked / Unchecked property.
		/// </summary>
		public bool Down
		{
			get { return _down; }
			set
			{
				// Setting the same value returns early, so StateChanged fires only on an actual
				// change.
				if (_down == value) return;
				_down = value;
				DoStateChanged(_down);
			}
		}

		public void DoStateChanged(bool state)
		{
			if (StateChanged != null) StateChanged(state);
		}

		public void DoClick()
		{
			if (Clicked != null) Clicked();
		}

		protected override void OnTouch(AbstractTouchEvent e)
		{
			base.OnTouch(e);
			if (e is LongTouchEvent)
			{
				if (LongTouched != null) LongTouched();
			}
		}

		public override void DispatchEvent(Event e)
		{
			if (!IsTouchable) return;

			var touchEvent = e as AbstractTouchEvent;
			if (touchEvent == null) return;

			var isInPoint = IsInPoint(touchEvent.Touch.Location);

			// Capture lets a press that began inside keep receiving moves and its release after
			// the touch leaves the node; a captured LongTouchEvent raises LongTouched through
			// OnTouch.
			if (touchEvent is TouchEvent || touchEvent is LongTouchEvent)
			{
				if (isInPoint) _capture = true;
			}
			if (_capture)
			{
				OnTouch(touchEvent);
				if (touchEvent is UpEvent || touchEvent is CancelTouchEvent)
					_capture = false;
			}

			// Runs for any in-bounds event whether or not it is captured, so an in-bounds captured
			// event reaches both OnTouch and DoTouchEvent.
			if (isInPoint) DoTouchEvent(touchEvent);
		}
	}
}
