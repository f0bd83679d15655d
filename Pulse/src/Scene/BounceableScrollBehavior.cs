using System;

namespace Pulse.Scene
{
    /// <summary>
    /// Provides the bouncing scroll behavior
    /// </summary>
    public class BounceableScrollBehavior : ScrollBehavior
    {
        /// <summary>
        /// Lower scroll bound per axis: zero when the content fits, otherwise negative (region
        /// minus content). The allowed position range is [_delta, 0].
        /// </summary>
        private Vector2D _delta;                //!< difference between content node size and region size

        private Vector2D _currPos;              //!< current content position
        private Vector2D _acceleration;         //!< current scrolling acceleration

        private State _state;                    //!< scrolling behavior state

        private bool _hScrolled;                //!< can the content be scrolled horizontally
        private bool _vScrolled;                //!< can the content be scrolled vertically

        /// <summary>
        /// Last frame time in milliseconds seen while dragging; it sets how strongly each move
        /// feeds the fling velocity.
        /// </summary>
        private float _frameDt;

        private enum State
        {
            Idle,               //!< idle state. Perform no scrolling and no user interaction
            Moved,              //!< the content position are manually manipulated
            Scrolled,           //!< the content continue to moves due to inertial
        }

        public float SpringStiffness = 6f;            //!< how fast the dragged content tend to return to its original position.
        public float Damping = 2f;                    //!< how fast subsides the scrolling acceleration.
        public float Resistance = 200f;                 //!< how the element tends to stop when it drags behind its original position.
        public float ScrollThreshold = 0.01f;

        /// <summary>
        /// Below this, both velocity and distance count as settled, so the spring does not creep
        /// forever.
        /// </summary>
        private const float AccelEps = 0.1f;           //!< the value of acceleration which we suppose is equal to 0.

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pulse">the frame pulse to update positions</param>
        public BounceableScrollBehavior(IFramePulse pulse)
        {
            // Subscribed weakly, so the pulse does not keep this behavior alive; the handler
            // removes itself once the target is gone.
            pulse.FramePulsate += WeakEventHandler.Make<IFramePulse, BounceableScrollBehavior, float>(pulse, this, (c, p) => c.OnUpdate(p), (s, e) => s.FramePulsate -= e);

            _state = State.Idle;
        }

        /// <summary>
        /// Acts when a scrolling has to be aborted (e.g. if window moves to background). 
        /// Follows to the idle state and discards current acceleration.
        /// </summary>
        public override void Cancel()
        {
            _acceleration = Vector2D.Zero;
            _state = State.Idle;
        }

        /// <summary>
        /// Occurs when user presses the mouse.
        /// Initiates the scrolling layout state and resets the current acceleration.
        /// </summary>
        public override void Down(Vector2D position)
        {
            // Start from the content's current position, so the first move carries no jump.
            _currPos = position;
            _acceleration = Vector2D.Zero;
            _state = State.Moved;
            _frameDt = 0;
        }

        /// <summary>
        /// Occurs when user moves the mouse.
        /// Applies the current scrolling delta.
        /// </summary>
        public override void Move(Vector2D position, float dx, float dy, float dt)
        {
            if (_state == State.Moved)
            {
                Vector2D delta = Vector2D.Zero;

                // Past a bound the drag is damped. With Resistance 200 and 50 points of overshoot
                // the step is scaled by 0.75, and from 200 points on it is scaled by 0.
                if (_hScrolled) delta.X = CalculateResistance(position.X, dx, _delta.X, 0f) * dx;
                if (_vScrolled) delta.Y = CalculateResistance(position.Y, dy, _delta.Y, 0f) * dy;

                _currPos = position + delta;

                // Turns the step into a velocity per second. With a 16 ms frame, 1000 / 16 = 62.5.
                // The clamp to at least 1 ms keeps zero or tiny frames from dividing by zero or
                // blowing up.
                float acceleration = 1000f / Math.Max(_frameDt, 1f);
                _acceleration += delta * acceleration;

                // Listeners get an offset, which is the negated content position.
                OnChangePosition(new Vector2D(-_currPos.X, -_currPos.Y));
            }
        }

