/*
 * Translates the engine's graphics enums into the OpenTK OpenGL ES 2.0 enums the GL calls expect,
 * and wraps a few single-object GL calls so callers get a plain int or value back. Each mapper is
 * a pure switch with no shared state, so they can be called in any order. Most mappers throw
 * NotImplementedException for a value they do not list. BufferMapMode2Gl instead returns an empty
 * mask. Texture uploads pair two mappers: Format2Gl picks the channel layout and PixelType2Gl
 * picks how those channels are packed.
 */
using System;

using Pulse.Graphics;

using OpenTK.Graphics.ES20;
using BufferAccessMask = OpenTK.Graphics.ES30.BufferAccessMask;

namespace Pulse.Internal.OpenGL {
    internal class OpenGlHelper {
        /// <summary>
        /// Passes the source as a one-element string array; the null lengths argument makes GL read
        /// the string up to its terminator.
        /// </summary>
        public static void ShaderSource(int id, string source) {
            GL.ShaderSource(id, 1, new string[] { source }, null);
        }

        /// <summary>
        /// GL returns -1 when the name is not an active uniform of the linked program.
        /// </summary>
        public static int GetUniformLocation(int program, string name) {
            return GL.GetUniformLocation(program, name);
        }

        /// <summary>
        /// GL returns -1 when the name is not an active attribute of the linked program.
        /// </summary>
        public static int GetAttribLocation(int program, string name) {
            return GL.GetAttribLocation(program, name);
        }

        /// <summary>
        /// Reserves one framebuffer name through the out-parameter overload; GL creates the object
        /// itself on its first bind.
        /// </summary>
        public static int GenFramebuffer() {
            int framebufferId;
            GL.GenFramebuffers(1, out framebufferId);
            return framebufferId;
        }

        /// <summary>
        /// Reserves one buffer name the same way; storage is allocated only when data is first
        /// uploaded to the bound buffer.
        /// </summary>
        public static int GenBuffer() {
            int bufferId;
            GL.GenBuffers(1, out bufferId);
            return bufferId;
        }

