/*
 * Shows a smoothed loading progress. Callers declare the work with AddSteps and report each
 * finished step with Step, which raises the target and re-estimates the time per step from the
 * frame-pulse clock. Each Update moves the displayed value toward the target in proportion to the
 * time since the last step, then passes it through ToProgress to UpdateProgress for subclasses to
 * draw.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Common.Services
{
    public class AbstractPreloader : Node, IPreloaderUpdater
    {
        private float _curValue;
        private float _targetValue;
        private int _stepsCount;
        private int _currentStep;
        private float _startTime;
        private float _prevStepTime;
        private float _time;
        /// <summary>
        /// Initial guess for the duration of one step, in the same time units the frame pulse adds
        /// to _time. Step replaces it once time has passed.
        /// </summary>
        private float _timePerStep = 1000;

        public AbstractPreloader(Game game, IContentManager contentManager)
            : base(game, contentManager)
        {
            _time = 0;
            _startTime = _time;
            _prevStepTime = _time;
            Game.FramePulsate += GameOnFramePulsate;
        }

        public float Progress
        {
            set { _targetValue = value; }
        }

        protected virtual float ToProgress(float value)
        {
            // Clamps the value to 0..1 and interpolates between 0.1 and 0.98.
            return MathHelper.LinearInterpolation(0.1f, 0.98f, MathHelper.Clamp(value, 0f, 1f));
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            Game.FramePulsate -= GameOnFramePulsate;
        }

        private void GameOnFramePulsate(float f)
        {
            _time += f;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // The preloader disposes its content manager along with itself.
                ContentManager.Dispose();
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            UpdateCurrentValue();
            base.Update(time, transformModel, customModels);
        }

        protected virtual void UpdateCurrentValue()
        {
            var lastStepsize = 1.0f / _stepsCount;
            // Aims one step beyond the target and moves by the share of the time per step that has
            // passed. With 4 steps, target 0.25, value 0.2 and 250 of 1000 elapsed, stepSize is
            // 0.3, delta is 0.075 and the value becomes 0.275.
            var stepSize = _targetValue + lastStepsize - _curValue;
            float stepDeltaTime = _time - _prevStepTime;
            var delta = (stepDeltaTime / _timePerStep) * stepSize;
            var newDelta = Math.Min(delta, stepSize);
            _curValue += newDelta;
            UpdateProgress(ToProgress(_curValue));
        }

        protected virtual void UpdateProgress(float value)
        {
        }

        public virtual void Step()
        {
            var target = (_currentStep < _stepsCount) ? ++_currentStep/(float) _stepsCount : 1;
            Progress = target;
            if (_time > _startTime)
                _timePerStep = (_time - _startTime) * 2/_currentStep;
            _prevStepTime = _time;
        }

        public void AddSteps(int steps)
        {
            _stepsCount += steps;
        }
    }
}
