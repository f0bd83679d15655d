/*
 * Drives a blur shader program. It pins the position and texture-coordinate attributes to fixed
 * indices, looks up its uniforms after linking, and turns a set of blur option flags into
 * preprocessor lines for the shader source. The base class calls these overrides. The public
 * setters then upload values with glUniform, which only changes the program currently in use.
 */
using System;
using System.Text;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using Pulse.Internal.OpenGL.GLSLSources;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL {
	class BlurProgram : OpenGlShaderProgram, IBlurProgram {
		int _cm;
		int _va;
		int _lblurSize;
		int _lcolor;
		int _alphaMultiplier;
		int _tex;
		int _tc;

		public BlurProgram(OpenGlAbstractGraphicsDevice device)
			: base(device, GLSLSources.Blur.VertexShader, GLSLSources.Blur.FragmentShader) {
		}

		/// <summary>
		/// Attribute bindings only take effect when the program is next linked, so these indices
		/// must be set before linking. The two names must match the vertex shader's inputs.
		/// </summary>
		protected override void InitializeAttributeLocations() {
			_va = 0;
			_tc = 1;

			GL.BindAttribLocation(Id, _va, "av_Pos");
			GL.BindAttribLocation(Id, _tc, "av_TexCoord");
		}

		/// <summary>
		/// Maps a vertex element to its bound attribute index. Any usage other than position or
		/// texture coordinate gets -1.
		/// </summary>
		protected override int VertexElementLocation(VertexElement ve) {
			switch (ve.Usage) {
				case VertexUsage.Position:
					return _va;
				case VertexUsage.TextureCoordinate:
					return _tc;
			}
			return -1;
		}

		protected override int ProjectionLocation() {
			return _cm;
		}

		protected override void InitializeUniformLocations() {
			_cm = OpenGlHelper.GetUniformLocation(Id, "uv_Projection");
			_tex = OpenGlHelper.GetUniformLocation(Id, "us_0");
			_lblurSize = OpenGlHelper.GetUniformLocation(Id, "v_size");
			_lcolor = OpenGlHelper.GetUniformLocation(Id, "incolor");
			_alphaMultiplier = OpenGlHelper.GetUniformLocation(Id, "alphaMultiplier");

			// Points the sampler at texture unit 0.
			GL.Uniform1(_tex, 0);
		}

		protected override void DefinesToSource(ulong def, StringBuilder sb) {
			// The cast goes through int, so only the low 32 bits of def are tested.
			var defines = (BlurProgramDefines)(int)def;
			if ((defines & BlurProgramDefines.PremultAlpha) != 0)
				sb.AppendLine("#define PREMULTALPHA");
			if ((defines & BlurProgramDefines.Radius1) != 0)
				sb.AppendLine("#define R1");
			if ((defines & BlurProgramDefines.Radius2) != 0)
				sb.AppendLine("#define R2");
			if ((defines & BlurProgramDefines.Radius3) != 0)
				sb.AppendLine("#define R3");
			if ((defines & BlurProgramDefines.Radius4) != 0)
				sb.AppendLine("#define R4");
			if ((defines & BlurProgramDefines.Radius5) != 0)
				sb.AppendLine("#define R5");
			if ((defines & BlurProgramDefines.Radius6) != 0)
				sb.AppendLine("#define R6");
			if ((defines & BlurProgramDefines.Radius7) != 0)
				sb.AppendLine("#define R7");
			if ((defines & BlurProgramDefines.Replace) != 0)
				sb.AppendLine("#define REPLACE");
		}

		public BlurReplaceParameters BlurReplaceParameters {
			set {
				// Each channel is divided by 255, so 51 becomes 0.2. The color's alpha is not
				// sent.
				GL.Uniform3(_lcolor, value.Color.R * (1.0f / 255.0f), value.Color.G * (1.0f / 255.0f), value.Color.B * (1.0f / 255.0f));
				GL.Uniform1(_alphaMultiplier, value.AlphaMultiplier);

			}
		}

		public Vector2D BlurSize {
			set {
				GL.Uniform2(_lblurSize, value.X, value.Y);
			}
		}
	}
}


#pragma warning restore
