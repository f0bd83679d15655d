/*
 * Queues actions, each wrapped in an ActionActivator, and starts them later. Activation runs on
 * each timer Elapsed, on each Done of a queued action, on each add unless deferred, and on an
 * explicit ExecuteDelayedActions call. One pass starts every queued activator, or only the first
 * in sequence mode, and moves each started one into the active list. A pass does nothing while
 * another pass or a started activator is running, unless parallel execution was allowed.
 * Deinitialize ends both queued and active activators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions
{
    public class DelayedActionsHolder : GameComponentProvider, IDelayedActionHolder
    {
        /// <summary>
        /// Activators not yet started, in FIFO order; also used as the lock object for the start
        /// loop.
        /// </summary>
        protected readonly Queue<ActionActivator> _actions;
        private readonly GameTimer _gameTimer;
        private readonly Game _game;
        /// <summary>
        /// True only while the start loop runs; it makes other activation calls return early.
        /// </summary>
        protected bool _collectionWorking;
        /// <summary>
        /// Activators that have been started; the list is emptied once the queue is empty and none
        /// of them reports Started.
        /// </summary>
        protected List<ActionActivator> _activeActionActivators;
        protected bool _sequenceExecution;
        private readonly bool _allowParallelExecution;

        public DelayedActionsHolder(ServiceContainer container, bool sequenceExecution = false,
            bool enableTimer = true, bool allowParallelExecution = false) : base(container)
        {
            _allowParallelExecution = allowParallelExecution;
            _sequenceExecution = sequenceExecution;
            _game = container.GetService<ISlotGame>().Game;
            _actions = new Queue<ActionActivator>();
            _activeActionActivators = new List<ActionActivator>();

            // With the timer disabled, only adds, Done callbacks and explicit calls trigger
            // activation.
            if (enableTimer)
            {
                _gameTimer = new GameTimer(1000, 100);
                _gameTimer.Elapsed += ActivateDelayedActions;
                _gameTimer.Start();
            }
        }

        protected override void Deinitialize()
        {
            if (_activeActionActivators != null)
            {
                // Iterating a copy keeps the loop valid if the list changes while activators are
                // ended.
                var activeActionActivators = _activeActionActivators.ToList();
                foreach (var activeActionActivator in activeActionActivators)
                {
                    activeActionActivator?.End();
                }
            }

            if (_actions != null)
            {
                foreach (var actionActivator in _actions)
                {
                    actionActivator?.End();
                }
            }

            _actions?.Clear();
            _activeActionActivators?.Clear();
        }

        protected virtual void ActivateDelayedActions()
        {
            // All() is true on an empty list, so an idle holder with nothing queued simply resets
            // the active list.
            if (_actions.Count == 0 &&
                _activeActionActivators.All(arg => !arg.Started))
            {
                _activeActionActivators.Clear();
                return;
            }

            // Without parallel execution, queued actions wait while any started activator still
            // reports Started; a later Done or timer tick retries.
            if ((IsAnyCollectionRunning || _collectionWorking) && !_allowParallelExecution)
                return;

            lock (_actions)
            {
                _collectionWorking = true;
                // Example: three queued actions in sequence mode; one pass starts only the first,
                // and the next pass starts the second. Without sequence mode, all three start in
                // this one pass.
                while (_actions.Count > 0)
                {
                    var actionActivator = _actions.Dequeue();
                    actionActivator.Start();
                    _activeActionActivators.Add(actionActivator);
                    if (_sequenceExecution)
                    {
                        break;
                    }
                }

                _collectionWorking = false;
            }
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

        public virtual void AppendActionToLazyExecute(AbstractAction action, bool executeImmediately = true)
        {
            // The LazyAction returns the given action when asked. Hooking Done lets the end of
            // each action trigger the next activation pass.
            var actionActivator = new ActionActivator(_game)
            {
                Action = new LazyAction(() => action)
            };
            actionActivator.Action.Done += ActionOnDone;
            _actions.Enqueue(actionActivator);
            // Passing false leaves the action queued until the timer, another add, a Done or
            // ExecuteDelayedActions starts it.
            if (executeImmediately)
            {
                ActivateActionOnAddActivator();
            }
        }

        public AbstractAction WaitTillCollectionFinished()
        {
            // The returned action's condition is IsCollectionFinished, so a sequence can wait for
            // the holder to go idle.
            return new ConditionAction(() => IsCollectionFinished);
        }

        /// <summary>
        /// True if a queued activator is started, the start loop is running, or any active
        /// activator reports Started; each &amp;&amp; binds before the ||.
        /// </summary>
        protected bool IsAnyCollectionRunning => _actions.Count > 0 && _actions.Any(arg => arg.Started) ||
                                                 _collectionWorking || _activeActionActivators.Count != 0 &&
                                                 _activeActionActivators.Any(action => action.Started);

        public bool IsCollectionFinished => (_actions.Count == 0 || _actions.All(arg => !arg.Started)) &&
                                            !IsAnyCollectionRunning;

        public void ClearNotStartedActions()
        {
            // Drops pending activators without calling End on them, unlike Deinitialize; already
            // started activators are left alone.
            if (_actions == null || _actions.Count == 0)
                return;
            _actions.Clear();
        }

     }
}
