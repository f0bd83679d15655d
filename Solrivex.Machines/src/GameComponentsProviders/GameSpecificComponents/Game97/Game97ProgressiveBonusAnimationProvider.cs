/*
 * Runs the Game97 collect animation for "SymbolCount" wins. Each time the Animation state is
 * exited, it builds a collect action for the current response and runs it on a pooled
 * ActionActivator. When the action completes, the activator goes back to the pool. BeginBonus
 * waits until no collect action is running, and Bonus entry first resets the progressive display.
 * Accelerate stops all animations, while Stopping exit and the actions provider's OnStop end the
 * progress action. Recovery restores the display from half the collected count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.EntitySystems;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    public class Game97ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        private readonly IIconsSoundModel _iconSoundModel;
        /// <summary>
        /// The action most recently built by ParallelCollectAction; the stop methods end it.
        /// </summary>
        private AbstractAction _progressAction;
        /// <summary>
        /// The collect action currently run by an activator; it is set back to null when that
        /// action completes, unless a newer one has replaced it.
        /// </summary>
        private AbstractAction _parallelCollectAction;

        /// <summary>
        /// Tracks the activator per response while its action runs; entries are removed on
        /// completion.
        /// </summary>
        private readonly Dictionary<ISpinResponse, ActionActivator> _actionActivatorsMap;
        /// <summary>
        /// Pool of idle activators, used first-in first-out by GetActivator.
        /// </summary>
        private readonly List<ActionActivator> _activators;
        private readonly ISlotGame _root;

        public Game97ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete, int minimalDuration = 0) : base(container, marker, maxCollectCount, resetWhenCollectingComplete, minimalDuration)
        {
            _actionActivatorsMap = new Dictionary<ISpinResponse, ActionActivator>();
            _root = container.GetService<ISlotGame>();
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _activators = new List<ActionActivator>();

            // The handler is attached to Exited, so collecting starts as the Animation state is
            // left.
            _gameStateMachine.Animation.Exited += OnAnimationEntered;
            _gameStateMachine.Accelerate.Entered += StopAllAnimations;
            _gameStateMachine.Stopping.Exited += StopProgressActionOnStopping;

            _progressiveBonusActionsProvider.OnStop += StopProgressAction;
            // BeginBonus first waits until no collect action is pending or it is done, then runs
            // its earlier enter action, or an empty one if there was none.
            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(
            new ConditionAction(() => _parallelCollectAction == null || _parallelCollectAction.IsDone),
            _gameStateMachine.BeginBonus.EnterAction ?? new EmptyIntervalAction()
            );

            // The reset action is built when Bonus is entered and runs before the state's earlier
            // enter action.
            _gameStateMachine.Bonus.EnterAction = new SequenceAction(
            new LazyAction(() => ResetOnBonusAction()),
            _gameStateMachine.Bonus.EnterAction ?? new EmptyIntervalAction()
            );
        }

        public void StopAllAnimations()
        {
            _progressiveBonusActionsProvider.StopAllAnimations(_marker);
        }

        private void OnAnimationEntered()
        {
            var activator = GetActivator();
            var response = _gameStateMachine.CurrentResponse;
            // Dictionary.Add throws if the same response instance is already a key, that is, if
            // Animation exits twice for one response before its collect action completes.
            _actionActivatorsMap.Add(response, activator);

            _parallelCollectAction = ParallelCollectAction(_gameStateMachine.CurrentResponse, "SymbolCount");
            activator.Action = _parallelCollectAction;
            activator.Start();

            // Declared as null first so the lambda can refer to itself when it detaches from Done.
            Action unsubscribe = null;
            unsubscribe = () =>
            {
                activator.Action.Done -= unsubscribe;
                _actionActivatorsMap.Remove(response);
                _activators.Add(activator);
                // The field is cleared only if it still holds this action; a later spin may
                // already have replaced it.
                if (_parallelCollectAction == activator.Action)
                {
                    _parallelCollectAction = null;
                }
            };

            activator.Action.Done += unsubscribe;
        }

        private ActionActivator GetActivator()
        {
            if (_activators.Count > 0)
            {
                var activator = _activators[0];
                _activators.RemoveAt(0);
                return activator;
            }

            // A new activator is made only when the pool is empty, and it is bound to the root
            // game.
            return new ActionActivator(_root.Game);
        }

        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            // The base hook produces nothing here; collect visuals come from ParallelCollectAction
            // instead.
            return new EmptyIntervalAction();
        }

        public AbstractAction ParallelCollectAction(ISpinResponse response, string marker)
        {
            // Without win positions, or without a win of the given marker type, an empty action is
            // returned and _progressAction stays unchanged.
            if (response.WinPositions == null)
            {
                return new EmptyIntervalAction();
            }

            var win = response.WinPositions?.FirstOrDefault(x => x.Type == marker);
            if (win == null)
            {
                return new EmptyIntervalAction();
            }

            var z = SymbolCollectedCount() - win.Positions.Count;
            var iconsCollect = new List<AbstractAction>();
            foreach (var pos in win.Positions)
            {
                z = z + 1;
                // For each collected icon, its animation plays alongside a moving-scene action
                // that starts after _minimalDuration.
                iconsCollect.Add(
                    new ParallelAction(
                        new SequenceAction(
                            _progressiveBonusActionsProvider.IconAnimationAction(pos)
                        ),
                        new SequenceAction(
                            new EmptyIntervalAction(_minimalDuration),
                            _progressiveBonusActionsProvider.MovingSceneAction(pos)
                        )
                    )
                );
            }

            var progressActions = new List<AbstractAction>();
            // z restarts at the count before this spin. For example, with CollectCount 7 and 3
            // positions, z starts at 4 and steps 5, 6, 7; only 6 is even, so one progressive step
            // plays, one for every two symbols collected.
            z = SymbolCollectedCount() - win.Positions.Count;
            if (response.SpecialSymbolGroups != null &&
            response.SpecialSymbolGroups.Any(x => x.Type == "SymbolCountOverLimit"))
            {
                // Only symbols beyond the limit are counted: 3 positions with an over-limit
                // CollectCount of 1 give 2 steps. A null CollectCount makes count null, the loop
                // test is false and no steps are added.
                int? count = win.Positions.Count - response.SpecialSymbolGroups.First(x => x.Type == "SymbolCountOverLimit").CollectCount;
                for (int i = 0; i < count; i++)
                {
                    z = z + 1;
                    progressActions.Add(
                        new SequenceAction(
                           (z % 2 == 0) ? _progressiveBonusActionsProvider.ProgressiveSceneAction(win.SymbolId, 0) : new EmptyIntervalAction()
                        )
                    );
                }
            }
            else
            {
                foreach (var pos in win.Positions)
                {
                    z = z + 1;
                    progressActions.Add(
                        new SequenceAction(
                           (z % 2 == 0) ? _progressiveBonusActionsProvider.ProgressiveSceneAction(win.SymbolId, 0) : new EmptyIntervalAction()
                        )
                    );
                }
            }

            // The provider must be a Game97ProgressiveBonusActionsProvider, or the cast throws.
            var drawId = ((Game97ProgressiveBonusActionsProvider)_progressiveBonusActionsProvider).DrawId;
            // The icon sound restarts only when more than two positions are collected. Icon
            // actions then run alongside the progress steps, which begin after a 1200 delay and
            // play in order.
            _progressAction = new SequenceAction(
                    win.Positions.Count <= 2
                        ? new EmptyIntervalAction()
                        : new SequenceAction(
                            new StopSoundAction(_iconSoundModel.GetIconSound(drawId)),
                            new PlaySoundAction(_iconSoundModel.GetIconSound(drawId))
                        ),
                    new ParallelAction(
                        new ParallelAction(iconsCollect),
                        new SequenceAction(
                                  new EmptyIntervalAction(1200),
                                  new SequenceAction(
                                       progressActions
                                  )
                        )
                    )
            );

            return _progressAction;
        }

        public AbstractAction ResetOnBonusAction()
        {
            return _progressiveBonusActionsProvider.ResetAction();
        }

        public void StopProgressActionOnStopping()
        {
            // Ends the progress action only if it is still running and the current response has a
            // SymbolCount win.
            if (_progressAction != null &&
            !_progressAction.IsDone &&
            _gameStateMachine.CurrentResponse.WinPositions != null &&
            _gameStateMachine.CurrentResponse.WinPositions.Any(x => x.Type == "SymbolCount"))
            {
                _progressAction.End();
            }
        }

        public void StopProgressAction()
        {
            if (_progressAction != null)
            {
                _progressAction.End();
            }
        }

        protected int SymbolCollectedCount()
        {
            // Requires a SymbolCount group with a CollectCount in the current response; First and
            // Value throw otherwise.
            var count = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(x => x.Type == "SymbolCount");
            return count.CollectCount.Value;
        }

        protected override void RecoverProgressiveBonus(ISpinResponse response, string marker)
        {
            // The count is null when there are no groups or no group matching the marker, and null
            // > 0 is false, so nothing is recovered.
            var count = response.SpecialSymbolGroups?.Where(x => x.Type == marker).FirstOrDefault()?.CollectCount;
            if (count > 0)
            {
                // Integer division halves the count: 7 collected gives 3 progressive steps.
                _progressiveBonusActionsProvider.ProgressiveRecovery(count / 2 ?? default(int), 0, _resetWhenCollectingComplete);
            }
        }
    }
}
