/*
 * Builds the image-adjust shader with HUE defined. Setting the hue fills a 3x3 matrix and uploads
 * it in one call.
 */
using Pulse.Graphics;
using Pulse.Internal.OpenGL.GLSLSources;
using OpenTK.Graphics.ES20;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL {
	class HueProgram : OpenGl20DefaultProgram, IHueProgram {
		int _mtxLocation;
		/// <summary>
		/// Reused 3x3 buffer, so each set writes into it instead of allocating.
		/// </summary>
		readonly float[] _matrix = new float[9];

		public HueProgram(OpenGlAbstractGraphicsDevice device)
			: base(device, DefaultShader.VertexShader, ImageAdjustShader.FragmentShader) {
		}

		protected override void InitializeUniformLocations() {
			_mtxLocation = OpenGlHelper.GetUniformLocation(Id, "hue");
			base.InitializeUniformLocations();
		}

		protected override void DefinesToSource(ulong defines, System.Text.StringBuilder sb) {
			base.DefinesToSource(defines, sb);
			sb.AppendLine("#define HUE");
		}

		public float Hue {
			set {
				// The last argument is 1, in the place where SetParams in the default program
				// passes its saturation.
				Graphics.Hue.CreateHueTransformFlashColorSpace(_matrix, value, 1);
				GL.UniformMatrix3(_mtxLocation, 1, false, _matrix);
			}
		}
	}
}


#pragma warning restore
