/*
 * Extends the free-spins-completion state so that, after its existing enter action, the state
 * machine is resumed whenever no FreeSpinsCompletionPopupProvider service is registered. The
 * provider is looked up once, in the constructor.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    internal class FsCompletionGameComponent : StateMachineListener
    {
        public FsCompletionGameComponent(ServiceContainer container) : base(container)
        {
            var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var fsCompletion = container.GetService<FreeSpinsCompletionPopupProvider>();

            {
                // The existing enter action goes first in the sequence, so whatever it does still
                // runs before the added step.
                machine.FreeSpinsCompletion.EnterAction = new SequenceAction(machine.FreeSpinsCompletion.EnterAction,
                new LazyAction(() =>
                {
                    // fsCompletion was captured at construction, so this branch gives the same
                    // answer on every entry into the state.
                    if (fsCompletion == null)
                    {
                        // With no popup provider, the machine is resumed here; with one, the
                        // zero-length action below resumes nothing.
                        return new FuncIntervalAction(() => machine.Resume());
                    }
                    else
                    {
                        return new EmptyIntervalAction(0);
                    }
                }
            ));
            }
        }
    }
}
