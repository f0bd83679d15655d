/*
 * Immutable description of a state machine transition: source state, target state and a factory
 * that builds the RepostEventTransition from a state and a response holder.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    using System;

    using Pulse.Fsm;

    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Transitions.Infra;
    using ReelEngine.NetAPI;

    public class StateMachineTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public BaseState From { get; }
        public BaseState To { get; }
        /// <summary>
        /// The factory is only stored here, not invoked; callers decide when to build the
        /// transition.
        /// </summary>
        public Func<BaseState, ResponseHolder<TResponse>, RepostEventTransition<TResponse>> Factory { get; }

        public StateMachineTransition(
            BaseState from, 
            BaseState to, 
            Func<BaseState, ResponseHolder<TResponse>, RepostEventTransition<TResponse>> factory)
        {
            From = from;
            To = to;
            Factory = factory;
        }
    }
}
