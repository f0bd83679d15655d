/*
 * Turns raw press, move and release callbacks into tap notifications. The default behaviour
 * reports the press at once and arms a capture flag. Movement greater than Threshold clears the
 * flag, and so does Cancel. The release is then reported only while the flag is still set.
 */
using System;

namespace Pulse.Scene
{
    public class DefaultTapBehaviour : TapBehaviour
    {
        private bool _capture;

        public DefaultTapBehaviour()
        {
            _capture = false;
        }

        public override void OnDown(Vector2D p)
        {
            _capture = true;
            DoPointTouch(p);
        }

        public override void OnMove(Vector2D p1, Vector2D p2)
        {
            float dx = p1.X - p2.X;
            float dy = p1.Y - p2.Y;

            // Threshold is compared with the squared distance, so a Threshold of 25 allows
            // movement up to 5 units before the tap is dropped.
            if (dx * dx + dy * dy > Threshold)
                _capture = false;
        }

        public override void OnUp(Vector2D p)
        {
            if (_capture)
                DoPointTouchUp(p);
        }

        public override void Cancel()
        {
            _capture = false;
        }
    }

    public abstract class TapBehaviour
    {
        /// <summary>
        /// Optional callbacks; DoPointTouch and DoPointTouchUp do nothing while they are unset.
        /// </summary>
        public Action<Vector2D> PointTouch;
        public Action<Vector2D> PointTouchUp;
        public abstract void OnDown(Vector2D p);
        public abstract void OnMove(Vector2D p1, Vector2D p2);
        public abstract void OnUp(Vector2D p2);

        /// <summary>
        /// Drops the press in progress, e.g. once it turned into a drag, so its release is no tap.
        /// </summary>
        public abstract void Cancel();


        public float Threshold { get; set; }

        protected void DoPointTouch(Vector2D point)
        {
            if (PointTouch != null)
                PointTouch(point);
        }

        protected void DoPointTouchUp(Vector2D point)
        {
            if (PointTouchUp != null)
                PointTouchUp(point);
        }
    }
}
