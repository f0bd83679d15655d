/*
 * Fetches the linear-clamp sampler state once through GetResource at construction and keeps it in
 * a field.
 */
namespace Pulse.Graphics {
    public class SamplerStatesManager : AbstractStatesManager<States.SamplerState, States.SamplerDescription> {
        public readonly States.SamplerState LinearClamp;

        public SamplerStatesManager (IThreadEnvironment environment, IGraphicsDevice device) : base(environment, device) {
            LinearClamp = GetResource (States.SamplerDescription.LinearClamp);
        }
    }
}
