/*
 * Looks up two rasterizer states with scissoring off, one with the viewport off and one with it
 * on, once at construction through GetResource, and keeps them in fields for direct use.
 */
namespace Pulse.Graphics {
    public class RasterizerStatesManager : AbstractStatesManager<States.RasterizerState, States.RasterizerDescription> {
        public readonly States.RasterizerState ScissorDisableViewPortDisable;
        public readonly States.RasterizerState ScissorDisableViewPortEnable;

        public RasterizerStatesManager (IThreadEnvironment environment, IGraphicsDevice device) : base(environment, device) {
            ScissorDisableViewPortDisable = GetResource(States.RasterizerDescription.ScissorDisableViewPortDisable);
            ScissorDisableViewPortEnable = GetResource(States.RasterizerDescription.ScissorDisableViewPortEnable);
        }
    }
}
