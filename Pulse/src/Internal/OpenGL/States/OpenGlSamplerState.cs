/*
 * Converts a SamplerDescription's filters and wrap modes to GL enums once, for
 * OpenGlTexture2D.ApplyTexParam to set on a bound texture. It has no GL object of its own, so the
 * context callbacks are empty.
 */
using OpenTK.Graphics.ES20;
using Pulse.Graphics;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL.States {
	class OpenGlSamplerState : Pulse.Graphics.States.SamplerState {
		internal TextureMinFilter MinFilter;
		internal TextureMagFilter MagFilter;
		internal TextureWrapMode AddressModeU;
		internal TextureWrapMode AddressModeV;

		public OpenGlSamplerState(IGraphicsDevice device, Pulse.Graphics.States.SamplerDescription description)
			: base(device, description) {
			MinFilter = OpenGlHelper.MinFilter2Gl(description.MinFilter);
			MagFilter = OpenGlHelper.MagFilter2Gl(description.MagFilter);
			AddressModeU = OpenGlHelper.AddressMode2Gl(description.AddressModeU);
			AddressModeV = OpenGlHelper.AddressMode2Gl(description.AddressModeV);
		}

		protected override void OnContextLost() {
		}

		protected override void OnContextReady() {
		}
	}
}


#pragma warning restore
