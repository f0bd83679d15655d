/*
 * Exposes the current spin response's AdditionalData as respin data. The cast is direct, so any
 * other object type stored there throws InvalidCastException when RespinResponse is read.
 */
namespace Solrivex.Machines.Slots.GameComponents {
    using Pulse;

    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.NetAPI;

    public class RespinResponseDependentGameComponentProvider : ResponseDependentGameComponentProvider {
        public RespinResponseDependentGameComponentProvider(ServiceContainer container)
            : base(container) {
        }

        public InternalRespinSpecGroup RespinResponse {
            get {
                return (InternalRespinSpecGroup)_gameStateMachine.CurrentResponse.AdditionalData;
            }
        }
    }
}
