/*
 * Drives a stepped progressive meter by sending "next" events to the holder node in the
 * progressive scene. It keeps its own step counter, which wraps at the steps count and schedules a
 * delayed reset each time it wraps. Recovery sets the counter to the step after the recovered one.
 * Hiding the moving scene does nothing.
 */
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game16;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game25
{
    public class Game25ProgressiveBonusActionsProvider : Game16ProgressiveBonusActionsProvider
    {
        public Game25ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName,
            string progressiveSceneName, int stepsCount, string progressiveHolderId,
            string destinationHolderName, int moveAnimDuration = 500, bool progressiveLogo = false, Node hiddenNode=null) 
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode)
        { }

        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            // With _stepsCount 5, recovering step 4 wraps the counter to 0, while recovering step
            // 2 sets it to 3.
            bool isLast = step == _stepsCount - 1;
            base.ProgressiveRecovery(step, currentWin, resetWhenCollectingComplete);
            if (isLast)
            {
                _currentStep = 0;
            }
            else
            {
                _currentStep = step + 1;
            }
        }
        
        /// <summary>
        /// The counter advances while the action is built, not when it plays, so actions built for
        /// several symbols in turn keep their meter steps consecutive. Example: _stepsCount 4,
        /// counter 3 and a symbol worth 2 steps give next, delayed reset, next, and leave the
        /// counter at 1.
        /// </summary>
        public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            var additionalStateMachineActionList = new List<AbstractAction>();
            var stepsCount = _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId];
            
            for (int i = 0; i < stepsCount; i++)
            {
                additionalStateMachineActionList.Add(new FuncIntervalAction(() =>
                {
                    _progressiveScene.FindById(_progressiveHolderId).StateMachine.SendEvent(new ParamEvent<string>("next"));
                }));
                _currentStep++;
                if (_currentStep == _stepsCount)
                {
                   additionalStateMachineActionList.Add(ResetWithDelay());
                    _currentStep = 0;
                }
            }
            
            return new SequenceAction(additionalStateMachineActionList);
        }
        
        public override AbstractAction ResetAction()
        {
            return new FuncIntervalAction(() =>
            {
                _progressiveScene.FindById(_progressiveHolderId).StateMachine.SendEvent(new ParamEvent<string>("step_default"));
            });
        }

        /// <summary>
        /// Left empty, so the moving scene is not hidden through this override.
        /// </summary>
        public override void HideMovingScene()
        {
            
        }

        /// <summary>
        /// The reset waits 3700 before sending "step_default" to the holder.
        /// </summary>
        private AbstractAction ResetWithDelay()
        {
            return new SequenceAction(new EmptyIntervalAction(3700), ResetAction());
        }
    }
}
