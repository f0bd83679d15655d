/*
 * Turns a ProgressBarNode into a stepped slider. A touch on the bar snaps to the nearest of Steps
 * evenly spaced positions, and the bar's numeric value is animated there. Initialize must run
 * first to set Steps and the starting step without animation. Afterwards, SetStepWithAnimation and
 * touch events change Step, which raises StepChanged only on a real change, and retarget one
 * shared interpolation action. An ActionActivator, started on first use, drives that action.
 * Deinitialize stops the activator and drops the bar reference.
 */
using System;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    public class AnimatedProgressBar
    {
        /// <summary>
        /// One interpolation action is reused for every move. Each AnimateProgress call overwrites
        /// its endpoints and duration and begins it again, and every tick writes into the bar's
        /// Numeric.Value.
        /// </summary>
        private readonly InterpolateIntervalAction<float> _action;

        private ActionActivator _actionActivator;

        private int _step;

        /// <summary>
        /// Duration of a full sweep from 0 to 1. Shorter moves get a proportional share, as
        /// computed in AnimateProgress. The constructor sets it to 500.
        /// </summary>
        public int BaseDuration { get; set; }

        public int Steps { get; private set; }

        public int Step
        {
            get => _step;
            private set
            {
                // Setting the same step again is ignored, so StepChanged fires only when the index
                // actually changes.
                if (_step == value)
                {
                    return;
                }

                _step = value;
                StepChanged?.Invoke(this, _step);
            }
        }

        public ProgressBarNode ProgressBar { get; private set; }

        public AnimatedProgressBar(ProgressBarNode progressBar)
        {
            ProgressBar = progressBar;

            ProgressBar.TouchEvent += OnTouchEvent;

            _action = new InterpolateIntervalAction<float>()
                .WithAction(f => progressBar.Numeric.Value = f)
                .WithInterpolateFunction(MathHelper.LinearInterpolation);

            _actionActivator = new ActionActivator(ProgressBar.Game, _action);

            BaseDuration = 500;
        }

        public event EventHandler<int> StepChanged;

        public void Initialize(int steps, int step)
        {
            Steps = steps;
            // Writes the backing field directly, so StepChanged is not raised during setup.
            _step = step;
            ProgressBar.Numeric.Value = IndexToProgress(Steps, step);
        }

        public void SetStepWithAnimation(int step)
        {
            Step = step;
            AnimateProgress(IndexToProgress(Steps, Step));
        }

        private void AnimateProgress(float from, float to)
        {
            _action.WithValues(from, to);
            // The duration scales with the distance moved. With BaseDuration 500, a move from 0.25
            // to 0.75 takes 250, and a full 0-to-1 move takes 500.
            _action.WithDuration(MathHelper.LinearInterpolation(0, BaseDuration, Math.Abs(from - to)));
            _action.Begin();

            // The activator only needs starting once. Later calls just begin the action again
            // inside the already running activator.
            if (!_actionActivator.Started)
            {
                _actionActivator.Start();
            }
        }

        private void AnimateProgress(float to)
        {
            // While an animation is running, the new one starts from the action's current
            // interpolated value. Once the animation is done, it starts from the value stored on
            // the bar.
            AnimateProgress(_action.IsDone ? (float)ProgressBar.Numeric.Value : _action.Value, to);
        }

        private void OnTouchEvent(Node arg1, AbstractTouchEvent arg2)
        {
            if (arg2 is CancelTouchEvent || arg2 is UpEvent ||
                arg2 is MoveEvent || arg2 is TouchEvent)
            {
                var touchPosition = GetTouchPosition(arg2);
                // The touch X is measured relative to the node's X position. The width adds the
                // touchable area's X offset twice; for example, offset 10 and width 200 give 220.
                var positionInNode = touchPosition - arg1.TransformModel.Position.X;

                var touchableAreaWidth = arg1.TouchableArea.Width + arg1.TouchableArea.X * 2;
                var progress = (float)MathHelper.Clamp(positionInNode / touchableAreaWidth, 0f, 1f);

                // Snaps to the nearest step. Example: Steps 5 and progress 0.6 give Round(4 * 0.6
                // = 2.4) = 2, so the target is 2 / 4 = 0.5.
                Step = ProgressToIndex(Steps, progress);
                var to = IndexToProgress(Steps, Step);

                AnimateProgress(to);
            }
        }

        /// <summary>
        /// Maps progress 0..1 onto indices 0..count-1. Math.Round by default rounds halves to even,
        /// so count 3 with progress 0.25 gives Round(0.5) = 0.
        /// </summary>
        public static int ProgressToIndex(int count, double progress)
        {
            return (int)Math.Round((count - 1) * progress);
        }

        /// <summary>
        /// Inverse of ProgressToIndex. Count must be above 1; with count 1 the float division has a
        /// zero divisor and yields NaN or infinity rather than throwing.
        /// </summary>
        public static float IndexToProgress(int count, int index)
        {
            return (float)index / (count - 1);
        }

        /// <summary>
        /// Move and up events carry their own touch record. All other events fall back to the base
        /// Touch.
        /// </summary>
        private static int GetTouchPosition(AbstractTouchEvent touchEvent)
        {
            if (touchEvent is MoveEvent moveEvent)
            {
                return moveEvent.MoveTouch.Location.X;
            }

            if (touchEvent is UpEvent upEvent)
            {
                return upEvent.UpTouch.Location.X;
            }

            return touchEvent.Touch.Location.X;
        }

        public void Deinitialize()
        {
            if (_actionActivator != null)
            {
                _actionActivator.Stop();
                _actionActivator = null;
            }

            // After this call the instance cannot animate, and ProgressBar reads null.
            ProgressBar = null;
        }
    }
}
