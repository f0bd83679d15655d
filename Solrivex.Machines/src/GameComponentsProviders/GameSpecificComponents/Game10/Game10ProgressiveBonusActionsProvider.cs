/*
 * Builds the timed action chains for one game's progressive bonus. For each collected symbol, the
 * reel icon plays its animation, a moving scene travels toward the progressive display, and the
 * progressive meter advances one step at a time, resetting when it fills. The field _currentStep
 * is shared state. ProgressiveSceneAction advances it while building actions, not while they play.
 * ProgressiveRecovery sets it from a restored step, and ResetAction reads it. Because of this,
 * actions must be built in the same order they will be played.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game10
{
    public class Game10ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        /// <summary>
        /// Pause added before the reset, but only when the meter fills on the final step that a
        /// symbol contributes.
        /// </summary>
        private const int ResetDelay = 1000;

        public Game10ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName)
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 500, false, null, true) { }

        /// <summary>
        /// After the base recovery, moves the counter to the step after the restored one and wraps
        /// at the end. With _stepsCount 5, step 4 gives 0 and step 2 gives 3.
        /// </summary>
        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            var isLastStep = step == _stepsCount - 1;

            base.ProgressiveRecovery(step, currentWin, resetWhenCollectingComplete);
            
            if (isLastStep)
            {
                _currentStep = 0;
            }
            else
            {
                _currentStep = step + 1;
            }
        }

        public override AbstractAction IconAnimationAction(int position)
        {
            // The position is a flattened index laid out row by row across the reels. With 5
            // reels, position 12 gives reel 2 and row 2.
            var reelIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
            var symbolIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);

            // Only the first stopped entity in that cell is animated.
            var collectableEntity = _reelEngine.GetStopedEntities(reelIndex, symbolIndex).FirstOrDefault();
            var drawableIndex = collectableEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

            var iconAnimScene = _iconModel.GetAnimIcon(drawableIndex).FirstOrDefault();
            var animState = iconAnimScene.StateMachine.FindStateById("anim");

            // The sound is stopped before it is played so that it restarts. The parallel block
            // lasts as long as the icon's "anim" enter action, and the icon then switches to
            // "next_anim".
            var action = new SequenceAction(
                new ParallelAction(
                    new FuncIntervalAction(() => _reelEngine.StartAnimation(collectableEntity, "anim")),
                    new StopSoundAction(_iconSoundModel.GetIconSound(drawableIndex)),
                    new PlaySoundAction(_iconSoundModel.GetIconSound(drawableIndex)),
                    new EmptyIntervalAction((animState.EnterAction as AbstractIntervalAction).Duration)
                ),
                new FuncIntervalAction(() => _reelEngine.StartAnimation(collectableEntity, "next_anim")));

            return action;
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            var movingElement = _movingScene;

            // Without a moving scene, a zero-length action keeps the caller's parallel and
            // sequence composition valid.
            if (movingElement == null)
            {
                return new EmptyIntervalAction(0);
            }
            
            var movingAnimState = movingElement.StateMachine.FindStateById<BaseState>("anim");
            var movingDefaultState = movingElement.StateMachine.FindStateById<BaseState>("default");
            // The travel time equals the length of the moving scene's own "anim" enter action, so
            // the motion and its animation end together.
            var movingAction = GetMovingAction(position, (movingAnimState.EnterAction as AbstractIntervalAction).Duration, new Vector2D(0, 0));

            // The scene is shown, moves, plays its "default" enter action and is then hidden, in
            // that order.
            return  new SequenceAction(
                new FuncIntervalAction(ShowMovingScene, false),
                movingAction,
                movingDefaultState.EnterAction,
                new FuncIntervalAction(HideMovingScene, false));
        }

        public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            var resultActionChain = new List<AbstractAction>();
            var progressiveElement = _progressiveScene.FindById(_progressiveHolderId);
            var collectedProgressiveHead = _progressiveScene.FindById("progressive_item_head");
            var openAction = collectedProgressiveHead.StateMachine.FindStateById("open");
            var closeAction = collectedProgressiveHead.StateMachine.FindStateById("close");
            var defaultAction = collectedProgressiveHead.StateMachine.FindStateById("default");
            var movingAnimState = _movingScene != null ? _movingScene.StateMachine.FindStateById<BaseState>("anim") : null;
            var collectSound = ((_iconSoundModel as ISoundModel).GetSoundInstance("progressive_collect")); 
            if (movingAnimState != null)
            {
                // Delays the head's opening so that it ends just as the moving scene finishes.
                // With an "anim" of 800 and an "open" of 300, the wait is 500.
                resultActionChain.Add(new EmptyIntervalAction((movingAnimState.EnterAction as AbstractIntervalAction).Duration - (openAction.EnterAction as AbstractIntervalAction).Duration));
            }
            resultActionChain.Add(openAction.EnterAction);
            // Stopping and then playing restarts the collect sound even if it is already playing.
            resultActionChain.Add(new FuncIntervalAction(() => collectSound.Stop()));
            resultActionChain.Add(new FuncIntervalAction(() => collectSound.Play()));

            var innerActionChain = new List<AbstractAction>();
            // One "next" event is sent to the meter for each step this symbol is worth, according
            // to SymbolProgressiveStepsCount.
            for (var i = 0; i < _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId]; i++)
            {
                innerActionChain.Add(new FuncIntervalAction(() => progressiveElement.StateMachine.SendEvent(new ParamEvent<string>("next"))));
                // The counter moves while the chain is being built, so a later call for another
                // symbol starts from the updated value.
                _currentStep++;
                // Worked example: with _stepsCount 5, _currentStep 3 and a symbol worth 2 steps,
                // i=0 makes the counter 4. Then i=1 makes it 5, which fills the meter on the last
                // step, so the delay, the base reset and the wrap to 0 are added.
                if (_currentStep == _stepsCount)
                {
                    if (i == _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId] - 1)
                    {
                        innerActionChain.Add(new EmptyIntervalAction(ResetDelay));
                    }
                    innerActionChain.Add(base.ResetAction());
                    _currentStep = 0;
                }
            }
            // The head's close animation runs alongside the step events, and afterwards the head
            // returns to its default state.
            resultActionChain.Add(new ParallelAction(closeAction.EnterAction,new SequenceAction(innerActionChain)));
            resultActionChain.Add(defaultAction.EnterAction);
            return new SequenceAction(resultActionChain);
        }

        public override AbstractAction ResetAction()
        {
            // Resets only when the counter is at or past the last step. With _stepsCount 5, a
            // counter of 4 resets and a counter of 3 yields a zero-length action.
            if (_currentStep >= _stepsCount - 1)
            {
                return base.ResetAction();
            }
            return new EmptyIntervalAction(0);
        }
    }
}
