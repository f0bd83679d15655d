/*
 * Copies the scissor and viewport settings from a RasterizerDescription into read-only fields,
 * with a flag for whether each is enabled. It holds no GL object, so the context callbacks do
 * nothing.
 */
using Pulse.Graphics;
using Pulse.Graphics.States;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL.States {
	class OpenGlRasterizerState : Pulse.Graphics.States.RasterizerState {
		public readonly bool ScissorEnable;
		public readonly bool ViewPortEnable;
		public readonly Rectangle Scissor;
		public readonly ViewPort ViewPort;

		public OpenGlRasterizerState(OpenGlAbstractGraphicsDevice device, RasterizerDescription description)
			: base(device, description) {
			ScissorEnable = description.ScissocTestEnable;
			ViewPortEnable = description.ViewPortEnable;
			ViewPort = description.ViewPort;
			Scissor = description.Scissor;
		}

		protected override void OnContextLost() {
		}

		protected override void OnContextReady() {
		}
	}
}


#pragma warning restore
