/*
 * Turns a BlendDescription into the OpenGL values needed for blending. These are the equations for
 * color and alpha, the source and destination factors for each, and one write flag per color
 * channel. Everything is converted once in the constructor. The fields are internal so code
 * elsewhere in the assembly can read them.
 */
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using Pulse.Graphics.States;
using BlendingFactorDest = OpenTK.Graphics.ES20.BlendingFactorDest;
using BlendingFactorSrc = OpenTK.Graphics.ES20.BlendingFactorSrc;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL.States {
	class OpenGlBlendState : BlendState {
		internal bool Enable;

		internal BlendEquationMode EquationMode;
		internal BlendEquationMode EquationAlphaMode;

		internal BlendingFactorSrc BlendFactorSrc;
		internal BlendingFactorSrc BlendAlphaFactorSrc;
		internal BlendingFactorDest BlendFactorDest;
		internal BlendingFactorDest BlendAlphaFactorDest;

		internal bool WriteMaskR;
		internal bool WriteMaskG;
		internal bool WriteMaskB;
		internal bool WriteMaskA;

		public OpenGlBlendState(IGraphicsDevice device, BlendDescription description)
			: base(device, description) {
			Enable = description.Enable;
			EquationMode = OpenGlHelper.BlendFunction2Gl(description.BlendFunction);
			EquationAlphaMode = OpenGlHelper.BlendFunction2Gl(description.BlendAlphaFunction);
			BlendFactorSrc = OpenGlHelper.BlendFactorSrc2Gl(description.SourceBlendFactor);
			BlendAlphaFactorSrc = OpenGlHelper.BlendFactorSrc2Gl(description.SourceAlphaBlendFactor);
			BlendFactorDest = OpenGlHelper.BlendFactorDst2Gl(description.DestinationBlendFactor);
			BlendAlphaFactorDest = OpenGlHelper.BlendFactorDst2Gl(description.DestinationAlphaBlendFactor);
			// A channel is written only when its bit is set in ColorWriteMask. For example, a mask
			// of R and G leaves blue and alpha untouched.
			WriteMaskR = (description.ColorWriteMask & ColorWriteMask.R) != 0;
			WriteMaskG = (description.ColorWriteMask & ColorWriteMask.G) != 0;
			WriteMaskB = (description.ColorWriteMask & ColorWriteMask.B) != 0;
			WriteMaskA = (description.ColorWriteMask & ColorWriteMask.A) != 0;
		}

		/// <summary>
		/// Holds only converted values and no GL object, so there is nothing to release or rebuild.
		/// </summary>
		protected override void OnContextLost() {
		}

		protected override void OnContextReady() {
		}
	}
}


#pragma warning restore
