// Plain stand-in for OpenTK's OpenGL ES 2.0 bindings (OpenTK.Graphics.ES20 and the one ES 3.0 enum
// the engine names) so the parts run without a device or GPU. GL hands out object names (1, 2, 3 ...
// per kind, shaders and programs sharing one), keeps the bindings and buffer contents that the
// engine reads back or maps, reports every shader compiled and every program linked with an empty
// log, and draws nothing. The enum values are OpenGL's. One context exists at a time; the game
// view (AndroidGameView) clears it when its surface goes away.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace OpenTK.Graphics.ES20
{
	public enum All
	{
		ArrayBuffer = 0x8892,
		ElementArrayBuffer = 0x8893,
		WriteOnly = 0x88B9,
		WriteOnlyOes = 0x88B9,
	}

	public enum BeginMode
	{
		Lines = 0x0001,
		LineStrip = 0x0003,
		Triangles = 0x0004,
		TriangleStrip = 0x0005,
	}

	public enum BlendEquationMode
	{
		FuncAdd = 0x8006,
		FuncSubtract = 0x800A,
		FuncReverseSubtract = 0x800B,
	}

	public enum BlendingFactorSrc
	{
		Zero = 0,
		One = 1,
		SrcAlpha = 0x0302,
		OneMinusSrcAlpha = 0x0303,
		DstAlpha = 0x0304,
		OneMinusDstAlpha = 0x0305,
		DstColor = 0x0306,
		OneMinusDstColor = 0x0307,
	}

	public enum BlendingFactorDest
	{
		Zero = 0,
		One = 1,
		SrcColor = 0x0300,
		OneMinusSrcColor = 0x0301,
		SrcAlpha = 0x0302,
		OneMinusSrcAlpha = 0x0303,
		DstAlpha = 0x0304,
		OneMinusDstAlpha = 0x0305,
		DstColor = 0x0306,
		OneMinusDstColor = 0x0307,
	}

	public enum BufferTarget
	{
		ArrayBuffer = 0x8892,
		ElementArrayBuffer = 0x8893,
	}

	public enum BufferUsage
	{
		StaticDraw = 0x88E4,
		DynamicDraw = 0x88E8,
	}

	[Flags]
	public enum ClearBufferMask
	{
		DepthBufferBit = 0x0100,
		StencilBufferBit = 0x0400,
		ColorBufferBit = 0x4000,
	}

	public enum DrawElementsType
	{
		UnsignedByte = 0x1401,
		UnsignedShort = 0x1403,
	}

	public enum EnableCap
	{
		StencilTest = 0x0B90,
		Blend = 0x0BE2,
		ScissorTest = 0x0C11,
	}

	public enum FramebufferSlot
	{
		ColorAttachment0 = 0x8CE0,
	}

	public enum FramebufferTarget
	{
		Framebuffer = 0x8D40,
	}

	public enum GetPName
	{
		MaxTextureSize = 0x0D33,
		TextureBinding2D = 0x8069,
		MaxTextureImageUnits = 0x8872,
	}

	public enum PixelFormat
	{
		Alpha = 0x1906,
		Rgb = 0x1907,
		Rgba = 0x1908,
		Luminance = 0x1909,
		LuminanceAlpha = 0x190A,
	}

	public enum PixelType
	{
		UnsignedByte = 0x1401,
		UnsignedShort4444 = 0x8033,
		UnsignedShort5551 = 0x8034,
		UnsignedShort565 = 0x8363,
	}

	public enum ProgramParameter
	{
		LinkStatus = 0x8B82,
		InfoLogLength = 0x8B84,
	}

	public enum ShaderParameter
	{
		CompileStatus = 0x8B81,
		InfoLogLength = 0x8B84,
	}

	public enum ShaderType
	{
		FragmentShader = 0x8B30,
		VertexShader = 0x8B31,
	}

	public enum StencilFunction
	{
		Never = 0x0200,
		Less = 0x0201,
		Equal = 0x0202,
		Lequal = 0x0203,
		Greater = 0x0204,
		Notequal = 0x0205,
		Gequal = 0x0206,
		Always = 0x0207,
	}

	public enum StencilOp
	{
		Zero = 0,
		Invert = 0x150A,
		Keep = 0x1E00,
		Replace = 0x1E01,
		Incr = 0x1E02,
		Decr = 0x1E03,
	}

	public enum StringName
	{
		Extensions = 0x1F03,
	}

	public enum TextureMagFilter
	{
		Nearest = 0x2600,
		Linear = 0x2601,
	}

	public enum TextureMinFilter
	{
		Nearest = 0x2600,
		Linear = 0x2601,
		NearestMipmapLinear = 0x2702,
	}

	public enum TextureParameterName
	{
		TextureMagFilter = 0x2800,
		TextureMinFilter = 0x2801,
		TextureWrapS = 0x2802,
		TextureWrapT = 0x2803,
	}

	public enum TextureTarget
	{
		Texture2D = 0x0DE1,
	}

	public enum TextureUnit
	{
		Texture0 = 0x84C0,
	}

	public enum TextureWrapMode
	{
		Repeat = 0x2901,
		ClampToEdge = 0x812F,
		MirroredRepeat = 0x8370,
	}

	public enum VertexAttribPointerType
	{
		UnsignedByte = 0x1401,
		Float = 0x1406,
	}

	public static class GL
	{
		/// <summary>
		/// Fixed limits that GetInteger reports, where a real device reports its own.
		/// </summary>
		const int MaxTextureImageUnits = 8;
		const int MaxTextureSize = 4096;

		sealed class Buffer
		{
			public IntPtr Memory;
			public long Size;
		}

		sealed class Program
		{
			public readonly Dictionary<string, int> Attributes = new Dictionary<string, int>();
			public readonly Dictionary<string, int> Uniforms = new Dictionary<string, int>();
		}

		static readonly Dictionary<int, Buffer> Buffers = new Dictionary<int, Buffer>();
		static readonly HashSet<int> Textures = new HashSet<int>();
		static readonly HashSet<int> Framebuffers = new HashSet<int>();
		static readonly HashSet<int> Shaders = new HashSet<int>();
		static readonly Dictionary<int, Program> Programs = new Dictionary<int, Program>();
		static readonly int[] BoundTextures = new int[MaxTextureImageUnits];
		static int _lastBuffer, _lastTexture, _lastFramebuffer, _lastShaderOrProgram;
		static int _activeUnit;
		static int _arrayBuffer, _elementArrayBuffer;

		/// <summary>Drops every object and binding, as when a context is lost.</summary>
		internal static void ResetContext()
		{
			foreach (var buffer in Buffers.Values)
				Marshal.FreeHGlobal(buffer.Memory);
			Buffers.Clear();
			Textures.Clear();
			Framebuffers.Clear();
			Shaders.Clear();
			Programs.Clear();
			Array.Clear(BoundTextures, 0, BoundTextures.Length);
			_lastBuffer = _lastTexture = _lastFramebuffer = _lastShaderOrProgram = 0;
			_activeUnit = 0;
			_arrayBuffer = _elementArrayBuffer = 0;
		}

		#region State queries

		public static void GetInteger(GetPName pname, out int @params)
		{
			switch (pname)
			{
				case GetPName.MaxTextureImageUnits:
					@params = MaxTextureImageUnits;
					break;
				case GetPName.MaxTextureSize:
					@params = MaxTextureSize;
					break;
				case GetPName.TextureBinding2D:
					@params = BoundTextures[_activeUnit];
					break;
				default:
					@params = 0;
					break;
			}
		}

		/// <summary>
		/// Only GL_OES_mapbuffer is reported, whatever extensions a device would list.
		/// </summary>
		public static string GetString(StringName name) => name == StringName.Extensions ? "GL_OES_mapbuffer" : string.Empty;

		#endregion

		#region Shaders and programs

		public static int CreateShader(ShaderType type)
		{
			var id = ++_lastShaderOrProgram;
			Shaders.Add(id);
			return id;
		}

		public static void ShaderSource(int shader, int count, string[] @string, int[] length)
		{
		}

		public static void CompileShader(int shader)
		{
		}

		/// <summary>Every shader compiles, with an empty log.</summary>
		public static void GetShader(int shader, ShaderParameter pname, out int @params)
		{
			// A real driver gives a compile status of 1 only after a successful CompileShader.
			// Here any existing shader reads as compiled, even one never given source, and
			// InfoLogLength is 0.
			@params = pname == ShaderParameter.CompileStatus && Shaders.Contains(shader) ? 1 : 0;
		}

		public static void GetShaderInfoLog(int shader, int bufSize, out int length, StringBuilder infoLog)
		{
			// infoLog is left untouched, where a real driver copies the compiler's log into it.
			length = 0;
		}

		public static void DeleteShader(int shader) => Shaders.Remove(shader);

		public static int CreateProgram()
		{
			var id = ++_lastShaderOrProgram;
			Programs[id] = new Program();
			return id;
		}

		public static void AttachShader(int program, int shader)
		{
		}

		public static void BindAttribLocation(int program, int index, string name)
		{
			// The location is stored at once, where real GL applies BindAttribLocation only at the
			// next LinkProgram.
			if (Programs.TryGetValue(program, out var p))
				p.Attributes[name] = index;
		}

		public static void LinkProgram(int program)
		{
		}

		/// <summary>Every program links, with an empty log.</summary>
		public static void GetProgram(int program, ProgramParameter pname, out int @params)
		{
			// Any existing program reads as linked, even one never passed to LinkProgram.
			@params = pname == ProgramParameter.LinkStatus && Programs.ContainsKey(program) ? 1 : 0;
		}

		public static void GetProgramInfoLog(int program, int bufSize, out int length, StringBuilder infoLog)
		{
			length = 0;
		}

		public static void UseProgram(int program)
		{
		}

		public static void DeleteProgram(int program) => Programs.Remove(program);

		/// <summary>A bound location, or the next free one; -1 for an unknown program.</summary>
		public static int GetAttribLocation(int program, string name)
		{
			if (!Programs.TryGetValue(program, out var p))
				return -1;
			// Real GL returns -1 for a name that is not an active attribute. Here any name gets
			// the lowest location not yet taken: with a bound to 0 and b to 2, a new name gets 1.
			if (!p.Attributes.TryGetValue(name, out var location))
			{
				location = 0;
				while (p.Attributes.ContainsValue(location))
					location++;
				p.Attributes[name] = location;
			}
			return location;
		}

		/// <summary>Each name of a program gets its own location, 0, 1, 2 ...; -1 for an unknown program.</summary>
		public static int GetUniformLocation(int program, string name)
		{
			if (!Programs.TryGetValue(program, out var p))
				return -1;
			// Likewise a name that no shader declares still gets a location, where real GL returns
			// -1.
			if (!p.Uniforms.TryGetValue(name, out var location))
				p.Uniforms[name] = location = p.Uniforms.Count;
			return location;
		}

		public static void Uniform1(int location, int v0)
		{
		}

		public static void Uniform1(int location, float v0)
		{
		}

		public static void Uniform2(int location, float v0, float v1)
		{
		}

		public static void Uniform3(int location, float v0, float v1, float v2)
		{
		}

		public static void Uniform4(int location, float v0, float v1, float v2, float v3)
		{
		}

		public static void UniformMatrix2(int location, int count, bool transpose, float[] value)
		{
		}

		public static void UniformMatrix3(int location, int count, bool transpose, float[] value)
		{
		}

		public static void EnableVertexAttribArray(int index)
		{
		}

		public static void VertexAttribPointer(int index, int size, VertexAttribPointerType type, bool normalized, int stride, IntPtr ptr)
		{
		}

		#endregion

		#region Textures

		public static void GenTextures(int n, out int textures)
		{
			textures = ++_lastTexture;
			Textures.Add(textures);
		}

		public static void DeleteTextures(int n, ref int textures)
		{
			Textures.Remove(textures);
			for (var i = 0; i < BoundTextures.Length; i++)
			{
				if (BoundTextures[i] == textures)
					BoundTextures[i] = 0;
			}
		}

		public static void ActiveTexture(TextureUnit texture)
		{
			var unit = texture - TextureUnit.Texture0;
			if (unit >= 0 && unit < MaxTextureImageUnits)
				_activeUnit = unit;
		}

		public static void BindTexture(TextureTarget target, int texture) => BoundTextures[_activeUnit] = texture;

		public static void TexImage2D(TextureTarget target, int level, PixelFormat internalformat, int width, int height, int border,
			PixelFormat format, PixelType type, IntPtr pixels)
		{
		}

		public static void TexSubImage2D(TextureTarget target, int level, int xoffset, int yoffset, int width, int height,
			PixelFormat format, PixelType type, IntPtr pixels)
		{
		}

		public static void TexParameter(TextureTarget target, TextureParameterName pname, int param)
		{
		}

		#endregion

		#region Buffers

		public static void GenBuffers(int n, out int buffers)
		{
			buffers = ++_lastBuffer;
			Buffers[buffers] = new Buffer();
		}

		public static void DeleteBuffers(int n, ref int buffers)
		{
			if (Buffers.Remove(buffers, out var buffer))
				Marshal.FreeHGlobal(buffer.Memory);
			if (_arrayBuffer == buffers)
				_arrayBuffer = 0;
			if (_elementArrayBuffer == buffers)
				_elementArrayBuffer = 0;
		}

		public static void BindBuffer(BufferTarget target, int buffer)
		{
			if (target == BufferTarget.ArrayBuffer)
				_arrayBuffer = buffer;
			else
				_elementArrayBuffer = buffer;
		}

		static Buffer Bound(int target)
		{
			var name = target == (int)BufferTarget.ArrayBuffer ? _arrayBuffer : _elementArrayBuffer;
			return Buffers.TryGetValue(name, out var buffer) ? buffer : null;
		}

		/// <summary>Gives the bound buffer a store of size bytes, filled from data unless data is zero.</summary>
		public static unsafe void BufferData(BufferTarget target, IntPtr size, IntPtr data, BufferUsage usage)
		{
			var buffer = Bound((int)target);
			if (buffer == null)
				return;
			var bytes = size.ToInt64();
			// When the size is unchanged and data is zero, the old bytes stay, where GL leaves the
			// contents undefined.
			if (bytes != buffer.Size)
			{
				Marshal.FreeHGlobal(buffer.Memory);
				buffer.Memory = bytes > 0 ? Marshal.AllocHGlobal(new IntPtr(bytes)) : IntPtr.Zero;
				buffer.Size = bytes;
			}
			if (data != IntPtr.Zero && bytes > 0)
				System.Buffer.MemoryCopy(data.ToPointer(), buffer.Memory.ToPointer(), bytes, bytes);
		}

		public static unsafe void BufferSubData(BufferTarget target, IntPtr offset, IntPtr size, IntPtr data)
		{
			var buffer = Bound((int)target);
			var start = offset.ToInt64();
			var bytes = size.ToInt64();
			// A range past the store, a negative offset or no bound buffer is skipped silently,
			// where GL records GL_INVALID_VALUE or GL_INVALID_OPERATION.
			if (buffer == null || data == IntPtr.Zero || start < 0 || start + bytes > buffer.Size)
				return;
			System.Buffer.MemoryCopy(data.ToPointer(), (buffer.Memory + (nint)start).ToPointer(), buffer.Size - start, bytes);
		}

		/// <summary>GL_OES_mapbuffer.</summary>
		public static class Oes
		{
			/// <summary>The store of the bound buffer; zero when none is bound or it has no store.</summary>
			public static IntPtr MapBuffer(All target, All access) => Bound((int)target)?.Memory ?? IntPtr.Zero;

			/// <summary>
			/// This always returns true, where GL can report that the mapped contents were lost.
			/// MapBuffer hands out the store itself, so writes through it land before this call.
			/// </summary>
			public static bool UnmapBuffer(All target) => true;
		}

		#endregion

		#region Framebuffers

		public static void GenFramebuffers(int n, out int framebuffers)
		{
			framebuffers = ++_lastFramebuffer;
			Framebuffers.Add(framebuffers);
		}

		public static void DeleteFramebuffers(int n, ref int framebuffers) => Framebuffers.Remove(framebuffers);

		public static void BindFramebuffer(FramebufferTarget target, int framebuffer)
		{
		}

		public static void FramebufferTexture2D(FramebufferTarget target, FramebufferSlot attachment, TextureTarget textarget, int texture, int level)
		{
		}

		/// <summary>Nothing is drawn, so the pixels read back are all zero.</summary>
		public static void ReadPixels(int x, int y, int width, int height, PixelFormat format, PixelType type, byte[] pixels)
		{
			Array.Clear(pixels, 0, pixels.Length);
		}

		#endregion

		#region Fixed state and drawing

		public static void Enable(EnableCap cap)
		{
		}

		public static void Disable(EnableCap cap)
		{
		}

		public static void Viewport(int x, int y, int width, int height)
		{
		}

		public static void Scissor(int x, int y, int width, int height)
		{
		}

		public static void BlendEquationSeparate(BlendEquationMode modeRGB, BlendEquationMode modeAlpha)
		{
		}

		public static void BlendFuncSeparate(BlendingFactorSrc srcRGB, BlendingFactorDest dstRGB, BlendingFactorSrc srcAlpha, BlendingFactorDest dstAlpha)
		{
		}

		public static void ColorMask(bool red, bool green, bool blue, bool alpha)
		{
		}

		public static void StencilMask(int mask)
		{
		}

		public static void StencilFunc(StencilFunction func, int @ref, int mask)
		{
		}

		public static void StencilOp(StencilOp fail, StencilOp zfail, StencilOp zpass)
		{
		}

		public static void ClearColor(float red, float green, float blue, float alpha)
		{
		}

		public static void ClearDepth(float depth)
		{
		}

		public static void ClearStencil(int s)
		{
		}

		public static void Clear(ClearBufferMask mask)
		{
		}

		public static void DrawArrays(BeginMode mode, int first, int count)
		{
		}

		public static void DrawElements(BeginMode mode, int count, DrawElementsType type, IntPtr indices)
		{
		}

		#endregion
	}
}

namespace OpenTK.Graphics.ES30
{
	[Flags]
	public enum BufferAccessMask
	{
		MapReadBit = 0x0001,
		MapWriteBit = 0x0002,
		MapInvalidateBufferBit = 0x0008,
		MapUnsynchronizedBit = 0x0020,
	}
}
