/*
 * Converts a StencilDescription into GL values once. These are the enable flag, the compare
 * function with its reference value and read mask, the write mask, and the operations for stencil
 * fail, depth fail and depth pass. It keeps no GL object, so the context callbacks are empty.
 */
using OpenTK.Graphics.ES20;
using Pulse;
using Pulse.Graphics;
using Pulse.Graphics.States;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL.States {
	class OpenGlStencilState : StencilState {
		internal bool Enable;

		internal StencilFunction StencilFunction;

		internal StencilOp FailStencilOperation;
		internal StencilOp ZFailStencilOperation;
		internal StencilOp ZPassStencilOperation;

		internal int ReferenceValue;
		internal int Mask;
		internal int WriteMask;

		public OpenGlStencilState(IGraphicsDevice device, StencilDescription description)
			: base(device, description) {
			Enable = description.Enable;
			StencilFunction = OpenGlHelper.CompareFunc2Gl(description.Function);
			ReferenceValue = description.ReferenceValue;
			Mask = (int)description.Mask;
			WriteMask = (int)description.WriteMask;
			FailStencilOperation = OpenGlHelper.StencilOperation2Gl(description.Fail);
			ZFailStencilOperation = OpenGlHelper.StencilOperation2Gl(description.ZFail);
			ZPassStencilOperation = OpenGlHelper.StencilOperation2Gl(description.ZPass);
		}

		protected override void OnContextLost() {
		}

		protected override void OnContextReady() {
		}
	}
}


#pragma warning restore
