/*
 * Drives horizontal, page-snapping scrolling from pointer gestures and a per-frame pulse. Down
 * starts a drag, and Move follows the pointer, adding edge resistance and building velocity. Up
 * predicts where the motion would stop, picks the nearest page and swaps in a speed aimed at it.
 * Each pulse then either decays drag velocity or integrates damped, spring-bounded motion until it
 * settles, reporting positions through OnChangePosition and the end through OnScrollFinished.
 * SetParams and SetPageStarts must be called before a release.
 */
namespace Solrivex.Common.Scroll
{
    using System;
    using System.Collections.Generic;
    using MetroLog;
    using Pulse;

    public class TileScrollBehavior : GameScrollBehaviorBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TileScrollBehavior");

        private const float AccelEps = 0.1f;

        /// <summary>
        /// Scroll offset in gesture coordinates. OnChangePosition always receives its negation, and
        /// page j sits at -_pageStarts[j].
        /// </summary>
        private Vector2D _currPos;
        /// <summary>
        /// Velocity in units per second. Move and Up add to it, Up and ScrollToPage overwrite X
        /// with a page-seeking speed, and Decelerate damps it.
        /// </summary>
        private Vector2D _acceleration;
        private Vector2D _delta;
        private State _state;
        private bool _hScrolled;
        private List<int> _pageStarts;
        private float _frameDt;
        private int _targetPage = -1;

        public TileScrollBehavior(IFramePulse pulse)
        {
            SpringStiffness = 6;
            Damping = 2f;
            Resistance = 200;
            ScrollThreshold = 0.01f;

            pulse.FramePulsate += WeakEventHandler.Make<IFramePulse, TileScrollBehavior, float>(pulse, this, (c, p) => c.OnUpdate(p), (s, e) => s.FramePulsate -= e);

            _state = State.Idle;
        }

        public float SpringStiffness { get; set; }
        public float Damping { get; set; }
        public float Resistance { get; set; }
        public float ScrollThreshold { get; set; }

        public override void Cancel()
        {
            _targetPage = -1;
            _acceleration = Vector2D.Zero;
            _state = State.Idle;
        }

        public override void Down(Vector2D position)
        {
            _targetPage = -1;
            _currPos = position;
            _acceleration = Vector2D.Zero;
            _state = State.Moved;
        }

        public override void Move(Vector2D position, float dx, float dy, float dt)
        {
            if (_state == State.Moved)
            {
                _targetPage = -1;

                var resistance = Vector2D.Zero;
                if (_hScrolled)
                {
                    // Inside [_delta.X, 0] the factor is 1, so the full dx is added. Past an edge
                    // it shrinks linearly: 50 units beyond 0 with Resistance 200 gives 0.75.
                    resistance.X = CalculateResistance(position.X, dx, _delta.X, 0) * dx;
                }

                _currPos = position + resistance;
                // 1000 divided by the frame time turns the per-move offset into a per-second rate,
                // giving 62.5 at a 16 ms frame. Math.Max caps it at 1000 before any frame time is
                // recorded.
                float frameDiviation = 1000 / Math.Max(_frameDt, 1);
                _acceleration += resistance * frameDiviation;

                OnChangePosition(new Vector2D(-_currPos.X, -_currPos.Y));
            }
        }

        public override void Up(Vector2D position, float dx, float dy, float dt)
        {
            if (_state == State.Moved)
            {
                float milliDt = 1000 / Math.Max(dt, 1);

                var resistance = Vector2D.Zero;
                if (_hScrolled)
                {
                    resistance.X = CalculateResistance(position.X, dx, _delta.X, 0) * dx * milliDt;
                }

                _acceleration += resistance;

                CalcTargetPage();
                _state = State.Scrolled;
            }
        }

        public void ScrollToPage(int pageNum)
        {
            Cancel();

            _acceleration.X = CalcNeededSpeedToTargetPage(pageNum);

            _targetPage = pageNum;

            _state = State.Scrolled;
        }

