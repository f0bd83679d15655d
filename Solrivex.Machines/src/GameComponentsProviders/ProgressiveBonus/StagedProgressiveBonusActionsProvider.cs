/*
 * Drives a staged progress bar for a progressive bonus by mapping collected steps to a fill value
 * through stages, each with a cumulative step threshold and a fill range. The constructor takes
 * thresholds and end values from the game's StagedFreeSpinsCollectConfig when present, or else
 * from the defaults. It also precomputes each stage's start fill, start count and per-step
 * increment. ProgressiveSceneAction and ProgressiveRecovery advance _currentStep, then
 * CalculateCurrentStage and CalculateCurrentValue derive the stage and the fill. That fill is
 * animated, or set directly, on the first ProgressBarNode in the progressive scene.
 */
using System.Linq;
using Solrivex.Machines.Slots.Config.ConfigDto;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using System.Collections.Generic;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    internal class StagedProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        protected readonly StagedFreeSpinsCollectConfig _collectFreeSpinConfig;
        /// <summary>
        /// Cumulative step thresholds, one per stage; a stage covers the steps above the previous
        /// threshold up to its own.
        /// </summary>
        protected readonly List<int> _stagesLength;
        protected readonly List<float> _stageFinishValues;

        protected readonly List<float> _stageStartValues = new List<float>();
        protected readonly List<int> _stageStartCollectCount = new List<int>();
        /// <summary>
        /// Fill added per step within each stage.
        /// </summary>
        protected readonly List<float> _stageSteps = new List<float>();

        protected readonly int _incrementDuration;


        protected int _currentStage = 0;
        protected float _currentValue = 0f;

        public StagedProgressiveBonusActionsProvider(ServiceContainer container, List<int> defaultStagesLength, List<float> defaultStageFinishValues, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName, int moveAnimDuration = 500, int incrementDuration = 500, bool progressiveLogo = false, Node hiddenNode = null, bool playIconSound = true) 
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode, playIconSound)
        {          
            _collectFreeSpinConfig = Container.GetService<IGameConfigProvider>().GameConfig.GetSlotFeatureConfig<StagedFreeSpinsCollectConfig>();
            _incrementDuration = incrementDuration;

            if (_collectFreeSpinConfig != null)
            {
                _stagesLength = _collectFreeSpinConfig.StageLength;
                _stageFinishValues = _collectFreeSpinConfig.StageEndValues;
            }
            else
            {
                _stagesLength = defaultStagesLength;
                _stageFinishValues = defaultStageFinishValues;
            }
                    
            // The total step count is the largest threshold.
            _stepsCount = _stagesLength.Max(); 
            
            for(int stage = 0; stage < _stagesLength.Count; stage++)
            {
                // Stage 0 starts at fill 0 and step 0; every later stage starts where the previous
                // one ended.
                _stageStartValues.Add((stage > 0) ? _stageFinishValues[stage - 1] : 0f);
                _stageStartCollectCount.Add((stage > 0) ? _stagesLength[stage-1] : 0);
            }   
            
            for(int stage = 0; stage < _stagesLength.Count; stage++)
            {
                // The last stage always ends at fill 1, so its configured end value is not used
                // here. Thresholds [5, 10] with end values [0.5, 1] give starts [0, 0.5], start
                // counts [0, 5], and steps (0.5-0)/5 = 0.1 and (1-0.5)/(10-5) = 0.1.
                var nextStageStart = (stage < _stagesLength.Count - 1) ? _stageStartValues[stage + 1] : 1f;
                var prevStageFinish = (stage > 0) ? _stagesLength[stage - 1] : 0;
                _stageSteps.Add((nextStageStart - _stageStartValues[stage]) / (_stagesLength[stage] - prevStageFinish));
            }                                 
        }

        public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            var symbolProgressiveStepsCount = _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId];
            // Steps are added only while below the total, so the last addition can carry the count
            // past it.
            if (_currentStep < _stepsCount)
            {  
                _currentStep+= symbolProgressiveStepsCount;
            } 

            // The previous fill is kept so the bar animates from the old value to the new one.
            var prevValue = _currentValue;
            CalculateCurrentStage();
            CalculateCurrentValue();            
            
            return GetProgressInterpolateAction(prevValue, _currentValue, _incrementDuration);
        }

        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            // The stored step is one past the given step, and the fill is applied immediately with
            // no animation.
            _currentStep = step + 1;

            CalculateCurrentStage();
            CalculateCurrentValue();            

            SetProgress(_currentValue);            
        }

        public override AbstractAction ResetAction()
        {
            // The interpolation's start value is read when this lambda runs, before the parallel
            // zeroing takes effect. The bar therefore animates down to 0 from the fill current at
            // that moment.
            return new LazyAction(() => {
                    return new ParallelAction(
                        new FuncIntervalAction(() => {
                            _currentStep = 0;                            
                            _currentStage = 0;                            
                            _currentValue = 0f;
                            
                        }),                    
                        GetProgressInterpolateAction(_currentValue, 0f, _incrementDuration)
                    );   
                }
            );
        }
        
        /// <summary>
        /// Immediate counterpart of ResetAction, with no animation.
        /// </summary>
        public override void Reset()
        {
            _currentStep = 0;                            
            _currentStage = 0;                            
            _currentValue = 0f;
            SetProgress(0f);
        }
      
        protected LazyAction GetProgressInterpolateAction(float currentValue, float goalValue, int duration)
        {
            var progressAction =  new LazyAction(() => {                
                    // Linear blend, so going from 0.2 to 0.7 at amount 0.5 gives 0.45.
                    return new InterpolateIntervalAction<float>().WithParameters(duration, currentValue, goalValue, (value1, value2, amount) => value1 + (value2 - value1) * amount, (value) =>
                    {
                        SetProgress(value);
                    });
                }
            );

            return progressAction;
        } 
        
        protected void SetProgress(float value)
        {
            // Uses the first ProgressBarNode found in the progressive scene.
            var progressBarNode = _progressiveScene.FindByType<ProgressBarNode>()[0]; 
            progressBarNode.Numeric.Value = value;
        }

        protected void CalculateCurrentStage()
        {            
            // Picks the smallest threshold at or above the step, or the largest when the step is
            // beyond them all, and IndexOf gives its first position. With [5, 10], step 3 gives
            // stage 0, while steps 7 and 12 both give stage 1.
            _currentStage = _stagesLength.IndexOf(_stagesLength.Any(length => length >= _currentStep) ? _stagesLength.Where(length => length >= _currentStep).Min() : _stagesLength.Max());            
        }

        protected void CalculateCurrentValue()
        {  
            // With the example stages, step 7 gives 0.5 + (7 - 5) * 0.1 = 0.7, and a step past the
            // last threshold continues beyond 1 with the same slope.
            _currentValue = _stageStartValues[_currentStage] + ((_currentStep - _stageStartCollectCount[_currentStage])*_stageSteps[_currentStage]);             
        }
    }
}
