/*
 * Extends the end-of-bonus and end-of-scatter states of the shared game state machine so that,
 * after the enter action each state already had, the machine is resumed. Each state's existing
 * action is wrapped rather than replaced, so its earlier behaviour still runs first.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
	internal class EndBonusGameComponent : StateMachineListener
    {
        public EndBonusGameComponent(ServiceContainer container)
          : base(container)
        {
            {
                GameStateMachine<ISpinResponse> gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

                // The current EnterAction is read into the array before the property is
                // reassigned, so the sequence holds the previous action and not itself.
                gameStateMachine.EndBonus.EnterAction = new SequenceAction(new AbstractAction[]
                {
                    gameStateMachine.EndBonus.EnterAction,
                    new LazyAction(() =>
                    {
                        return new FuncIntervalAction(() => gameStateMachine.Resume(), true);
                    })
                });

                // The same chaining applies to scatter endings, so both paths continue the machine
                // without a separate resume call.
                gameStateMachine.EndScatter.EnterAction = new SequenceAction(new AbstractAction[]
                {
                    gameStateMachine.EndScatter.EnterAction,
                    new LazyAction(() =>
                    {
                        return new FuncIntervalAction(() => gameStateMachine.Resume(), true);
                    })
                });
            }
        }
    }
}
