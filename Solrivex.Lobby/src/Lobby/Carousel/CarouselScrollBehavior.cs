/*
 * Drives carousel scrolling from touch input and a per-frame pulse using a three-state machine.
 * Down moves the state from Idle to Moved; Move builds up a velocity in _acceleration, and Up adds
 * the release velocity and switches to Scrolled. Each frame in Scrolled damps that velocity toward
 * zero and moves the position. When a step becomes tiny, the state returns to Idle and
 * OnScrollFinished is raised. ScrollToPosition instead runs a timed linear animation through an
 * ActionActivator, and Down stops that animation.
 */
using System;
using Solrivex.Common.Scroll;
using PPulse = Pulse;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class CarouselScrollBehavior : GameScrollBehaviorBase
    {
        private readonly PPulse.IFramePulse _pulse;
        private float _frameDt = 0;
        private PPulse.Vector2D _currPos;
        private PPulse.Vector2D _acceleration;
        private PPulse.Actions.ActionActivator _rotationAction;

        public CarouselScrollBehavior(PPulse.IFramePulse pulse)
        {
            _pulse = pulse;
            // Subscribes through WeakEventHandler.Make with an unsubscribe lambda rather than a
            // plain +=; each frame calls OnUpdate with the frame time.
            pulse.FramePulsate += PPulse.WeakEventHandler.Make<PPulse.IFramePulse, CarouselScrollBehavior, float>(pulse, this, (c, p) => c.OnUpdate(p), (s, e) => s.FramePulsate -= e);
            _state = State.Idle;
            Damping = 2f;
        }

        private enum State
        {
            Idle,
            Moved,
            Scrolled
        }

        private State _state;

        public float Damping { get; set; }

        /// <summary>
        /// Resets the state and velocity only. Any running ScrollToPosition animation is left
        /// alone, whereas Cancel stops it when the state is not Idle.
        /// </summary>
        public override void StopScroll()
        {
            _state = State.Idle;
            _acceleration = PPulse.Vector2D.Zero;
        }

        public override void Cancel()
        {
            StopScrolling();
            _acceleration = PPulse.Vector2D.Zero;
        }

        private void StopScrolling()
        {
            if (_state != State.Idle)
            {
                if (_rotationAction != null)
                {
                    _rotationAction.Stop();
                    _rotationAction = null;
                }

                _state = State.Idle;
            }
        }

        /// <summary>
        /// Touching down stops any programmatic scroll and clears the velocity, so a fling never
        /// carries over into a new drag.
        /// </summary>
        public override void Down(PPulse.Vector2D position)
        {
            if (_rotationAction != null)
            {
                _rotationAction.Stop();
                _rotationAction = null;
            }

            _acceleration = PPulse.Vector2D.Zero;
            _state = State.Moved;
        }

        public override void Move(PPulse.Vector2D position, float dx, float dy, float touchDt)
        {
            if (_state != State.Moved)
            {
                return;
            }

            var pathAdd = new PPulse.Vector2D(dx, dy);
            // Set from the reported position plus this move's delta and reported negated. It is
            // not accumulated across moves.
            _currPos = position + pathAdd;
            // The speed is derived from the last frame time in milliseconds, with a floor of 1.
            // Example: a 16 ms frame gives 62.5, so dx 4 adds 250 to _acceleration.X.
            var speed = 1000 / Math.Max(_frameDt, 1);
            var speedAdd = pathAdd * speed;
            _acceleration += speedAdd;
            
            OnChangePosition(new PPulse.Vector2D(-_currPos.X, -_currPos.Y));
        }

        public override void Up(PPulse.Vector2D position, float dx, float dy, float dt)
        {
            if (_state != State.Moved)
            {
                return;
            }

            // Only the horizontal release delta feeds the fling. Example: dt 20 ms gives a factor
            // of 50, so dx 6 adds 300.
            var factor = 1000 / Math.Max(dt, 1);
            var addSpeed = new PPulse.Vector2D(dx * factor, 0);
            _acceleration += addSpeed;

            _state = State.Scrolled;
        }

        private void OnUpdate(float time)
        {
            if (_state == State.Moved)
            {
                _frameDt = time;
                // While the finger is down, the velocity is halved every frame, so at release it
                // mostly reflects the last few moves.
                _acceleration *= 0.5f;
                return;
            }

            if (_state != State.Scrolled)
            {
                return;
            }

            if (Decelerate(time))
            {
                _state = State.Idle;
                OnScrollFinished();
            }
        }

        public override void SetParams(PPulse.Size scrollSize, PPulse.Size contentSize)
        {
        }

        /// <summary>
        /// Pulls the velocity toward zero at rate Damping and integrates the position; dt is in
        /// seconds here. Example: Damping 2, dt 0.016 and accel 1000 give accel 968 and a position
        /// gain of about 15.49. Because it returns true, Decelerate's !result is false after a real
        /// step.
        /// </summary>
        private bool Calculate(ref float pos, ref float accel, float dt)
        {
            accel = Spring(accel, 0, Damping, dt);
            pos += accel * dt;

            return true;
        }

        private float Spring(float v, float t, float stiffness, float dt)
        {
            float dv = t - v;
            return v + dv * dt * stiffness;
        }

        private bool Decelerate(float dt)
        {
            var newPos = _currPos;
            // Frame times are in milliseconds, floored at 1 and converted to seconds for
            // Calculate.
            dt = Math.Max(dt, 1);
            var result = Calculate(ref newPos.X, ref _acceleration.X, dt / 1000);

            // Scrolling ends once a frame would move the carousel 0.1 units or less.
            if (Math.Abs(_currPos.X - newPos.X) > 0.1)
            {
                _currPos = new PPulse.Vector2D(newPos.X, newPos.Y);
                OnChangePosition(_currPos*-1);
            }
            else
            {
                return true;
            }

            return !result;
        }

        /// <summary>
        /// Animates from start to start + pathToGo linearly over duration via ValueChange
        /// callbacks. _state is not changed; when the animation is done the activator is cleared
        /// and OnScrollFinished is raised.
        /// </summary>
        public override void ScrollToPosition(float start, float pathToGo, int duration)
        {
            if (_rotationAction != null)
            {
                _rotationAction.Stop();
                _rotationAction = null;
            }

            _rotationAction = new PPulse.Actions.ActionActivator(_pulse);
            var curAnimation = new PPulse.Actions.Interval.InterpolateIntervalAction<float>
            {
                Duration = duration,
                StartValue = 0,
                EndValue = pathToGo,
                InterpolateFunction = PPulse.MathHelper.LinearInterpolation
            };
            
            curAnimation.ValueChange += val =>
            {
                _currPos.X = start + val;
                OnChangePosition(_currPos);
            };

            curAnimation.Done += () =>
            {
                if (_rotationAction != null)
                {
                    _rotationAction.Stop();
                    _rotationAction = null;
                }
                OnScrollFinished();
            };

            _rotationAction.Action = curAnimation;
            _rotationAction.Start();
        }
    }
}
