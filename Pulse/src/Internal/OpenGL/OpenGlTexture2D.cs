/*
 * Owns one GL 2D texture. It creates and fills the texture while the device status is Normal,
 * frees it on context loss or disposal, and recreates empty storage when the context returns.
 * Uploads bind the texture on the unit it was last applied to, then restore the previous binding.
 * A static counter sums the surface sizes of all live textures for the allocation log.
 */
using System;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using Pulse.Internal.OpenGL.States;
using PixelFormat = OpenTK.Graphics.ES20.PixelFormat;
using TextureUnit = OpenTK.Graphics.ES20.TextureUnit;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL {
	class OpenGlTexture2D : RenderTarget2D {
		readonly PixelFormat _pixelFormat;
		readonly PixelType _pixelType;
		OpenGlSamplerState _samplerState;
		/// <summary>
		/// Shared by every instance. It is raised in Init and lowered in DeInit by the same
		/// SurfaceSize value.
		/// </summary>
		static long _memoryUsage;
		/// <summary>
		/// Texture unit last passed to ApplyTexParam. Binding checks and uploads use this unit.
		/// </summary>
		int _lastUnitUsed;

		internal int TextureId;

		public OpenGlTexture2D(OpenGlAbstractGraphicsDevice device, SurfaceFormat format, int width, int height, bool premultipliedAlpha, IntPtr data)
			: base(device, format, width, height, premultipliedAlpha) {
			_pixelFormat = OpenGlHelper.Format2Gl(Format);
			_pixelType = OpenGlHelper.PixelType2Gl(Format);

			Init(data);
		}

		void Init(IntPtr data) {
			if (IsDisposed)
				return;

			// The TextureId check keeps a second call from creating another texture. Clearing the
			// cached sampler makes the next ApplyTexParam set parameters on the new texture.
			if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal && TextureId == 0) {
				_lastUnitUsed = 0;
				_samplerState = null;
				GL.GenTextures(1, out TextureId);
				GL.BindTexture(TextureTarget.Texture2D, TextureId);
				GL.TexImage2D(TextureTarget.Texture2D, 0, _pixelFormat, Width, Height, 0, _pixelFormat, _pixelType, data);
				GL.BindTexture(TextureTarget.Texture2D, 0);

				var memorySize = Texture.SurfaceSize(Format, Width, Height);
				_memoryUsage += memorySize;
				Dev.Log.WriteLine(">>>> ALLOC TEX {0}/{1} kb", memorySize / 1024, _memoryUsage / 1024);
			}
		}

		void DeInit() {
			if (IsDisposed)
				return;

			if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal && TextureId > 0) {
				// Selects the last used unit, so the binding query looks where this texture may
				// still be bound.
				GL.ActiveTexture(TextureUnit.Texture0 + _lastUnitUsed);
				int currTexture;
				GL.GetInteger(GetPName.TextureBinding2D, out currTexture);
				if (currTexture == TextureId)
					GL.BindTexture(TextureTarget.Texture2D, 0);
				GL.DeleteTextures(1, ref TextureId);
				TextureId = 0;

				var memorySize = Texture.SurfaceSize(Format, Width, Height);
				_memoryUsage -= memorySize;
				Dev.Log.WriteLine("<<<< FREE TEX {0}/{1} kb", memorySize / 1024, _memoryUsage / 1024);
			}
		}

		protected override void OnContextReady() {
			// DeInit deleted the old contents. A zero pointer only reserves storage, so pixels
			// must be uploaded again.
			Init(IntPtr.Zero);
		}

		protected override void OnContextLost() {
			DeInit();
		}

		public void ApplyTexParam(int lastUnitUsed, OpenGlSamplerState samplerState) {
			_lastUnitUsed = lastUnitUsed;
			// When the cached sampler equals the new one, the GL calls are skipped, but the unit
			// is still recorded. The parameters apply to whatever texture is bound on the active
			// unit, so callers must bind this texture first.
			if (_samplerState == samplerState)
				return;

			_samplerState = samplerState;

			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)_samplerState.MinFilter);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)_samplerState.MagFilter);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)_samplerState.AddressModeU);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)_samplerState.AddressModeV);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// DeInit does nothing once IsDisposed is true, so it is called ahead of
				// base.Dispose.
				DeInit();
			}
			base.Dispose(disposing);
		}

		protected override void SetDataInternal(IntPtr ptr, int level) {
			// With no texture, as after context loss, the upload is dropped. Otherwise the level
			// is re-specified at the full Width x Height.
			if (TextureId > 0) {
				GL.ActiveTexture(TextureUnit.Texture0 + _lastUnitUsed);
				int currTexture;
				GL.GetInteger(GetPName.TextureBinding2D, out currTexture);
				if (currTexture != TextureId)
					GL.BindTexture(TextureTarget.Texture2D, TextureId);

				GL.TexImage2D(TextureTarget.Texture2D, level, _pixelFormat, Width, Height, 0, _pixelFormat, _pixelType, ptr);

				if (currTexture != TextureId)
					GL.BindTexture(TextureTarget.Texture2D, currTexture);
			}
		}

		protected override void SetSubDataInternal(IntPtr ptr, int level, int xOffset, int yOffset, int width, int height) {
			if (TextureId > 0) {
				GL.ActiveTexture(TextureUnit.Texture0 + _lastUnitUsed);
				int currTexture;
				GL.GetInteger(GetPName.TextureBinding2D, out currTexture);
				if (currTexture != TextureId)
					GL.BindTexture(TextureTarget.Texture2D, TextureId);

				GL.TexSubImage2D(TextureTarget.Texture2D, level, xOffset, yOffset, width, height, _pixelFormat, _pixelType, ptr);

				if (currTexture != TextureId)
					GL.BindTexture(TextureTarget.Texture2D, currTexture);
			}
		}
	}
}


#pragma warning restore
