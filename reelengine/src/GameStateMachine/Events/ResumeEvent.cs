/*
 * Response event subtype, visible only inside this assembly, that carries its response exactly as
 * its base does.
 */
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Events
{
    class ResumeEvent<TResponse> : ResponseEvent<TResponse>
        where TResponse: ISpinResponse
    {
        public ResumeEvent(TResponse response) : base(response)
        {
        }
    }
}
