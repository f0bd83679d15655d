/*
 * Gives a transition its current and previous spin responses; the interface is covariant in the
 * response type.
 */
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions.Infra
{
	public interface IResponseTransition<out TResponse>
        where TResponse : ISpinResponse
	{
		TResponse CurrentResponse { get; }
		TResponse PreviousResponse { get; }
	}
}
