/*
 * Extension helpers for a Pulse FSM BaseState. One switches state by sending a string ParamEvent.
 * The other reads an interval enter action's duration, returning 0 when the action is anything
 * else.
 */
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots
{
	public static class BaseStateExtension
	{
		public static void SwitchToState(this BaseState stateMachine, string state)
		{
			stateMachine.SendEvent(new ParamEvent<string>(state));
		}
		public static int GetStateDuration(this BaseState stateMachine, string name)
		{
			return stateMachine.FindStateById(name).EnterAction is AbstractIntervalAction ? (stateMachine.FindStateById(name).EnterAction as AbstractIntervalAction).Duration : 0;
		}
	}
}
