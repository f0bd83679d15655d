/*
 * Builds the image-adjust shader with SATURATION defined. It uploads the saturation plus three
 * weights scaled from it.
 */
using Pulse.Graphics;
using Pulse.Internal.OpenGL.GLSLSources;
using OpenTK.Graphics.ES20;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL {
	class SaturationProgram : OpenGl20DefaultProgram, ISaturationProgram {
		int _yconvLocation;
		int _satLocation;

		public SaturationProgram(OpenGlAbstractGraphicsDevice device)
			: base(device, DefaultShader.VertexShader, ImageAdjustShader.FragmentShader) {
		}

		public float Saturation {
			set {
				// The three factors sum to 1, so the weights sum to 1 - value. At 1 all three are
				// 0; at 0.5 they are 0.1495, 0.2935 and 0.057.
				var t = 0.299f * (1.0f - value);
				var m = 0.587f * (1.0f - value);
				var l = 0.114f * (1.0f - value);

				GL.Uniform1(_satLocation, value);
				GL.Uniform3(_yconvLocation, t, m, l);
			}
		}

		protected override void InitializeUniformLocations() {
			_yconvLocation = OpenGlHelper.GetUniformLocation(Id, "yconv");
			_satLocation = OpenGlHelper.GetUniformLocation(Id, "sat");
			base.InitializeUniformLocations();
		}

		protected override void DefinesToSource(ulong defines, System.Text.StringBuilder sb) {
			base.DefinesToSource(defines, sb);
			sb.AppendLine("#define SATURATION");
		}
	}
}

#pragma warning restore
