/*
 * Drives a staged progress bar that sets a ProgressBarNode value between 0 and 1, instead of
 * stepping through "step_i" states as the base does. Stage lengths are cumulative collect counts,
 * and each stage has its own value per collect, so the bar fills at a different rate in each
 * stage. The constructor reads an optional StagedFreeSpinsCollectConfig and sets _stepsCount to
 * the largest length. It then derives each stage's start value, start count and step size.
 * ProgressiveSceneAction, ProgressiveRecovery and the reset paths update the step, and each
 * recomputes the stage and then the value, in that order.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using System;
using System.Linq;
using System.Collections.Generic;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Config.ConfigDto;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game39ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        /// <summary>
        /// The duration of every bar animation, used for both increments and resets.
        /// </summary>
        private const int _incrementDuration = 500;

        private int _currentStage;
        private float _currentValue;
        /// <summary>
        /// These defaults apply when no config is found: stage i covers collect counts up to entry
        /// i, so 1, 6, 16, 21 and 51 close stages 0 to 4.
        /// </summary>
        private List<int> _stagesLength = new List<int>() { 1, 6, 16, 21, 51 };
        private readonly List<float> _stageStartValues = new List<float>();
        private readonly List<int> _stageStartCollectCount = new List<int>();
        private readonly List<float> _stageSteps = new List<float>();
        /// <summary>
        /// This is the bar value at the end of each stage. The step maths never reads the last
        /// entry, because it always ends the final stage at 1.
        /// </summary>
        private List<float> _stageFinishValues = new List<float>() { 0.08f, 0.3f, 0.45f, 0.7f, 1f };

        public Game39ProgressiveBonusActionsProvider(
            ServiceContainer container,
            string movingSceneName,
            string progressiveSceneName,
            string progressiveHolderId,
            string destinationHolderName,
            int moveAnimDuration = 600,
            bool progressiveLogo = false,
            Node hiddenNode = null) : base(
            container,
            movingSceneName,
            progressiveSceneName,
            0,
            progressiveHolderId,
            destinationHolderName,
            moveAnimDuration,
            progressiveLogo,
            hiddenNode
        )
        {
            var config = Container.GetService<IGameConfigProvider>().GameConfig.GetSlotFeatureConfig<StagedFreeSpinsCollectConfig>();
            if (config != null)
            {
                // The config lists replace the defaults. StageEndValues needs at least one entry
                // fewer than StageLength, because the loops below index it by the previous stage.
                _stagesLength = config.StageLength;

                _stageFinishValues = config.StageEndValues;

                foreach (var item in config.StageFreeSpinsCount)
                {
                    // IndexOf returns the first equal value, so if two stages share a free-spin
                    // count, both writes go to the first one's node. Nodes that are missing or are
                    // not BitmapTextNode are skipped.
                    var fsBitmapText = _progressiveScene.FindById(string.Format("fs_collect_{0}", config.StageFreeSpinsCount.IndexOf(item))) as BitmapTextNode;
                    if (fsBitmapText != null)
                        fsBitmapText.Text = item.ToString();
                }
            }

            // This replaces the 0 passed to the base, so the meter caps at the last cumulative
            // count, which is 51 with the defaults.
            _stepsCount = _stagesLength.Max();

            for (int i = 0; i < _stagesLength.Count; i++)
            {
                // Stage i starts where stage i-1 ended, in both bar value and collect count, and
                // stage 0 starts at 0 for both.
                _stageStartValues.Add(i > 0 ? _stageFinishValues[i - 1] : 0);
                _stageStartCollectCount.Add(i > 0 ? _stagesLength[i - 1] : 0);
            }

            for (int i = 0; i < _stagesLength.Count; i++)
            {
                var finish = (i < _stagesLength.Count - 1 ? _stageStartValues[i + 1] : 1);
                var startCollectCount = (i > 0 ? _stagesLength[i - 1] : 0);
                // Value per collect within a stage. With the defaults, stage 1 is (0.3 - 0.08) /
                // (6 - 1) = 0.044 and stage 4 is (1 - 0.7) / (51 - 21) = 0.01. Equal neighbouring
                // lengths make this float division by zero give infinity or NaN rather than throw.
                _stageSteps.Add((finish - _stageStartValues[i]) / (_stagesLength[i] - startCollectCount));
            }
        }

        public override AbstractAction ProgressiveSceneAction(int symbolId)
        {
            // The new value is computed when the action is built, not when it plays, so actions
            // built in a row each animate on from the previous result. Steps are added only below
            // the cap and are then clamped to it.
            var stepCount = _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId];
            if (_currentStep < _stepsCount)
            {
                _currentStep += stepCount;
            }

            var previousValue = _currentValue;
            // For example, at step 20 a symbol worth 3 gives 23. That is stage 4, since the
            // smallest length of at least 23 is 51, and the value is 0.7 + (23 - 21) × 0.01 =
            // 0.72.
            CalculateCurrentStage();
            CalculateCurrentValue();

            return GetProgressInterpolateAction(previousValue, _currentValue, _incrementDuration);
        }

        public override void ProgressiveRecovery(int step, bool resetWhenCollectingComplete)
        {
            // The stored step is read as one less than the collect count. Step 5 becomes 6, which
            // is stage 1 with value 0.08 + 5 × 0.044 = 0.3, and it is set at once with no
            // animation.
            _currentStep = step + 1;
            CalculateCurrentStage();
            CalculateCurrentValue();
            SetProgress(_currentValue);
        }

        public override AbstractAction ResetAction()
        {
            // The lazy wrapper reads _currentValue when the reset starts. The interpolation takes
            // that value as it is built, before the parallel zeroing runs, so the bar slides from
            // the last computed value to 0.
            return new LazyAction(() =>
            {
                return new ParallelAction(
                new FuncIntervalAction(() =>
                {
                    _currentStep = 0;
                    _currentStage = 0;
                    _currentValue = 0f;
                }),
                GetProgressInterpolateAction(_currentValue, 0, _incrementDuration));
            });
        }

        /// <summary>
        /// Zeroes the state and the bar immediately, without animation.
        /// </summary>
        public override void Reset()
        {
            _currentStep = 0;
            _currentStage = 0;
            _currentValue = 0f;
            SetProgress(0);
        }

        public override void HideMovingScene()
        {
            _movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        public override void EnableFeature(bool enable)
        {
            // A scene without a state machine skips the event, but disabling still resets the bar
            // through Reset.
            if (_progressiveScene.StateMachine != null)
            {
                _progressiveScene.StateMachine.SendEvent(new ParamEvent<string>(enable ? "fs" : "default"));
            }

            if (!enable)
            {
                Reset();
            }
        }

        /// <summary>
        /// The start and goal are fixed by the arguments at call time, and only the creation of the
        /// interpolation is deferred. It is linear: amount 0.5 between 0.3 and 0.45 gives 0.375.
        /// </summary>
        protected LazyAction GetProgressInterpolateAction(float currentValue, float goalValue, int duration)
        {
            LazyAction action = new LazyAction(() =>
            {
                return new InterpolateIntervalAction<float>().WithParameters(
                    duration,
                    currentValue,
                    goalValue,
                    (float value1, float value2, float amount) => value1 + (value2 - value1) * amount,
                    SetProgress
                );
            });

            return action;
        }

        private void SetProgress(float value)
        {
            // Writes to the first ProgressBarNode found in the progressive scene.
            var progressBar = _progressiveScene.FindByType<ProgressBarNode>()[0];
            progressBar.Numeric.Value = value;
        }

        private void CalculateCurrentStage()
        {
            _currentStep = Math.Min(_currentStep, _stepsCount);
            // The step is clamped to the largest length first, so Where always finds a length and
            // Min does not throw. Step 0 picks length 1 (stage 0), and step 6 picks 6 (stage 1),
            // so a count equal to a length stays in the stage it ends.
            _currentStage = _stagesLength.IndexOf(_stagesLength.Where(length => length >= _currentStep).Min());
        }

        private void CalculateCurrentValue()
        {
            // The stage's start value plus the collects made within the stage times its step: step
            // 6 gives 0.08 + (6 - 1) × 0.044 = 0.3.
            _currentValue = _stageStartValues[_currentStage] + (_currentStep - _stageStartCollectCount[_currentStage]) * _stageSteps[_currentStage];
        }
    }
}
