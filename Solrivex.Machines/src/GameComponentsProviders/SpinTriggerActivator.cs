/*
 * Runs the lobby trigger handler at two points of the spin cycle by adding steps to state-machine
 * enter actions in the constructor. Entering Init handles Trigger.Spin, and entering Stop handles
 * Trigger.None. Each step comes after the state's existing enter action, so that action runs
 * first, and each handler task is wrapped in an AwaitableAction inside the sequence.
 */
using Solrivex.Features.Triggers.Services;
using JetBrains.Annotations;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class SpinTriggerActivator : GameComponentProvider
    {
        protected ITriggerHandler _triggerHandler;

        public SpinTriggerActivator([NotNull] ServiceContainer container) : base(container)
        {
            _triggerHandler = Container.CreateService<LobbyFacade>().TriggerHandler;

            var gameStateMachineProvider = Container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = gameStateMachineProvider.GameStateMachine;
            // The lambda defers HandleTrigger until the step is reached, so a new handler task
            // starts on every entry into Init instead of once at construction.
            gameStateMachine.Init.EnterAction = new SequenceAction(
                gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => new AwaitableAction(_triggerHandler.HandleTrigger(Trigger.Spin))));

            gameStateMachine.Stop.EnterAction = new SequenceAction(
                gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(),
                new LazyAction(() => new AwaitableAction(_triggerHandler.HandleTrigger(Trigger.None))));
        }
    }
}
