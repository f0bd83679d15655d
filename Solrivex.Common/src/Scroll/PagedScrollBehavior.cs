/*
 * Horizontal scrolling that snaps to pages, driven by pointer callbacks and a frame pulse. Down
 * and Move make the content follow the pointer, resisting movement past the ends, and gather a
 * fling velocity. Up predicts where the fling would stop, picks the nearest page and sets a
 * velocity toward it. On each frame, damping and a spring pull the offset toward that page until
 * the motion settles, and then OnScrollFinished is raised. SetParams and SetPageStarts provide the
 * bounds and the pages, so they must be called first.
 */
using System;
using System.Collections.Generic;
using MetroLog;
using Pulse;

namespace Solrivex.Common.Scroll {
    /// <summary>
    /// Скролл поведение для экрана с набором страниц. Имеет пружину и сопротивление для ограничения сверх диапазона скрола.
    /// Предоставляет возможность скрола к произвольной странице вместе с пружиной для достижения нормального состояния.
    /// </summary>
    public class PagedScrollBehavior : GameScrollBehaviorBase {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PagedScrollBehavior>();

        private enum State {
            Idle,
            Moved,
            Scrolled
        }

        private readonly bool _limitLeftRange;

        /// <summary>
        /// The horizontal offset grows more negative as the content moves left. Page i rests at
        /// -PageStarts[i], and OnChangePosition receives the negated value.
        /// </summary>
        private Vector2D _currPos;
        /// <summary>
        /// The velocity that Decelerate uses. During a drag it is halved
        /// every frame, so only recent movement counts toward the fling.
        /// </summary>
        private Vector2D _velocity;
        /// <summary>
        /// X is the lowest allowed offset, the view width minus the content width: a 400-wide view
        /// over 1000-wide content gives -600.
        /// </summary>
        private Vector2D _delta;
        private State _state;
        private bool _hScrolled;

        /// <summary>
        /// The last frame's duration in milliseconds, used to turn drag deltas into a velocity per
        /// second.
        /// </summary>
        private float _frameDt;

        public List<int> PageStarts { get; private set; } = new List<int>();
        private int _targetPage = -1;

        private const float AccelEps = 0.1f;

        public PagedScrollBehavior(IFramePulse pulse, bool limitLeftRange = false) {
            _limitLeftRange = limitLeftRange;
            SpringStiffness = 6f;
            Damping = 2f;
            Resistance = 200;
            ScrollThreshold = 0.01f;
            pulse.FramePulsate += WeakEventHandler.Make<IFramePulse, PagedScrollBehavior, float>(
                pulse, this, (c, p) => c.OnUpdate(p), (s, e) => s.FramePulsate -= e);
            _state = State.Idle;
        }

        public float SpringStiffness { get; set; }
        public float Damping { get; set; }
        public float Resistance { get; set; }
        public float ScrollThreshold { get; set; }

        /// <summary>
        /// Если TargetPage >= 0, то в данный момент scroll behavior находится в процессе подскрола к странице или уже даже близко.
        /// Если <0, то есть в данный момент никуда не скролимся.
        /// </summary>
        public int TargetPage => _targetPage;

        public override void Cancel() {
            _targetPage = -1;
            _velocity = Vector2D.Zero;
            _state = State.Idle;
        }

        public override void Down(Vector2D position) {
            _targetPage = -1;
            _currPos = position;
            _velocity = Vector2D.Zero;

            _state = State.Moved;
        }

        public override void Move(Vector2D position, float dx, float dy, float dt) {
            if (_state == State.Moved) {
                _targetPage = -1;
                var result = Vector2D.Zero;

                if (_hScrolled) result.X = CalculateResistance(position.X, dx, _delta.X, 0) * dx;
                    
                _currPos = position + result;
                // Taking the max with 1 avoids dividing by zero before any frame has set _frameDt.
                var scale = 1000 / Math.Max(_frameDt, 1);
                        
                _velocity += result * scale;
                        
                //ограничиваем скролинг влево 
                if(_limitLeftRange && _currPos.X > 0)
                {
                    _currPos = new Vector2D(0, _currPos.Y);    
                }
                

                OnChangePosition(new Vector2D(-_currPos.X, -_currPos.Y));
            }
        }

        public override void Up(Vector2D position, float dx, float dy, float dt) {
            if (_state == State.Moved) {
                var scale = 1000 / Math.Max(dt, 1);
                var result = Vector2D.Zero;


                if (_hScrolled) result.X = CalculateResistance(position.X, dx, _delta.X, 0) * dx * scale;
                    

                _velocity += result;

                CalcTargetPage();

                _state = State.Scrolled;
            }
        }

        public void ScrollToPage(int pageNum) {
            Cancel();
            if (PageStarts == null || pageNum > PageStarts.Count - 1)
                return;
            _velocity.X = CalcNeededSpeedToTargetPage(pageNum);
            _targetPage = pageNum;
            _state = State.Scrolled;
        }

        public void SetPage(int pageNum) {
            Cancel();
            // Jumps straight to the page, with no animation and no finished event.
            _currPos = new Vector2D(-PageStarts[pageNum], _currPos.Y);
            OnChangePosition(new Vector2D(-_currPos.X, -_currPos.Y));
        }

