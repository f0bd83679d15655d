/*
 * Three BuildAction subclasses wrap actions with a pause, an EmptyIntervalAction of _delay, placed
 * after, before or between them. An action counts as empty only when it is an EmptyIntervalAction
 * whose Duration is 0. Empty input gets no pause, so a blank step adds no wait. Any other action
 * gets the pause, including an EmptyIntervalAction with a nonzero duration. The result is produced
 * in the Build override.
 */
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    public class AddDelayAfterIfNotEmpty : BuildAction
    {
        private readonly AbstractAction _action;
        private readonly int _delay;

        public AddDelayAfterIfNotEmpty(AbstractAction action, int delay)
        {
            _action = action;
            _delay = delay;
        }

        protected override AbstractAction Build()
        {
            // An empty input is returned unchanged. Anything else becomes a sequence of the action
            // followed by the pause. For example, EmptyIntervalAction(0) with delay 500 stays as
            // it is.
            return _action is EmptyIntervalAction action && action.Duration == 0 ? _action : new SequenceAction(_action, new EmptyIntervalAction(_delay));
        }
    }
    public class AddDelayBeforeIfNotEmpty : BuildAction
    {
        private readonly AbstractAction _action;
        private readonly int _delay;

        public AddDelayBeforeIfNotEmpty(AbstractAction action, int delay)
        {
            _action = action;
            _delay = delay;
        }

        protected override AbstractAction Build()
        {
            // Same emptiness test as the after variant, but the pause runs before the action.
            return _action is EmptyIntervalAction action && action.Duration == 0 ? _action : new SequenceAction(new EmptyIntervalAction(_delay), _action);
        }
    }
    public class AddDelayBetweenIfNotEmpty : BuildAction
    {
        private readonly AbstractAction _firstAction;
        private readonly AbstractAction _secondAction;
        private readonly int _delay;

        public AddDelayBetweenIfNotEmpty(AbstractAction firstAction, AbstractAction secondAction, int delay)
        {
            _firstAction = firstAction;
            _secondAction = secondAction;
            _delay = delay;
        }

        protected override AbstractAction Build()
        {
            // If either action is empty, the two still run in order with no pause between them.
            // For example, (EmptyIntervalAction(0), X, 300) gives Sequence(empty, X) and not
            // Sequence(empty, pause, X).
            return _firstAction is EmptyIntervalAction firstAction && firstAction.Duration == 0 || _secondAction is EmptyIntervalAction secondAction && secondAction.Duration == 0
                ? new SequenceAction(_firstAction, _secondAction)
                : new SequenceAction(_firstAction, new EmptyIntervalAction(_delay), _secondAction);
        }
    }
}
