/*
 * Builds the image-adjust shader with CONTRAST defined. It uploads a contrast factor together with
 * a middle point derived from that factor.
 */
using Pulse.Internal.OpenGL.GLSLSources;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL {
	class ContrastProgram : OpenGl20DefaultProgram, IContrastProgram {
		int _ctrLocation;
		int _middleLocation;

		public ContrastProgram(OpenGlAbstractGraphicsDevice device)
			: base(device, DefaultShader.VertexShader, ImageAdjustShader.FragmentShader) {
		}

		protected override void InitializeUniformLocations() {
			_ctrLocation = OpenGlHelper.GetUniformLocation(Id, "ctr");
			_middleLocation = OpenGlHelper.GetUniformLocation(Id, "middle");
			base.InitializeUniformLocations();
		}

		protected override void DefinesToSource(ulong defines, System.Text.StringBuilder sb) {
			base.DefinesToSource(defines, sb);
			sb.AppendLine("#define CONTRAST");
		}

		public float Contrast {
			set {
				// Both uniforms come from the one value, so they change together. The middle point
				// is repeated into all three components.
				var middle = Graphics.Contrast.FlashMiddlePoint(value);
				GL.Uniform3(_middleLocation, middle, middle, middle);
				GL.Uniform1(_ctrLocation, value);
			}
		}
	}
}


#pragma warning restore
