/*
 * Reuses the shared image-adjust fragment shader with BRIGHTNESS defined and exposes one
 * brightness uniform. Its own location is read before the base class fills in the common ones.
 */
using Pulse.Graphics;
using Pulse.Internal.OpenGL.GLSLSources;
using OpenTK.Graphics.ES20;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL {
	class BrightnessProgram : OpenGl20DefaultProgram, IBrightnessProgram {
		int _brLocation;

		public BrightnessProgram(OpenGlAbstractGraphicsDevice device)
			: base(device, DefaultShader.VertexShader, ImageAdjustShader.FragmentShader) {
		}

		protected override void InitializeUniformLocations() {
			_brLocation = OpenGlHelper.GetUniformLocation(Id, "br");
			base.InitializeUniformLocations();
		}

		protected override void DefinesToSource(ulong defines, System.Text.StringBuilder sb) {
			base.DefinesToSource(defines, sb);
			sb.AppendLine("#define BRIGHTNESS");
		}

		public float Brightness {
			set {
				// The same value goes into all three color components.
				GL.Uniform3(_brLocation, value, value, value);
			}
		}
	}
}


#pragma warning restore
