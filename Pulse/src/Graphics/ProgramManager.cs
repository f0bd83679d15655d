/*
 * Content manager for shader programs; its CreateResource override builds a program from a
 * description on the graphics device.
 */
namespace Pulse.Graphics {
    public class ProgramManager : AbstractContentManager<AbstractProgram, ProgramDescription> {
        public ProgramManager (IThreadEnvironment threadEnvironment, IGraphicsDevice device)
            : base (threadEnvironment, device) { }

        protected override AbstractProgram CreateResource (ProgramDescription description) {
            return Device.CreateProgram (description);
        }
    }
}