        /// <summary>
        /// Occurs when user releases the mouse.
        /// Initiates the decelerating state.
        /// </summary>
        public override void Up(Vector2D position, float dx, float dy, float dt)
        {
            // Only a press that went through Down starts inertia; a stray Up while idle or already
            // flinging is ignored.
            if (_state == State.Moved)
            {
                // calculate the initial acceleration
                float acceleration = 1000f / Math.Max(dt, 1f);
                Vector2D v = Vector2D.Zero;

                if (_hScrolled) v.X = CalculateResistance(position.X, dx, _delta.X, 0f) * dx * acceleration;
                if (_vScrolled) v.Y = CalculateResistance(position.Y, dy, _delta.Y, 0f) * dy * acceleration;

                _acceleration += v;
                _state = State.Scrolled;
            }
        }

        private void OnUpdate(float time)
        {
            // While the finger is held, the built-up velocity halves every frame, so a pause
            // before release leaves almost no fling.
            if (_state == State.Moved)
            {
                _frameDt = time;
                _acceleration *= 0.5f;
            }
            else if (_state == State.Scrolled)
            {
                if (Decelerate(time))
                {
                    _state = State.Idle;
                    OnScrollFinished();
                }
            }
        }

        public override void SetParams(Size scrollSize, Size contentSize)
        {
            // Content that is narrower or shorter than the region gets a zero range on that axis,
            // so it cannot scroll there.
            _delta.X =
                (contentSize.Width <= scrollSize.Width) ? 0 : scrollSize.Width - contentSize.Width;

            _delta.Y =
                (contentSize.Height <= scrollSize.Height) ? 0 : scrollSize.Height - contentSize.Height;

            _hScrolled = contentSize.Width > scrollSize.Width;
            _vScrolled = contentSize.Height > scrollSize.Height;
        }

        /// <summary>
        /// Returns 1 inside [min, max] or when moving back toward it. Otherwise it returns a factor
        /// from 1 down to 0 as the overshoot grows to Resistance.
        /// </summary>
        private float CalculateResistance(float v, float direction, float min, float max)
        {
            float d;
            if (v > max && direction > 0) d = v - max;
            else if (v < min && direction < 0) d = min - v;
            else return 1.0f;

            return Resistance > d ? (Resistance - d) / Resistance : 0;
        }

        /// <summary>
        /// Advances one axis by dt seconds. It returns false once that axis has come to rest at 0,
        /// at min, or where the spring pull is negligible.
        /// </summary>
        private bool Calculate(ref float pos, ref float accel,
                               float min, float max, float dt)
        {
            float resistance = CalculateResistance(pos, accel, min, max);

            // Damping uses the spring toward 0, so velocity shrinks by the factor (1 - dt *
            // Damping). At 16 ms and Damping 2 that is 0.968 per frame.
            accel = CalculateSpring(accel, 0, 0, Damping, dt) * resistance;
            pos += accel * dt;

            // The pull back inside the bounds for this step. It is zero while the position is
            // within range.
            var returning = pos - CalculateSpring(pos, min, max, SpringStiffness, dt);
            pos -= returning;

            // make precise final position
            if (Math.Abs(accel) < AccelEps)
            {
                // Snaps to an exact bound, so the rounding in the scroll node starts from a clean
                // value.
                if (Math.Abs(pos) < AccelEps)
                {
                    pos = 0;
                    accel = 0;
                    return false;
                }
                if (Math.Abs(min - pos) < AccelEps)
                {
                    pos = min;
                    accel = 0;
                    return false;
                }

                if (Math.Abs(returning) < AccelEps)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Explicit Euler step toward t. For v = -20, t = 0, dt = 0.016 and stiffness 6 the result
        /// is -18.08. dt * stiffness above 1 would overshoot the target.
        /// </summary>
        private static float Spring(float v, float t, float stiffness, float dt)
        {
            float d = t - v;
            return v + d * dt * stiffness;
        }

        private static float CalculateSpring(float v, float min, float max, float stiffness, float dt)
        {
            if (v > max)
                return Spring(v, max, stiffness, dt); 
            if (v < min)
                return Spring(v, min, stiffness, dt); 
            return v;
        }


        private bool Decelerate(float dt)
        {
            // dt arrives in milliseconds and is clamped to at least 1 ms, then passed to Calculate
            // in seconds.
            dt = Math.Max(dt, 1f);

            bool r1 = Calculate(ref _currPos.X, ref _acceleration.X, _delta.X, 0f, dt / 1000f);

            bool r2 = Calculate(ref _currPos.Y, ref _acceleration.Y, _delta.Y, 0f, dt / 1000f);

            OnChangePosition(_currPos * -1);

            // Scrolling finishes only when both axes report rest.
            return !(r1 || r2);
        }
    }
}
