/*
 * Sends string events and looks up states and their durations by id.
 */
namespace MinigameEngine.Resources
{
	public interface IStateMachine
	{
		void SendEvent(string paramEvent);

		IState FindStateById(string stateId);

		int GetStateDuration(string stateId);
	}
}