        private void CalcTargetPage()
        {
            // Compares the predicted stop with every page position and keeps the closest.
            // Iterating from the last page with a strict comparison means the higher index wins a
            // tie.
            float expected = CalcExpectedEndOfDeceleration();

            int bestIndex = 0;
            float bestDistance = Int32.MaxValue;
            for (int i = _pageStarts.Count - 1; i >= 0; i--)
            {
                // With page starts 0, 300 and 600, _currPos.X at -280 and velocity -400, the
                // predicted stop is -380. The distances are 380, 80 and 220, so page 1 wins.
                float dist = Math.Abs(expected + _pageStarts[i]);
                if (dist < bestDistance)
                {
                    bestIndex = i;
                    bestDistance = dist;
                }
            }

            _acceleration.X = CalcNeededSpeedToTargetPage(bestIndex);

            _targetPage = bestIndex;
        }

        private float CalcNeededSpeedToTargetPage(int bestPage)
        {
            // The speed is proportional to the remaining distance: continuing the example, 4 ×
            // (-300 - (-280)) gives -80.
            float targetSpeed = 4f * (-_pageStarts[bestPage] - _currPos.X);

            return targetSpeed;
        }

        private float CalcExpectedEndOfDeceleration()
        {
            return _currPos.X + _acceleration.X / Damping - _acceleration.X * (1f / Damping / Damping);
        }

        private void OnUpdate(float time)
        {
            if (_state == State.Moved)
            {
                _frameDt = time;
                // While the finger is down, the velocity halves every frame, so a pause before
                // release leaves little momentum.
                _acceleration *= 0.5f;
                return;
            }

            if (_state == State.Scrolled)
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
            _delta.X = contentSize.Width <= scrollSize.Width ? 0 : scrollSize.Width - contentSize.Width;
            _hScrolled = contentSize.Width > scrollSize.Width;
        }

        private float CalculateResistance(float v, float direction, float min, float max)
        {
            float distance;
            if (v > max && direction > 0)
            {
                distance = v - max;
            }
            else if (v < min && direction < 0)
            {
                distance = min - v;
            }
            else
            {
                return 1f;
            }

            return ((Resistance - distance) < 0) ? 0f : (Resistance - distance) / Resistance;
        }

        private bool Calculate(ref float pos, ref float accel, float min, float max, float dt)
        {
            float verticalResistance = CalculateResistance(pos, accel, min, max);
            // A spring toward 0 with Damping as stiffness multiplies the velocity by 1 -
            // Damping·dt, keeping 96.8% per step at 16 ms with Damping 2.
            accel = CalculateSpring(accel, 0, 0, Damping, dt) * verticalResistance;

            pos += accel * dt;
            float correction = (pos - CalculateSpring(pos, min, max, SpringStiffness, dt));
            pos -= correction;

            // Once velocity falls below AccelEps, motion ends when pos is within AccelEps of 0 or
            // min (snapping to it), or when the spring correction is that small.
            if (Math.Abs(accel) < AccelEps)
            {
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

                if (Math.Abs(correction) < AccelEps)
                {
                    return false;
                }
            }

            return true;
        }

        private float Spring(float v, float t, float stiffness, float dt)
        {
            float diff = t - v;
            return v + diff * dt * stiffness;
        }

        private float CalculateSpring(float v, float min, float max, float stiffness, float dt)
        {
            if (v > max)
            {
                return Spring(v, max, stiffness, dt);
            }

            if (v < min)
            {
                return Spring(v, min, stiffness, dt);
            }

            return v;
        }

        private bool Decelerate(float dt)
        {
            float minValue = _delta.X;
            float maxValue = 0;

            if (_targetPage >= 0 && _targetPage < _pageStarts.Count)
            {
                minValue = maxValue = -_pageStarts[_targetPage];
            }

            bool scrollFinished = Calculate(ref _currPos.X, ref _acceleration.X, minValue, maxValue, dt / 1000);

            OnChangePosition(_currPos * -1);

            return !scrollFinished;
        }

        public override void StopScroll()
        {
        }

        public override void ScrollToPosition(float start, float pathToGo, int duration)
        {
        }

        public void SetPageStarts(List<int> pageStarts)
        {
            _pageStarts = pageStarts;
        }

        private enum State
        {
            Idle,
            Moved,
            Scrolled,
        }
    }
}
