/*
 * Converts raw panel touches from screen pixels into a logical coordinate system. It subscribes to
 * a TouchPanel's events, translates each touch, and raises Translated with a matching event
 * object. It then forwards the translated touches to its child listeners, except wheel changes,
 * which are only raised through Translated.
 */
using Pulse.Events;
using Pulse.Graphics;

namespace Pulse.Input
{
	public class TouchTranslator : AbstractTouchListenerGroup
	{
		TouchPanel _panel;
		public RectangleF CoordinateSystem;
		public ViewPort ViewPort;

		public TouchTranslator(TouchPanel touchPanel)
		{
			TouchPanel = touchPanel;
		}

		public TouchPanel TouchPanel
		{
			get { return _panel; }
			set
			{
				// Detaching from the old panel first keeps events from being delivered twice when
				// the panel is replaced or set again.
				if (_panel != null)
				{
					_panel.Down -= Begin;
					_panel.Move -= Move;
					_panel.Up -= End;
					_panel.Cancel -= Cancel;
					_panel.WheelChanged -= WheelChanged;
				}
				_panel = value;
				if (_panel != null)
				{
					_panel.Down += Begin;
					_panel.Move += Move;
					_panel.Up += End;
					_panel.Cancel += Cancel;
					_panel.WheelChanged += WheelChanged;
				}
			}
		}

		public Point TranslateScreenCoord(Point point)
		{
			// Example: a viewport at (0, 0) sized 800 × 600 and a coordinate system at (0, 0)
			// sized 400 × 300 map (200, 150) to (100, 75); fractions are truncated by the int
			// cast.
			point.X -= ViewPort.Left;
			point.Y -= ViewPort.Top;
			point.X = (int)(point.X * CoordinateSystem.Width / ViewPort.Width + CoordinateSystem.X);
			point.Y = (int)(point.Y * CoordinateSystem.Height / ViewPort.Height + CoordinateSystem.Y);
			return point;
		}

		public event System.Action<AbstractTouchEvent> Translated;

		public void DoTranslate(AbstractTouchEvent ev)
		{
			if (Translated != null)
				Translated(ev);
		}

		#region ITouchListener implementation

		public override void Cancel(Touch cancelTouch)
		{
			var newTouch = new Touch(TranslateScreenCoord(cancelTouch.Location),cancelTouch.Time);
			// Translated subscribers see each event before the child listeners do.
			DoTranslate(new CancelTouchEvent(newTouch));
			base.Cancel(newTouch);
		}

		public override void End(Touch beginTouch, Touch upTouch)
		{
			var beginPoint = new Touch(TranslateScreenCoord(beginTouch.Location),beginTouch.Time);
			var endPoint = new Touch(TranslateScreenCoord(upTouch.Location),upTouch.Time);
			DoTranslate(new UpEvent(beginPoint, endPoint));
			base.End(beginPoint, endPoint);
		}

		public override void Move(Touch beginTouch, Touch moveTouch)
		{
			var beginPoint = new Touch(TranslateScreenCoord(beginTouch.Location),beginTouch.Time);
			var moveTouch2 = new Touch(TranslateScreenCoord(moveTouch.Location),moveTouch.Time);
			DoTranslate(new MoveEvent(beginPoint, moveTouch2));
			base.Move(beginPoint, moveTouch2);
		}

		public override void Begin(Touch touch)
		{
			var position = new Touch(TranslateScreenCoord(touch.Location),touch.Time);
			DoTranslate(new TouchEvent(position));
			base.Begin(position);
		}

		public virtual void WheelChanged(Touch touch, Direction direction, float wheelDelta)
		{
			var position = new Touch(TranslateScreenCoord(touch.Location),touch.Time);
			DoTranslate(new WheelEvent(position,direction,wheelDelta));
		}

		#endregion
	}
}