        private void CalcTargetPage() {
            if (PageStarts.Count == 0)
                return;
            var endPos = CalcExpectedEndOfDeceleration();

            var bestPage = 0;
            float bestRes = int.MaxValue;

            // The scan runs from the last page down and replaces the best only on a strictly
            // smaller distance, so a tie goes to the higher page: an end of -250 with starts 0 and
            // 500 picks page 1.
            for (var i = PageStarts.Count - 1; i >= 0; i--) {
                var res = Math.Abs(endPos + PageStarts[i]);
                if (res < bestRes) {
                    bestPage = i;
                    bestRes = res;
                }
            }

            _velocity.X = CalcNeededSpeedToTargetPage(bestPage);
            _targetPage = bestPage;
        }

        /// <summary>
        /// The speed is four times the remaining distance: offset -100 and page start 500 give 4 *
        /// (-500 + 100) = -1600.
        /// </summary>
        private float CalcNeededSpeedToTargetPage(int bestPage) => 4 * (-PageStarts[bestPage] - _currPos.X);

        /// <summary>
        /// This is where damping alone would bring the fling to rest. With Damping 2, offset -100
        /// and velocity -800, the end is -100 - 400 + 200 = -300, which is nearest to a page
        /// starting at 500.
        /// </summary>
        private float CalcExpectedEndOfDeceleration() => _currPos.X + _velocity.X / Damping - _velocity.X * (1 / Damping / Damping);

        private void OnUpdate(float time) {
            if (_state == State.Moved) {
                _frameDt = time;
                _velocity *= 0.5f;
            } else if (_state == State.Scrolled) {
                if (Decelerate(time)) {
                    _state = State.Idle;
                    OnScrollFinished();
                }
            }
        }

        public override void SetParams(Size scrollSize, Size contentSize) {
            // Content no wider than the view gives a zero range and leaves _hScrolled false, so
            // Move and Up add no horizontal movement.
            _delta.X = (contentSize.Width <= scrollSize.Width) ? 0 : scrollSize.Width - contentSize.Width;
            _hScrolled = contentSize.Width > scrollSize.Width;
        }

        /// <summary>
        /// Returns 1 inside the range or when moving back inward; otherwise the value falls
        /// linearly to 0 over Resistance units of overshoot. With min -600, v -650 and movement to
        /// the left, the result is (200 - 50) / 200 = 0.75.
        /// </summary>
        private float CalculateResistance(float v, float direction, float min, float max) {
            float dist;

            if (v > max && direction > 0) dist = v - max;
            else if (v < min && direction < 0) dist = min - v;
            else return 1;

            return Resistance > dist ? (Resistance - dist) / Resistance : 0;
        }

        /// <summary>
        /// Performs one integration step. The velocity loses dt*Damping of itself and is scaled by
        /// resistance, the position advances, and any overshoot is pulled back by
        /// dt*SpringStiffness of its distance. The method returns false once the velocity is tiny
        /// and the position sits at 0 or at min, or needs almost no spring correction.
        /// </summary>
        private bool Calculate(ref float pos, ref float velocity, float min, float max, float dt) {
            var curRes = CalculateResistance(pos, velocity, min, max);
            // With both bounds at 0 the spring acts as friction: dt 0.016 and Damping 2 keep 96.8%
            // of the velocity.
            velocity = CalculateSpring(velocity, 0, 0, Damping, dt) * curRes;
            pos = pos + velocity * dt;
            var result = pos - CalculateSpring(pos, min, max, SpringStiffness, dt);
            pos = pos - result;

            if (Math.Abs(velocity) < AccelEps) {
                if (Math.Abs(pos) < AccelEps) {
                    pos = 0;
                    velocity = 0;
                    return false;
                }

                if (Math.Abs(min - pos) < AccelEps) {
                    pos = min;
                    velocity = 0;
                    return false;
                }

                if (Math.Abs(result) < AccelEps)
                    return false;
            }

            return true;
        }

        private float Spring(float v, float t, float stiffness, float dt) {
            var dx = t - v;
            return v + dx * dt * stiffness;
        }

        private float CalculateSpring(float v, float min, float max, float stiffness, float dt) {
            return v > max ? Spring(v, max, stiffness, dt) : v < min ? Spring(v, min, stiffness, dt) : v;
        }

        private bool Decelerate(float dt) {
            var min = _delta.X;
            var max = 0f;

            if (_targetPage >= 0 && _targetPage < PageStarts.Count) {
                // A target page collapses the range to that page, so the spring pulls the offset
                // onto it.
                min = max = -PageStarts[_targetPage];
            }

            // Frame time arrives in milliseconds, while the physics works in seconds.
            var result = Calculate(ref _currPos.X, ref _velocity.X, min, max, dt / 1000);

            //ограничиваем скролинг влево 
            if(_limitLeftRange && _currPos.X > 0)
            {
                _currPos = new Vector2D(0, _currPos.Y);    
            }

            OnChangePosition(_currPos * -1);
            // The result is inverted so that true means the scroll has finished.
            return !result;
        }

        public override void StopScroll() {
        }

        public override void ScrollToPosition(float start, float pathToGo, int duration) {
        }

        public void SetPageStarts(List<int> pageStarts) {
            // The list is stored by reference, so later changes the caller makes to it affect page
            // picking.
            PageStarts = pageStarts;
        }
    }
}
