/*
 * Queues actions to run after the ones already going, starting them from a repeating timer, from
 * each action's Done event, or at once when added. AppendActionToLazyExecute wraps an action in a
 * LazyAction inside an ActionActivator and enqueues it. ActivateDelayedActions moves activators
 * from the queue into the active list and starts them, but only when none queued or active has
 * started. With sequence execution one activator starts per activation; otherwise the whole queue
 * starts together. Deinitialize ends every active and queued activator and empties both
 * collections.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    public class Game147DelayedActionsHolder : GameComponentProvider, IGame147DelayedActionHolder
    {
        protected readonly Queue<ActionActivator> _actions;
        private readonly GameTimer _gameTimer;
        private readonly Game _game;
        protected bool _collectionWorking;
        protected List<ActionActivator> _activeActionActivators;

        /// <summary>
        ///     If bool true then try to execute actions one by one (when all started one executing)
        ///     if false try to execute associated to 1 quest actions in parallel
        /// </summary>
        protected bool _sequenceExecution;

        public Game147DelayedActionsHolder(ServiceContainer container, bool sequenceExecution = false, bool enableTimer = true) : base(container)
        {
            _sequenceExecution = sequenceExecution;
            _game = container.GetService<ISlotGame>().Game;
            _actions = new Queue<ActionActivator>();
            _activeActionActivators = new List<ActionActivator>();
            if (enableTimer)
            {
                // Elapsed is wired to ActivateDelayedActions so queued work is picked up even
                // without a Done event or an append; with enableTimer false only those triggers
                // remain.
                _gameTimer = new GameTimer(1000f, 100f);
                _gameTimer.Elapsed += ActivateDelayedActions;

                _gameTimer.Start();
            }
        }

        protected override void Deinitialize()
        {
            if (_activeActionActivators != null)
            {
                // Ending works on a snapshot so the enumeration isn't broken if the list changes
                // while End runs.
                var dummyActions = _activeActionActivators.ToList();

                foreach (var actionActivator in dummyActions)
                    actionActivator?.End();
            }

            if (_actions != null)
            {
                foreach (var actionActivator in _actions)
                    actionActivator?.End();
            }

            _actions?.Clear();
            _activeActionActivators?.Clear();
        }

        protected virtual void ActivateDelayedActions()
        {
            // Nothing new starts while any queued or active activator reports Started or a pass is
            // under way, which keeps a new batch from overlapping the current one.
            if (IsAnyCollectionRunning || _collectionWorking) return;

            if (_actions.Count == 0)
            {
                // The active list is only pruned here, once the queue is empty and nothing reports
                // Started.
                _activeActionActivators.Clear();
                return;
            }
            _collectionWorking = true;
            while (_actions.Count > 0)
            {
                var actionActivator = _actions.Dequeue();
                actionActivator.Start();
                _activeActionActivators.Add(actionActivator);
                // Example: three queued actions all start in one pass by default, but in sequence
                // mode only the first starts and the next waits for its Done or the timer.
                if (_sequenceExecution)
                {
                    break;
                }
            }
            _collectionWorking = false;
        }

        protected virtual void ActionOnDone()
        {
            ActivateDelayedActions();
        }

        protected virtual void ActivateActionOnAddActivator()
        {
            ActivateDelayedActions();
        }

        public void ExecuteDelayedActions()
        {
            ActivateDelayedActions();
        }

        /// <summary>
        ///     This method will add action to be started upon all other current actions be completed and be started
        /// </summary>
        /// <param name="action"> Action which should be executed after </param>
        public virtual void AppendActionToLazyExecute(AbstractAction action, bool executeImmediately = true)
        {
            var wheelSpinActionActivator = new ActionActivator(_game);
            wheelSpinActionActivator.Action = new LazyAction(() => action);
            // Done leads back to ActivateDelayedActions, so the completion of one action can start
            // the next queued one.
            wheelSpinActionActivator.Action.Done += ActionOnDone;
            _actions.Enqueue(wheelSpinActionActivator);
            if (executeImmediately)
            {
                ActivateActionOnAddActivator();
            }
        }

        public AbstractAction WaitTillCollectionFinished() => new ConditionAction(() => IsCollectionFinished);

        protected bool IsAnyCollectionRunning => (_actions.Count > 0 && _actions.Any(arg => arg.Started)) || _collectionWorking || (_activeActionActivators.Count != 0 && _activeActionActivators.Any(action =>action.Started));

        /// <summary>
        /// True when nothing queued has started and nothing queued or active reports Started;
        /// WaitTillCollectionFinished polls this through a ConditionAction.
        /// </summary>
        public bool IsCollectionFinished => (_actions.Count == 0 || _actions.All(arg => arg.Started == false)) &&  IsAnyCollectionRunning == false;
        
        public void ClearNotStartedActions()
        {
            // Only the queue is cleared; activators already started keep running.
            if (_actions == null || _actions.Count == 0) return;
            _actions.Clear();
        }
    }
}
