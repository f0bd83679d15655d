/*
 * Holds Game 147 actions for later execution. Callers append actions, run the held ones, wait for
 * collection to finish, and drop the ones that have not started yet.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
    public interface IGame147DelayedActionHolder
    {
        void ExecuteDelayedActions();
        /// <summary>
        /// executeImmediately defaults to true, so a caller who wants the action held must pass
        /// false.
        /// </summary>
        void AppendActionToLazyExecute(AbstractAction action, bool executeImmediately = true);
        AbstractAction WaitTillCollectionFinished();
        bool IsCollectionFinished { get; }

        void ClearNotStartedActions();
    }
}
