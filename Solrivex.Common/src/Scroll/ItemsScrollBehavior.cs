/*
 * Drives vertical paged scrolling with spring physics. Down enters the Moved state, and Move and
 * Up act only in that state, building a velocity-like _acceleration. Up picks the page nearest the
 * predicted stopping point and switches to Scrolled. Each frame pulse then runs Decelerate, which
 * springs the position toward that page, or back inside the content bounds, until it settles; the
 * state then returns to Idle and OnScrollFinished is called. Positions are stored negated: the
 * reported content offset is -_currPos, and page N sits at -PageStarts[N].
 */
using System.Collections.Generic;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Common.Scroll
{
    public class ItemsScrollBehavior : GameScrollBehaviorBase
    {
        #region Attributes

        private Vector2D _currPos;

        private Vector2D _acceleration;

        private Vector2D _delta;

        private State _state;
        private bool _vScrolled;
        private float _frameDt;
        public List<int> PageStarts { get; private set; } = new List<int>();
        private int _targetPage = -1;

        /// <summary>
        /// Idle ignores Move and Up, Moved follows the pointer, and Scrolled animates on frame
        /// pulses.
        /// </summary>
        private enum State
        {
            Idle,
            Moved,
            Scrolled
        }

        /// <summary>
        /// Below this threshold, speed and the distance to a snap point count as settled.
        /// </summary>
        private const float AccelEps = 0.1f;
        #endregion

        public ItemsScrollBehavior(Pulse.IFramePulse pulse)
        {
            SpringStiffness = 6;
            Damping = 6;
            Resistance = 200;
            ScrollThreshold = 0.01f;
            pulse.FramePulsate += (System.Action<float>)Pulse.WeakEventHandler.Make<Pulse.IFramePulse, ItemsScrollBehavior, float>(pulse, this, (c, p) => c.OnUpdate(p), (s, e) => s.FramePulsate -= e);
            _state = State.Idle;
        }

        #region Properties

        public float SpringStiffness { get; set; }

        public float Damping { get; set; }

        public float Resistance { get; set; }
        public float ScrollThreshold { get; set; }
        #endregion

        #region IScrollBehavior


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
                var direction = Vector2D.Zero;
                if (_vScrolled)
                    direction.Y = CalculateResistance(position.Y, dy, _delta.Y, 0.0f) * dy;
                _currPos = position + direction;

                // Scales the move to a per-second rate using the last frame time, floored at 1; a
                // frame time of 16 gives 62.5. OnUpdate halves _acceleration each frame while
                // dragging, so mostly recent motion survives to the release.
                var rate = 1000f / System.Math.Max(_frameDt, 1f);
                _acceleration += direction * rate;
                OnChangePosition(new Vector2D(-_currPos.X, -_currPos.Y));
            }
        }

        public override void Up(Vector2D position, float dx, float dy, float dt)
        {
            if (_state == State.Moved)
            {
                var rate = 1000.0f / System.Math.Max(dt, 1.0f);
                var direction = Vector2D.Zero;
                if (_vScrolled)
                    direction.Y = CalculateResistance(position.Y, dy, _delta.Y, 0.0f) * dy * rate;
                _acceleration += direction;
                CalcTargetPage();
                _state = State.Scrolled;
            }
        }

        public void ScrollToPage(int pageNum)
        {
            Cancel();
            // A page number past the last entry is ignored once the cancel has run, which leaves
            // the behavior idle.
            if (PageStarts == null || pageNum > PageStarts.Count - 1)
                return;

            _acceleration.Y = CalcNeededSpeedToTargetPage(pageNum);
            _targetPage = pageNum;
            _state = State.Scrolled;
			
        }

        public void SetPage(int pageNum)
        {
            Cancel();
            // Jumps to the page at once with no animation; Cancel leaves the state Idle.
            _currPos = new Vector2D(_currPos.X, -PageStarts[pageNum]);
            OnChangePosition(new Vector2D(-_currPos.X, -_currPos.Y));
        }
        
        private void CalcTargetPage()
        {
            if (PageStarts.Count == 0)
            {
                _targetPage = -1;
                return;
            }
            float endOfDecelerationPos = CalcExpectedEndOfDeceleration();
            int bestPage = 0;
            float minDistance = int.MaxValue;            
            // Scans from the last page down with a strict comparison, so a tie goes to the higher
            // page. The distance is |end + PageStarts[i]| because page i sits at position
            // -PageStarts[i].
            for (int i = PageStarts.Count - 1; i >= 0; i--)
            {
                var d = System.Math.Abs(endOfDecelerationPos + PageStarts[i]);
                if (d < minDistance)
                {
                    bestPage = i;
                    minDistance = d;
                }
            }

            _acceleration.Y = CalcNeededSpeedToTargetPage(bestPage);
            _targetPage = bestPage;
        }

        private float CalcNeededSpeedToTargetPage(int bestPage)
        {
            // Speed is proportional to the remaining distance: with PageStarts[1] = 300 and
            // position -100 it is 4 * (-300 + 100) = -800.
            return 4 * (-PageStarts[bestPage] - _currPos.Y);
        }

        private float CalcExpectedEndOfDeceleration()
        {
            // Predicts the stopping point as position + a/D - a/D²; with Damping 6 and speed 600
            // that is 100 - 16.7, about 83 beyond the current position.
            return _currPos.Y + _acceleration.Y / (float)Damping - _acceleration.Y * (1 / (float)Damping / Damping);
        }

        private void OnUpdate(float time)
        {
            if (_state == State.Moved)
            {
                _frameDt = time;
                // Drag speed decays every frame, so a pause before the release leaves little
                // fling.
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
            // This is the lowest scroll position: content 1000 high in a 600 viewport gives -400,
            // and content that fits gives 0 and turns vertical scrolling off.
            _delta.Y = contentSize.Height <= scrollSize.Height ? 0 : scrollSize.Height - contentSize.Height;
            _vScrolled = contentSize.Height > scrollSize.Height;
        }
        #endregion

		

        #region Physics

        private float CalculateResistance(float v, float direction, float min, float max)
        {
            float outerLimit;
            if (v > max && direction > 0)
                outerLimit = v - max;
            else if (v < min && direction < 0)
                outerLimit = min - v;
            else
                return 1.0f;
            
            // Scales motion past a bound. With Resistance 200 and a position 50 past min still
            // moving outward the factor is 0.75, and at 200 or more past it is 0. Inside the
            // bounds, or when moving back, it is 1.
            return Resistance > outerLimit ? (Resistance - outerLimit) / Resistance : 0.0f;
        }

        private bool Calculate(ref float pos, ref float accel, float min, float max, float dt)
        {
            float resistance = CalculateResistance(pos, accel, min, max);
            // Passing 0 as both bounds makes CalculateSpring damp the speed toward zero by
            // Damping*dt of itself per step, before the resistance scales it.
            accel = CalculateSpring(accel, 0.0f, 0.0f, Damping, dt) * resistance;                        
            pos += accel * dt;

            // Pulls a position outside min..max back by SpringStiffness*dt of the overshoot, and
            // offset is that pull, zero inside the bounds. For example, 10 above max with
            // stiffness 6 and dt 0.016 moves back 0.96.
            float offset = pos - CalculateSpring(pos, min, max, SpringStiffness, dt);
            pos -= offset;
            // Once speed drops under AccelEps the motion ends: it snaps to 0 or to min when within
            // AccelEps of them, or stops in place when no spring pull remains. The method returns
            // true while still moving.
            if (System.Math.Abs(accel) < AccelEps)
            {
                if (System.Math.Abs(pos) < AccelEps)
                {
                    pos = 0;
                    accel = 0;
                    return false;
                }

                if (System.Math.Abs(min - pos) < AccelEps)
                {
                    pos = min;
                    accel = 0;
                    return false;
                }

                if (System.Math.Abs(offset) < AccelEps )
                {
                    return false;
                }
            }
            return true;
        }

        private float Spring(float v, float t, float stiffness, float dt)
        {
            float delta = t - v;
            return v + delta * dt * stiffness;
        }

        private float CalculateSpring(float v, float min, float max, float stiffness, float dt)
        {
            if (v > max)
                return Spring(v, max, stiffness, dt);
            if (v < min)
                return Spring(v, min, stiffness, dt);
            return v;
        }
        
        private bool Decelerate(float dt)
        {
            float tmpMin = _delta.Y;
            float tmpMax = 0;
            // A valid target page collapses both bounds to that page's position, so the spring
            // pulls exactly onto it; otherwise the content bounds apply.
            if (_targetPage >= 0 && _targetPage < PageStarts.Count) {
                tmpMin = tmpMax = -PageStarts[_targetPage];
			}

            // Dividing the pulse time by 1000 matches the 1000/dt rates built in Move and Up.
            bool stateChanged = Calculate(ref _currPos.Y, ref _acceleration.Y, tmpMin, tmpMax, dt / 1000f);
            
            OnChangePosition(_currPos * -1f);
            return !stateChanged;
        }
        #endregion

        #region IScrollBehaviour impl
        public override void StopScroll() {}

        public override void ScrollToPosition(float start, float pathToGo, int duration) {}
        #endregion

        public void SetPageStarts(List<int> pageStarts)
        {
            PageStarts = pageStarts;
        }

        public int GetCurrentPage()
        {
            float minDistance = int.MaxValue;
            var bestPage = 0;
            for (int page = 0; page < PageStarts.Count; page++)
            {
                // Compares each page start with the absolute position. A tie keeps the lower page,
                // and an empty list gives page 0.
                var distance = System.Math.Abs(PageStarts[page] - System.Math.Abs(_currPos.Y));
                if (distance < minDistance)
                {
                    minDistance = distance;
                    bestPage = page;
                }
            }
            return bestPage;
        }

        public void ScrollDirection(int direction)
        {
            var page = GetCurrentPage();
            page += direction;
            // Moves one page from the nearest page in the given direction; a step past either end
            // does nothing.
            if (page < 0 || page >= PageStarts.Count)
            {
               
            }
            else
            {
                ScrollToPage(page);
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PagedScrollBehavior");
    }
}
