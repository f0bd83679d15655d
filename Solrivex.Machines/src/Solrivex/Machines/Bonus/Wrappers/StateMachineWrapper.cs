/*
 * Adapts a Pulse BaseState used as a state machine to IStateMachine. String events are sent as
 * ParamEvent<string>, and found states are wrapped in StateWrapper; unknown ids return null. The
 * constructor rejects a null state machine with ArgumentNullException.
 */
using System;
using MinigameEngine.Resources;
using Pulse.Events;
using Pulse.Fsm;

namespace Solrivex.Machines.Bonus.Wrappers
{
    public class StateMachineWrapper : IStateMachine
    {
        private readonly BaseState _stm;

        public StateMachineWrapper(BaseState stm)
        {
            if (stm == null)
            {
                throw new ArgumentNullException("state machine is null");
            }

            _stm = stm;
        }

        public void SendEvent(string paramEvent)
        {
            // The string becomes the parameter of a ParamEvent<string>, the same event form the
            // views send directly to Pulse state machines.
            _stm.SendEvent(new ParamEvent<string>(paramEvent));
        }

        public IState FindStateById(string id)
        {
            var state = _stm.FindStateById(id);
            if (state == null)
            {
                return null;
            }

            return new StateWrapper(state);
        }
    }
}
