using System;
using MinigameEngine.Resources;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;

namespace Solrivex.Features.Bonus.Wrappers
{
    /// <summary>
    /// State manchine wrapper - Implements state machine
    /// </summary>
    public class StateMachineWrapper : IStateMachine
    {
        private readonly BaseState _stm;

        /// <summary>
        /// Initializes a new instance of the <see cref="StateMachineWrapper" /> class.
        /// </summary>
        /// <param name="stm">The BaseState machine.</param>
        /// <exception cref="System.ArgumentNullException">state machine is null</exception>
        public StateMachineWrapper(BaseState stm)
        {
            if (stm == null)
            {
                // The text passed here becomes the parameter name, not the exception message.
                throw new ArgumentNullException("state machine is null");
            }

            _stm = stm;
        }

        /// <inheritdoc />
        public void SendEvent(string paramEvent)
        {
            // Events are sent as string parameter events, which NodeListenerWrapper filters pick
            // up.
            _stm.SendEvent(new ParamEvent<string>(paramEvent));
        }

        /// <inheritdoc />
        public IState FindStateById(string id)
        {
            AbstractState state = _stm.FindStateById(id);

            return state != null ? new StateWrapper(state) : null;
        }

        /// <inheritdoc />
        public int GetStateDuration(string id)
        {
            // An unknown id gives a null state, which throws here, unlike FindStateById, which
            // returns null.
            AbstractState state = _stm.FindStateById(id);

            // The duration is taken only from an interval enter action; any other action gives 0.
            return state.EnterAction is AbstractIntervalAction ? (state.EnterAction as AbstractIntervalAction).Duration : 0;
        }
    }
}
