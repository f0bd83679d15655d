/*
 * Serves both as the general shader program and as the base for the image-adjust programs. It
 * binds three vertex attributes to fixed indices, reads every uniform location after linking, and
 * gives each sampler its own texture unit. A 64-bit set of ProgramDefines becomes one #define line
 * per set flag, which selects the shader paths. Subclasses append their own define after calling
 * the base. The setters upload the color offset, the mask placement, the combined
 * brightness/contrast/saturation/hue transform and a texture fix vector to the program in use.
 */
using System.Text;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using Pulse.Internal.OpenGL.GLSLSources;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL {
	class OpenGl20DefaultProgram : OpenGlShaderProgram, IDefaultProgram {
		int _cm;
		int _va;
		int _tex;
		int _tex2;
		int _tex3;
		int _tex4;
		int _tc;
		int _vcolors;
		int _clrOffLocation;
		int _brLocation;
		int _mtxLocation;
		int _m;
		int _mp;
		int _mo;
		int _mm;
		int _mtexc;
		int _mtexcs;
		int _u;
		int _v;
		int _tf;
		int _a;
		/// <summary>
		/// Scratch buffers reused by SetParams (3x3) and MaskParameters (2x2), so setting values
		/// does not allocate.
		/// </summary>
		readonly float[] _matrix = new float[9];
		readonly float[] _maskMatrix = new float[4];

		public OpenGl20DefaultProgram(OpenGlAbstractGraphicsDevice device, string vertexShader, string fragmentShader)
			: base(device, vertexShader, fragmentShader) {
		}

		public OpenGl20DefaultProgram(OpenGlAbstractGraphicsDevice device)
			: this(device, DefaultShader.VertexShader, DefaultShader.FragmentShader) {
		}

		/// <summary>
		/// Any usage other than position, texture coordinate or color gets index 0.
		/// </summary>
		protected override int VertexElementLocation(VertexElement ve) {
			switch (ve.Usage) {
				case VertexUsage.Position:
					return _va;
				case VertexUsage.TextureCoordinate:
					return _tc;
				case VertexUsage.Color:
					return _vcolors;
				default:
					return 0;
			}
		}

		protected override int ProjectionLocation() {
			return _cm;
		}

		protected override void DefinesToSource(ulong def, StringBuilder sb) {
			// Flags are tested one by one in a fixed order, so several can be set at once. An
			// unset flag simply leaves its define out of the generated source.
			var defines = (ProgramDefines)def;
			if ((defines & ProgramDefines.Coloring) != 0)
				sb.AppendLine("#define COLORING");
			if ((defines & ProgramDefines.Texturing) != 0)
				sb.AppendLine("#define TEXTURING");
			if ((defines & ProgramDefines.Texturing2) != 0)
				sb.AppendLine("#define TEXTURING2");
			if ((defines & ProgramDefines.Texturing3) != 0)
				sb.AppendLine("#define TEXTURING3");
			if ((defines & ProgramDefines.Texturing4) != 0)
				sb.AppendLine("#define TEXTURING4");
			if ((defines & ProgramDefines.AlphaTexture) != 0)
				sb.AppendLine("#define ALPHATEXTURE");
			if ((defines & ProgramDefines.ColorModulate) != 0)
				sb.AppendLine("#define MODULATE");
			if ((defines & ProgramDefines.ColorAdd) != 0)
				sb.AppendLine("#define ADD");
			if ((defines & ProgramDefines.Color1Modulate) != 0)
				sb.AppendLine("#define MODULATE1");
			if ((defines & ProgramDefines.Color1Add) != 0)
				sb.AppendLine("#define ADD1");
			if ((defines & ProgramDefines.Color1Blend) != 0)
				sb.AppendLine("#define BLEND1");
			if ((defines & ProgramDefines.Color2Modulate) != 0)
				sb.AppendLine("#define MODULATE2");
			if ((defines & ProgramDefines.Color2Add) != 0)
				sb.AppendLine("#define ADD2");
			if ((defines & ProgramDefines.Color3Modulate) != 0)
				sb.AppendLine("#define MODULATE3");
			if ((defines & ProgramDefines.Color3Add) != 0)
				sb.AppendLine("#define ADD3");
			if ((defines & ProgramDefines.ColorBlend) != 0)
				sb.AppendLine("#define BLEND");
			if ((defines & ProgramDefines.ColorReplace) != 0)
				sb.AppendLine("#define REPLACE");
			if ((defines & ProgramDefines.ColorAdjust) != 0)
				sb.AppendLine("#define COLOR_ADJUST");
			if ((defines & ProgramDefines.Mask) != 0)
				sb.AppendLine("#define MASK");
			if ((defines & ProgramDefines.MaskInvert) != 0)
				sb.AppendLine("#define MASKINVERT");
			if ((defines & ProgramDefines.YuvTexturing) != 0)
				sb.AppendLine("#define YUVTEXTURING");
			if ((defines & ProgramDefines.YuvAlpha) != 0)
				sb.AppendLine("#define YUVALPHA");
			if ((defines & ProgramDefines.PremultAlpha) != 0)
				sb.AppendLine("#define PREMULTALPHA");
			if ((defines & ProgramDefines.ColorOffset) != 0)
				sb.AppendLine("#define COLOROFFSET");
		}

		/// <summary>
		/// Indices 0, 1 and 2 are bound before linking. The names must match the vertex shader's
		/// inputs.
		/// </summary>
		protected override void InitializeAttributeLocations() {
			_va = 0;
			_tc = 1;
			_vcolors = 2;

			GL.BindAttribLocation(Id, _va, "av_Pos");
			GL.BindAttribLocation(Id, _tc, "av_TexCoord");
			GL.BindAttribLocation(Id, _vcolors, "av_Color");
		}

		protected override void InitializeUniformLocations() {
			_cm = OpenGlHelper.GetUniformLocation(Id, "uv_Projection");
			_clrOffLocation = OpenGlHelper.GetUniformLocation(Id, "clrOffset");
			_tex = OpenGlHelper.GetUniformLocation(Id, "us_0");
			_tex2 = OpenGlHelper.GetUniformLocation(Id, "us_1");
			_tex3 = OpenGlHelper.GetUniformLocation(Id, "us_2");
			_tex4 = OpenGlHelper.GetUniformLocation(Id, "us_3");
			_brLocation = OpenGlHelper.GetUniformLocation(Id, "br");
			_mtxLocation = OpenGlHelper.GetUniformLocation(Id, "hue");
			_m = OpenGlHelper.GetUniformLocation(Id, "us_M");
			_mp = OpenGlHelper.GetUniformLocation(Id, "maskPosition");
			_mo = OpenGlHelper.GetUniformLocation(Id, "maskOrigin");
			_mm = OpenGlHelper.GetUniformLocation(Id, "maskMatrix");
			_mtexc = OpenGlHelper.GetUniformLocation(Id, "maskTexCoord");
			_mtexcs = OpenGlHelper.GetUniformLocation(Id, "maskTexCoordScale");
			_u = OpenGlHelper.GetUniformLocation(Id, "us_U");
			_v = OpenGlHelper.GetUniformLocation(Id, "us_V");
			_a = OpenGlHelper.GetUniformLocation(Id, "us_A");
			_tf = OpenGlHelper.GetUniformLocation(Id, "uf_texFix");

			// Texture unit map: us_0 to 0, the mask to 1, us_U, us_V and us_A to 2–4, and us_1 to
			// us_3 to 5–7. Code that binds textures for this program must use the same units.
			GL.Uniform1(_tex, 0);
			GL.Uniform1(_m, 1);
			GL.Uniform1(_u, 2);
			GL.Uniform1(_v, 3);
			GL.Uniform1(_a, 4);
			GL.Uniform1(_tex2, 5);
			GL.Uniform1(_tex3, 6);
			GL.Uniform1(_tex4, 7);
		}

		public ColorF Color {
			set {
				// Only red, green and blue are sent. Alpha is not part of the offset.
				GL.Uniform3(_clrOffLocation, value.R, value.G, value.B);
			}
		}

		public MaskParameters MaskParameters {
			set {
				GL.Uniform2(_mp, value.MaskPosition.X, value.MaskPosition.Y);
				GL.Uniform2(_mo, value.MaskOrigin.X, value.MaskOrigin.Y);

				// OpenGL reads these four floats column by column. The uploaded matrix therefore
				// has A and B in its first row and C and D in its second.
				_maskMatrix[0] = value.MaskMatrix.A;
				_maskMatrix[1] = value.MaskMatrix.C;
				_maskMatrix[2] = value.MaskMatrix.B;
				_maskMatrix[3] = value.MaskMatrix.D;
				GL.UniformMatrix2(_mm, 1, false, _maskMatrix);

				GL.Uniform2(_mtexc, value.MaskTexCoord.X, value.MaskTexCoord.Y);
				GL.Uniform2(_mtexcs, value.MaskTexCoordScale.X, value.MaskTexCoordScale.Y);
			}
		}

		/// <summary>
		/// Folds all four adjustments into one matrix and one offset. These go to the same hue and
		/// br uniforms that the single-purpose programs use.
		/// </summary>
		public void SetParams(float brightness, float contrast, float saturation, float hue) {
			Graphics.Hue.CreateHueTransformFlashColorSpace(_matrix, hue, saturation);

			// Scaling every element by contrast scales the whole color transform, so contrast 2
			// doubles each hue/saturation coefficient.
			_matrix[0] *= contrast;
			_matrix[1] *= contrast;
			_matrix[2] *= contrast;
			_matrix[3] *= contrast;
			_matrix[4] *= contrast;
			_matrix[5] *= contrast;
			_matrix[6] *= contrast;
			_matrix[7] *= contrast;
			_matrix[8] *= contrast;

			// Brightness is scaled by contrast too. Brightness 0.1 with contrast 2 adds 0.2 to the
			// middle point, which is sent as the same value for all three channels.
			var middle = Contrast.FlashMiddlePoint(contrast) + brightness * contrast;

			GL.UniformMatrix3(_mtxLocation, 1, false, _matrix);
			GL.Uniform3(_brLocation, middle, middle, middle);
		}

		public Vector2D TexFixVector {
			set {
				GL.Uniform2(_tf, value.X, value.Y);
			}
		}
	}
}

#pragma warning restore
