/*
 * Collects actions for lazy execution, running them immediately by default. It also offers an
 * action that waits until the collection finishes, a finished flag, and a way to drop actions that
 * have not started.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions {
    public interface IDelayedActionHolder {
        void ExecuteDelayedActions();
        void AppendActionToLazyExecute(AbstractAction action, bool executeImmediately = true);
        AbstractAction WaitTillCollectionFinished();
        bool IsCollectionFinished { get; }
        void ClearNotStartedActions();
    }
}
