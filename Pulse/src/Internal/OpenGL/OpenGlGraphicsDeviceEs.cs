/*
 * An OpenGL ES 2.0 graphics device that reads limits and capabilities from the current context and
 * builds the ES-specific texture, render target, index buffer and vertex buffer objects. GetInfo
 * starts from non-power-of-two texture support and adds write-only buffer mapping only when the
 * GL_OES_mapbuffer extension is listed. The two generic factories each accept a single concrete
 * type and throw for any other.
 */
using System;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using BufferUsage = Pulse.Graphics.BufferUsage;

namespace Pulse.Internal.OpenGL
{
    internal class OpenGlGraphicsDeviceEs : OpenGlAbstractGraphicsDevice
    {
        public OpenGlGraphicsDeviceEs(IOpenGlGameView adapter)
            : base(adapter)
        {
        }

        /// <summary>
        /// Needs a current GL context because it reads limits and the extension string.
        /// </summary>
        protected override GraphicsDeviceInfo GetInfo()
        {
            // Starts zeroed, so any field not set below keeps its default value.
            GraphicsDeviceInfo info = default(GraphicsDeviceInfo);

            // Sets the length of the texture and sampler arrays in the device.
            GL.GetInteger(GetPName.MaxTextureImageUnits, out info.MaxTextureUnit);
            GL.GetInteger(GetPName.MaxTextureSize, out info.MaxTextureSize);
            info.RenderingApi = RenderingApi.OpenGles2;
            // Assigned rather than OR-ed, so this is the base set; the extension loop below only
            // adds to it.
            info.Capabilities = GraphicsDeviceCapabilities.NonPow2Textures;

            // The extension string is a space separated list, compared one name at a time.
            string extensions = GL.GetString(StringName.Extensions);

            var extList = extensions.Split(' ');

            for (var i = 0; i < extList.Length; ++i)
            {
                // Each token must match the whole extension name, ignoring case; an empty token
                // from two adjacent spaces never matches.
                if (string.Compare(extList[i], "GL_OES_mapbuffer", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    info.Capabilities |= GraphicsDeviceCapabilities.MapBufferWriteOnly;
                }
            }

            return info;
        }

        public override T CreateTexture<T>(SurfaceFormat format, int width, int height, bool premultipliedAlpha, nint data)
        {
            if (typeof(T) == typeof(Texture2D))
            {
                return new OpenGlTexture2D(this, format, width, height, premultipliedAlpha, data) as T;
            }

            // Only 2D textures are supported; other types throw.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Only RenderTarget2D is handled; any other requested type throws NotImplementedException.
        /// </summary>
        public override T CreateRenderTarget<T>(SurfaceFormat format, int width, int height, bool premultiplied)
        {
            if (typeof(T) == typeof(RenderTarget2D))
            {
                return new OpenGlRenderTarget2D(this, format, width, height, premultiplied) as T;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Both buffer factories return the ES-specific implementations, built with this device.
        /// </summary>
        public override IndexBuffer CreateIndexBuffer(IndexSize size, int indexCount, BufferUsage usage)
        {
            return new OpenGlIndexBufferEs(this, size, indexCount, usage);
        }

        public override VertexBuffer CreateVertexBuffer(VertexDescription description, int vertexCount, BufferUsage usage)
        {
            return new OpenGlVertexBufferEs(this, description, vertexCount, usage);
        }
    }
}