        /// <summary>
        /// Only Static and Dynamic have a GL usage hint here; any other usage throws.
        /// </summary>
        public static OpenTK.Graphics.ES20.BufferUsage BufferUsage2Gl(Graphics.BufferUsage usage) {
            switch (usage) {
                case Graphics.BufferUsage.Static:
                    return OpenTK.Graphics.ES20.BufferUsage.StaticDraw;
                case Graphics.BufferUsage.Dynamic:
                    return OpenTK.Graphics.ES20.BufferUsage.DynamicDraw;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Builds a GL map access mask from flag bits. ReadWrite gives MapReadBit | MapWriteBit.
        /// WriteDiscard adds MapInvalidateBufferBit, so GL may drop the old contents instead of
        /// preserving them. WriteNoOverwrite adds MapUnsynchronizedBit, so GL does not wait for
        /// pending draws and the caller must not touch data still in use. A mode not listed leaves
        /// the mask at 0.
        /// </summary>
        public static BufferAccessMask BufferMapMode2Gl(BufferMapMode mapMode) {
            BufferAccessMask mask = 0;
            switch (mapMode) {
                case BufferMapMode.Read: {
                    mask = BufferAccessMask.MapReadBit;
                    break;
                }

                case BufferMapMode.Write: {
                    mask = BufferAccessMask.MapWriteBit;
                    break;
                }

                case BufferMapMode.ReadWrite: {
                    mask = BufferAccessMask.MapReadBit | BufferAccessMask.MapWriteBit;
                    break;
                }

                case BufferMapMode.WriteDiscard: {
                    mask = BufferAccessMask.MapWriteBit | BufferAccessMask.MapInvalidateBufferBit;
                    break;
                }

                case BufferMapMode.WriteNoOverwrite: {
                    mask = BufferAccessMask.MapWriteBit | BufferAccessMask.MapUnsynchronizedBit;
                    break;
                }
            }

            return mask;
        }

        /// <summary>
        /// Returns only the channel layout; the packing comes from PixelType2Gl. For example,
        /// Rgb565 gives Rgb here and UnsignedShort565 there. The PVRTC formats have a pixel type
        /// but are not listed here, so they throw.
        /// </summary>
        public static PixelFormat Format2Gl(SurfaceFormat format) {
            switch (format) {
                case SurfaceFormat.Rgba8888:
                case SurfaceFormat.Rgba4444:
                case SurfaceFormat.Rgba5551:
                    return PixelFormat.Rgba;

                case SurfaceFormat.Rgb888:
                case SurfaceFormat.Rgb565:
                    return PixelFormat.Rgb;

                case SurfaceFormat.Luminance:
                    return PixelFormat.Luminance;

                case SurfaceFormat.LuminanceAlpha:
                    return PixelFormat.LuminanceAlpha;

                case SurfaceFormat.Alpha:
                    return PixelFormat.Alpha;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The 16-bit formats map to GL's packed short types, where one ushort holds all channels
        /// of a pixel. Formats with one byte per channel map to UnsignedByte.
        /// </summary>
        public static PixelType PixelType2Gl(SurfaceFormat format) {
            switch (format) {
                case SurfaceFormat.Rgba8888:
                case SurfaceFormat.Rgb888:
                case SurfaceFormat.RgbPvrtc2:
                case SurfaceFormat.RgbaPvrtc2:
                case SurfaceFormat.RgbPvrtc4:
                case SurfaceFormat.RgbaPvrtc4:
                case SurfaceFormat.Luminance:
                case SurfaceFormat.LuminanceAlpha:
                case SurfaceFormat.Alpha:
                    return PixelType.UnsignedByte;

                case SurfaceFormat.Rgb565:
                    return PixelType.UnsignedShort565;

                case SurfaceFormat.Rgba4444:
                    return PixelType.UnsignedShort4444;

                case SurfaceFormat.Rgba5551:
                    return PixelType.UnsignedShort5551;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The source side lists eight factors; SourceColor and InverseSourceColor are not among
        /// them and throw here, although the destination mapper accepts them.
        /// </summary>
        public static BlendingFactorSrc BlendFactorSrc2Gl(Graphics.States.BlendFactor factor) {
            switch (factor) {
                case Graphics.States.BlendFactor.One:
                    return BlendingFactorSrc.One;

                case Graphics.States.BlendFactor.Zero:
                    return BlendingFactorSrc.Zero;

                case Graphics.States.BlendFactor.SourceAlpha:
                    return BlendingFactorSrc.SrcAlpha;

                case Graphics.States.BlendFactor.InverseSourceAlpha:
                    return BlendingFactorSrc.OneMinusSrcAlpha;

                case Graphics.States.BlendFactor.DestinationColor:
                    return BlendingFactorSrc.DstColor;

                case Graphics.States.BlendFactor.DestinationAlpha:
                    return BlendingFactorSrc.DstAlpha;

                case Graphics.States.BlendFactor.InverseDestinationColor:
                    return BlendingFactorSrc.OneMinusDstColor;

                case Graphics.States.BlendFactor.InverseDestinationAlpha:
                    return BlendingFactorSrc.OneMinusDstAlpha;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The destination side maps all ten factors, including SourceColor and InverseSourceColor.
        /// </summary>
        public static BlendingFactorDest BlendFactorDst2Gl(Graphics.States.BlendFactor factor) {
            switch (factor) {
                case Graphics.States.BlendFactor.One:
                    return BlendingFactorDest.One;

                case Graphics.States.BlendFactor.Zero:
                    return BlendingFactorDest.Zero;

                case Graphics.States.BlendFactor.SourceColor:
                    return BlendingFactorDest.SrcColor;

                case Graphics.States.BlendFactor.SourceAlpha:
                    return BlendingFactorDest.SrcAlpha;

                case Graphics.States.BlendFactor.InverseSourceColor:
                    return BlendingFactorDest.OneMinusSrcColor;

                case Graphics.States.BlendFactor.InverseSourceAlpha:
                    return BlendingFactorDest.OneMinusSrcAlpha;

                case Graphics.States.BlendFactor.DestinationColor:
                    return BlendingFactorDest.DstColor;

                case Graphics.States.BlendFactor.DestinationAlpha:
                    return BlendingFactorDest.DstAlpha;

                case Graphics.States.BlendFactor.InverseDestinationColor:
                    return BlendingFactorDest.OneMinusDstColor;

                case Graphics.States.BlendFactor.InverseDestinationAlpha:
                    return BlendingFactorDest.OneMinusDstAlpha;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Only 8-bit and 16-bit indices are mapped; any other size throws.
        /// </summary>
        public static DrawElementsType IndexSize2Gl(Graphics.IndexSize size) {
            switch (size) {
                case Graphics.IndexSize.UnsignedByte:
                    return DrawElementsType.UnsignedByte;

                case Graphics.IndexSize.UnsignedShort:
                    return DrawElementsType.UnsignedShort;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Triangle and line lists and strips are the only primitive types mapped; any other value
        /// throws.
        /// </summary>
        public static BeginMode PrimitiveType2Gl(Graphics.PrimitiveType type) {
            switch (type) {
                case Graphics.PrimitiveType.TriangleList:
                    return BeginMode.Triangles;

                case Graphics.PrimitiveType.TriangleStrip:
                    return BeginMode.TriangleStrip;

                case Graphics.PrimitiveType.LineList:
                    return BeginMode.Lines;

                case Graphics.PrimitiveType.LineStrip:
                    return BeginMode.LineStrip;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// NearestMipMapLinear is accepted only here, because GL consults mipmaps only when
        /// minifying; MagFilter2Gl throws for it.
        /// </summary>
        public static TextureMinFilter MinFilter2Gl(Graphics.States.TextureFilter filter) {
            switch (filter) {
                case Graphics.States.TextureFilter.Linear:
                    return TextureMinFilter.Linear;

                case Graphics.States.TextureFilter.Nearest:
                    return TextureMinFilter.Nearest;

                case Graphics.States.TextureFilter.NearestMipMapLinear:
                    return TextureMinFilter.NearestMipmapLinear;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// GL magnification supports only Nearest and Linear, so any mipmap filter throws.
        /// </summary>
        public static TextureMagFilter MagFilter2Gl(Graphics.States.TextureFilter filter) {
            switch (filter) {
                case Graphics.States.TextureFilter.Linear:
                    return TextureMagFilter.Linear;

                case Graphics.States.TextureFilter.Nearest:
                    return TextureMagFilter.Nearest;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Clamp maps to ClampToEdge, which repeats the edge texel rather than sampling a border
        /// color.
        /// </summary>
        public static TextureWrapMode AddressMode2Gl(Graphics.States.TextureAddressMode addressMode) {
            switch (addressMode) {
                case Graphics.States.TextureAddressMode.Clamp:
                    return TextureWrapMode.ClampToEdge;

                case Graphics.States.TextureAddressMode.Wrap:
                    return TextureWrapMode.Repeat;

                case Graphics.States.TextureAddressMode.Mirror:
                    return TextureWrapMode.MirroredRepeat;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Maps all eight comparisons to GL's compare constants, which GL uses for both depth and
        /// stencil tests.
        /// </summary>
        public static StencilFunction CompareFunc2Gl(Graphics.CompareFunction function) {
            switch (function) {
                case Graphics.CompareFunction.Always:
                    return StencilFunction.Always;

                case Graphics.CompareFunction.Equal:
                    return StencilFunction.Equal;

                case Graphics.CompareFunction.Greater:
                    return StencilFunction.Greater;

                case Graphics.CompareFunction.GreaterOrEqual:
                    return StencilFunction.Gequal;

                case Graphics.CompareFunction.Less:
                    return StencilFunction.Less;

                case Graphics.CompareFunction.LessOrEqual:
                    return StencilFunction.Lequal;

                case Graphics.CompareFunction.Never:
                    return StencilFunction.Never;

                case Graphics.CompareFunction.NotEqual:
                    return StencilFunction.Notequal;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Increment and Decrement map to GL's Incr and Decr, which saturate at the stencil range
        /// limits rather than wrapping around.
        /// </summary>
        public static StencilOp StencilOperation2Gl(Graphics.States.StencilOperation operation) {
            switch (operation) {
                case Graphics.States.StencilOperation.Keep:
                    return StencilOp.Keep;

                case Graphics.States.StencilOperation.Decrement:
                    return StencilOp.Decr;

                case Graphics.States.StencilOperation.Increment:
                    return StencilOp.Incr;

                case Graphics.States.StencilOperation.Invert:
                    return StencilOp.Invert;

                case Graphics.States.StencilOperation.Replace:
                    return StencilOp.Replace;

                case Graphics.States.StencilOperation.Zero:
                    return StencilOp.Zero;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// FuncAdd computes src*srcFactor + dst*dstFactor, FuncSubtract computes src minus dst, and
        /// FuncReverseSubtract computes dst minus src.
        /// </summary>
        public static BlendEquationMode BlendFunction2Gl(Graphics.States.BlendFunction eq) {
            switch (eq) {
                case Graphics.States.BlendFunction.Add:
                    return BlendEquationMode.FuncAdd;

                case Graphics.States.BlendFunction.Subtract:
                    return BlendEquationMode.FuncSubtract;

                case Graphics.States.BlendFunction.ReverseSubtract:
                    return BlendEquationMode.FuncReverseSubtract;

                default:
                    throw new NotImplementedException();
            }
        }
    }
}
