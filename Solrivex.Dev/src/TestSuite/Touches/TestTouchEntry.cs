/*
 * Records a timed touch event for a test run and restores it. Serialize writes a compact JSON
 * tuple of the time, the event's assembly-qualified type name and the event's own JSON.
 * Deserialize picks a DTO class by that type name and reads the event JSON into it. It then
 * rebuilds the real event through its constructor from the touch points and extra fields. The DTO
 * classes at the end give the shape in which that event JSON is read.
 */
using System;
using Pulse.Events;
using Pulse.Input;
using Solrivex.Network.Api;
using Newtonsoft.Json;
using Pulse;

namespace Solrivex.Dev.TestSuite.Touches
{
    public class TestTouchEntry : ISavedData
    {
        public DateTime Time { get; set; }
        public AbstractTouchEvent TouchEvent { get; set; }

        /// <summary>
        /// TouchEvent must be set; a null event fails at GetType.
        /// </summary>
        public string Serialize()
        {
            var touchHack = new Tuple<DateTime, string, string>(Time, TouchEvent.GetType().AssemblyQualifiedName, JsonConvert.SerializeObject(TouchEvent));
            return JsonConvert.SerializeObject(touchHack, Formatting.None);
        }

        public static TestTouchEntry Deserialize(string data)
        {
            Tuple<DateTime, string, string> touchHack = JsonConvert.DeserializeObject<Tuple<DateTime, string, string>>(data);

            // Only the text before the first comma, the namespace-qualified type name, is
            // compared, so the assembly, version, culture and key in the stored name do not affect
            // the match.
            string touchType = touchHack.Item2.Split(',')[0];

            AbstractTouchEvent touchEvent;
            if (touchType == typeof(CancelTouchEvent).AssemblyQualifiedName.Split(',')[0])
            {
                var touchEventDto = JsonConvert.DeserializeObject<CancelTouchEventDto>(touchHack.Item3);
                // Each branch rebuilds the main Touch from Location.X, Location.Y and Time; the
                // JSON must contain a Touch with a Location, or this throws
                // NullReferenceException.
                touchEvent = new CancelTouchEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time));

            }else if (touchType == typeof(DoubleTouchEvent).AssemblyQualifiedName.Split(',')[0])
            {
                var touchEventDto = JsonConvert.DeserializeObject<DoubleTouchEventDto>(touchHack.Item3);
                touchEvent = new DoubleTouchEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time));
            
            }else if (touchType == typeof(LongTouchEvent).AssemblyQualifiedName.Split(',')[0])
            {
                var touchEventDto = JsonConvert.DeserializeObject<LongTouchEventDto>(touchHack.Item3);
                touchEvent = new LongTouchEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time));
            
            }else if (touchType == typeof(MoveEvent).AssemblyQualifiedName.Split(',')[0])
            {
                var touchEventDto = JsonConvert.DeserializeObject<MoveEventDto>(touchHack.Item3);
                // Move and up events carry a second touch, rebuilt the same way from MoveTouch or
                // UpTouch.
                var moveTouch = new Touch(new Point(touchEventDto.MoveTouch.Location.X, touchEventDto.MoveTouch.Location.Y), touchEventDto.MoveTouch.Time);
                touchEvent = new MoveEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time), moveTouch);
            
            }else if (touchType == typeof(SwipeEvent).AssemblyQualifiedName.Split(',')[0])
            {
                var touchEventDto = JsonConvert.DeserializeObject<SwipeEventDto>(touchHack.Item3);
                var direction = touchEventDto.Direction;
                touchEvent = new SwipeEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time), direction);
            
            }else if (touchType == typeof(TouchEvent).AssemblyQualifiedName.Split(',')[0])
            {
                var touchEventDto = JsonConvert.DeserializeObject<TouchEventDto>(touchHack.Item3);
                touchEvent = new TouchEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time));
            
            }else if (touchType == typeof(UpEvent).AssemblyQualifiedName.Split(',')[0])
            {
                var touchEventDto = JsonConvert.DeserializeObject<UpEventDto>(touchHack.Item3);
                var upTouch = new Touch(new Point(touchEventDto.UpTouch.Location.X, touchEventDto.UpTouch.Location.Y), touchEventDto.UpTouch.Time);
                touchEvent = new UpEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time), upTouch);
            
            }else if (touchType == typeof(WheelEvent).AssemblyQualifiedName.Split(',')[0])
            {
                var touchEventDto = JsonConvert.DeserializeObject<WheelEventDto>(touchHack.Item3);
                var direction = touchEventDto.Direction;
                // Wheel events also restore direction and WheelDelta, while swipe events restore
                // only direction.
                touchEvent = new WheelEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time), direction, touchEventDto.WheelDelta);
            }
            else
            {
                // An unmatched type name falls back to a plain TouchEvent built from the main
                // touch, so an unknown event replays as a simple touch instead of failing.
                var touchEventDto = JsonConvert.DeserializeObject<TouchEventDto>(touchHack.Item3);
                touchEvent = new TouchEvent(new Touch(new Point(touchEventDto.Touch.Location.X, touchEventDto.Touch.Location.Y), touchEventDto.Touch.Time));
            }

            return new TestTouchEntry
            {
                Time = touchHack.Item1,
                TouchEvent = touchEvent
            };
        }
    }

    /// <summary>
    /// X and Y are ints and passed unchanged to Point.
    /// </summary>
    public class PointDto{
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class TouchDto
    {
        public PointDto Location { get; set; }
        /// <summary>
        /// Passed unchanged to the Touch constructor.
        /// </summary>
        public long Time { get; set; }
    }

    /// <summary>
    /// Every event JSON is read for a Touch property; the subclasses add the extra fields of their
    /// event.
    /// </summary>
    public class AbstractTouchEventDto
    {
        public TouchDto Touch { get; set; }
    }

    public class CancelTouchEventDto: AbstractTouchEventDto {}

    public class DoubleTouchEventDto: AbstractTouchEventDto{}

    public class LongTouchEventDto: AbstractTouchEventDto{}

    public class MoveEventDto : AbstractTouchEventDto
    {
        public TouchDto MoveTouch { get; set; }
    }

    public class SwipeEventDto : AbstractTouchEventDto
    {
        public SwipeDirection Direction { get; set; }
    }

    public class TouchEventDto: AbstractTouchEventDto{}

    public class UpEventDto : AbstractTouchEventDto
    {
        public TouchDto UpTouch { get; set; }
    }

    /// <summary>
    /// Direction here is Pulse.Direction, a different type from the swipe's SwipeDirection.
    /// </summary>
    public class WheelEventDto : AbstractTouchEventDto
    {
        public float WheelDelta { get; set; }
        public Pulse.Direction Direction { get; set; }
    }
}
