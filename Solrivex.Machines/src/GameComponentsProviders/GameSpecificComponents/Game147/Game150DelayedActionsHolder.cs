/*
 * Drains the inherited action queue. Each dequeued activator has its action wrapped so that, once
 * the action finishes, the activator removes itself from the active set. The activator is then
 * started and recorded as active. With sequence execution only one activator is started per call;
 * otherwise the whole queue is started in one pass.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    public class Game150DelayedActionsHolder : Game147DelayedActionsHolder
    {
        public Game150DelayedActionsHolder(ServiceContainer container, bool sequenceExecution = false, bool useTimer = true) : base(container,
            sequenceExecution, useTimer)
        {
        }

        /// <summary>
        /// The body is empty, so nothing is run here when the base class reports completion.
        /// </summary>
        protected override void ActionOnDone()
        {
        }

        protected override void ActivateDelayedActions()
        {
            // The flag is set for the duration of the loop, so a nested call made while activators
            // are being started returns without dequeuing.
            if (_collectionWorking)
            {
                return;
            }

            if (_actions.Count == 0)
            {
                return;
            }

            _collectionWorking = true;
            while (_actions.Count > 0)
            {
                var currentActionActivator = _actions.Dequeue();

                // The removal is appended after the original action, so the activator leaves the
                // active set only after its own action has completed.
                currentActionActivator.Action = new SequenceAction(currentActionActivator.Action,
                    new FuncIntervalAction(() =>
                    {
                        _activeActionActivators.Remove(currentActionActivator);

                    }, true));

                currentActionActivator.Start();
                _activeActionActivators.Add(currentActionActivator);

                if (_sequenceExecution)
                {
                    break;
                }
            }

            _collectionWorking = false;
        }
    }
}
