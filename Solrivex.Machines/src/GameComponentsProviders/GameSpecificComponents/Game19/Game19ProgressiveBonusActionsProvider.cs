/*
 * Builds the action sequences for game 19's progressive bonus on top of the shared provider: an
 * icon-collect animation with sound, a flight of the moving scene towards the symbol centre, and
 * per-step advances of the progressive scene element. `_currentStep` is the state these methods
 * share. `ProgressiveRecovery` sets it to the step after the recovered one, and
 * `ProgressiveSceneAction` raises it once per step a symbol grants, wrapping to 0 with a reset
 * when it reaches `_stepsCount`. The counter changes while a sequence is built, not while it
 * plays, so it runs ahead of the screen until the returned action completes.
 */
using System.Collections.Generic;
using System.Linq;

using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;

using Event = Pulse.Events.Event;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game19
{
    public class Game19ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        /// <summary>
        ///     Constructor of <see cref="ProgressiveBonusActionsProvider" />
        /// </summary>
        /// <param name="container">
        ///     <see cref="ServiceContainer" />.
        /// </param>
        /// <param name="movingSceneName">
        ///     Name of moving scene.
        /// </param>
        /// <param name="progressiveSceneName">
        ///     Name of progressive scene.
        /// </param>
        /// <param name="stepsCount">
        ///     Count of progressive scene's steps.
        /// </param>
        /// <param name="progressiveHolderId">
        ///     Id of holder to get current progressive state.
        /// </param>
        /// <param name="destinationHolderName">
        ///     Name of key in game result model to get current progressive step.
        /// </param>
        /// <param name="moveAnimDuration">
        ///     Represents duration of moving animation.
        /// </param>
        /// <param name="progressiveLogo">
        /// Represents is need to show progressive logo from holder.
        /// </param>
        public Game19ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName, int stepsCount,
             string progressiveHolderId, string destinationHolderName, int moveAnimDuration  = 817, bool progressiveLogo = false,
             Node hiddenNode = null)
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration,
                 progressiveLogo, hiddenNode) { }

        
        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            bool isLastStep = step == _stepsCount - 1;
            // The base recovery runs first, so whatever `_currentStep` it leaves is overwritten
            // just below.
            base.ProgressiveRecovery(step, currentWin, resetWhenCollectingComplete);

            // Recovery leaves the counter on the next step to fill. With `_stepsCount` 5,
            // recovering step 4 wraps to 0, while recovering step 2 gives 3.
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
            // Positions are flat, row-major indexes. With `ReelCount` 5, position 7 gives col 2
            // and row 1.
            int col = (int)(position % _reelEngine.ReelConfig.ReelCount);
            int row = (int)(position / _reelEngine.ReelConfig.ReelCount);
            Entity entity = _reelEngine.GetStopedEntities(col, row).FirstOrDefault();
            // The entity's drawable index selects the animated icon whose "anim" state sets how
            // long the collect branch waits.
            int drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
            var anim = _iconModel.GetAnimIcon(drawableIndex).FirstOrDefault();
            var state = anim.StateMachine.FindStateById("anim");
            // "collect" is stopped and then played, so the sound restarts on every collect. After
            // the "anim" enter duration has passed, the entity is switched to "next_anim".
            var action = new SequenceAction(
                new ParallelAction(
                    new FuncIntervalAction(
                        delegate
                        {
                            _reelEngine.StartAnimation(entity, "anim");
                        }),
                    new StopSoundAction(_reelsSoundModel.GetSoundInstance("collect")),
                    new PlaySoundAction(_reelsSoundModel.GetSoundInstance("collect")),
                    new EmptyIntervalAction(((AbstractIntervalAction)state.EnterAction).Duration)),
                new FuncIntervalAction(
                    delegate
                    {
                        _reelEngine.StartAnimation(entity, "next_anim");
                    }));

            return action;
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            // Without a moving scene there is nothing to fly, so an empty action stands in for the
            // step.
            if (_movingScene == null)
            {
                return new EmptyIntervalAction();
            }

            // The target is half a symbol in each direction, the symbol's centre. With a
            // `SymbolSize` of 200x160 this is (100, 80).
            var pos = new Vector2D(_reelEngine.InternalConfig.SymbolSize.X*0.5f, _reelEngine.InternalConfig.SymbolSize.Y*0.5f);
            var animAction = GetMovingAction(position, MoveAnimDuration, pos);
            // The scene is shown before the movement starts, so the flight is visible from its
            // first frame.
            var showAction = new FuncIntervalAction(ShowMovingScene, false);

            return new SequenceAction(showAction, animAction);
        }
        
        public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            var sequence = new List<AbstractAction>();
            var progressiveElement = _progressiveScene.FindById(_progressiveHolderId);
            // The loop count is the number of steps this symbol id grants. A symbol worth 3 steps
            // queues three "next" events one after another.
            for (int i = 0; i < _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId]; ++i)
            {
                // If the "star" node is missing or has no "anim" state, `starAction` stays empty
                // and only the "next" event plays for that step.
                var starNode = _progressiveScene.FindById<Node>("star");
                AbstractIntervalAction starAction = new EmptyIntervalAction();
                if (starNode != null)
                {
                    var state = starNode.StateMachine.FindStateById("anim");
                    if (state != null)
                    {
                        starAction = new ParallelIntervalAction(
                            new FuncIntervalAction(() => starNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))), 
                            new EmptyIntervalAction(((AbstractIntervalAction)state.EnterAction).Duration));
                    }
                }
                
                sequence.Add(
                    new ParallelIntervalAction(
                        new FuncIntervalAction(
                            () => 
                            progressiveElement.StateMachine.SendEvent(new ParamEvent<string>("next"))),
                            starAction));
                // The counter advances at build time, once per queued step.
                ++_currentStep;

                // Worked case: `_stepsCount` 5, `_currentStep` 3, and a symbol worth 3 steps. The
                // second step reaches 5, a reset is appended and the counter becomes 0, then the
                // third step leaves it at 1.
                if (_currentStep == _stepsCount)
                {
                    var state = progressiveElement.StateMachine.FindStateById("default");
                    // The wait that runs alongside `ResetAction` is the enter duration of the
                    // progressive element's "default" state.
                    int duration = ((AbstractIntervalAction)state.EnterAction).Duration;
                    sequence.Add(
                        new ParallelAction(
                            new EmptyIntervalAction(duration),
                            ResetAction()));
                    _currentStep = 0;
                }
            }

            return new SequenceAction(sequence);
        }
    }
}
