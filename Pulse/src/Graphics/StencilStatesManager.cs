/*
 * Looks up five stencil states through GetResource once at construction and keeps them in
 * read-only fields. Each field holds the state built from the StencilDescription member of the
 * same name, so callers reuse these instances instead of looking them up again.
 */
namespace Pulse.Graphics {
    public class StencilStatesManager : AbstractStatesManager<States.StencilState, States.StencilDescription> {
        public readonly States.StencilState Disabled;
        public readonly States.StencilState AlwaysReplaceRefOne;
        public readonly States.StencilState EqualKeepRefOne;
        public readonly States.StencilState NeverReplaceRefOne;
        public readonly States.StencilState NotEqualKeepRefOne;

        public StencilStatesManager (IThreadEnvironment environment, IGraphicsDevice device) : base(environment, device) {
            Disabled = GetResource(States.StencilDescription.Disabled);
            AlwaysReplaceRefOne = GetResource(States.StencilDescription.AlwaysReplaceRefOne);
            EqualKeepRefOne = GetResource(States.StencilDescription.EqualKeepRefOne);
            NeverReplaceRefOne = GetResource(States.StencilDescription.NeverReplaceRefOne);
            NotEqualKeepRefOne = GetResource(States.StencilDescription.NotEqualKeepRefOne);
        }
    }
}
