/*
 * Declares the rendering device contract and its capability, index-size and status enums. The
 * device raises events when it becomes ready or lost and when its graphics context does. It
 * exposes the current program, projection, blend, stencil, rasterizer and index-buffer state, plus
 * per-slot texture and sampler arrays. Creation methods build programs, states, textures, render
 * targets and buffers. DrawPrimitives and DrawIndexedPrimitives take no vertex data, so they rely
 * on buffers set beforehand through SetVertexBuffer and Indices; the user variants take vertex
 * memory directly with a description.
 */
using System;
using Pulse.Events;
using Pulse.Graphics.States;

namespace Pulse.Graphics;

/// <summary>
/// Capability bits combine with OR; None means no optional feature is reported.
/// </summary>
[Flags]
public enum GraphicsDeviceCapabilities
{
    None = 0,
    NonPow2Textures = 1 << 0,
    MapBufferWriteOnly = 1 << 1,
    MapBuffer = 1 << 2
}

public enum IndexSize
{
    /// <summary>
    /// Each member's numeric value equals its index size in bytes.
    /// </summary>
    UnsignedByte = 1,
    UnsignedShort = 2
}

public enum GraphicsDeviceStatus
{
    Lost,
    Normal
}

public interface IGraphicsDevice : IDisposable
{
    event Action DeviceReady;

    event Action DeviceLost;

    event Action GraphicsContextualReady;

    event Action GraphicsContextualLost;

    GraphicsDeviceStatus Status { get; }

    IProgram Program { get; set; }

    ProjectionState ProjectionState { get; set; }

    BlendState BlendState { get; set; }

    StencilState StencilState { get; set; }

    RasterizerState RasterizerState { get; set; }

    IndexBuffer Indices { get; set; }

    GraphicsDeviceInfo Info { get; }

    Texture[] Textures { get; }

    SamplerState[] SamplerStates { get; }

    AbstractProgram CreateProgram(ProgramDescription description);

    T CreateState<T>(IGraphicsResourceDescription description) where T : class;

    T CreateTexture<T>(SurfaceFormat format, int width, int height, bool premultipliedAlpha, nint data)
        where T : Texture;

    T CreateRenderTarget<T>(int width, int height, bool premultiplied) where T : Texture;

    T CreateRenderTarget<T>(SurfaceFormat format, int width, int height, bool premultiplied) where T : Texture;

    IndexBuffer CreateIndexBuffer(IndexSize size, int indexCount, BufferUsage usage);

    VertexBuffer CreateVertexBuffer(VertexDescription description, int vertexCount, BufferUsage usage);

    void SetRenderTarget(RenderTarget2D renderTarget);

    void Reset();

    void SetVertexBuffer(VertexBuffer buffer);

    void Clear(Color color);
    void Clear(ClearPlane plane, Color color, float depth, int stencil);

    void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount);

    void DrawUserPrimitives(PrimitiveType primitiveType, VertexDescription description, nint vertexData,
        int startVertex, int primitiveCount);

    void DrawIndexedPrimitives(PrimitiveType primitiveType, int startIndex, int primitiveCount);

    void DrawIndexedUserPrimitives(PrimitiveType primitiveType, VertexDescription description, nint vertexData,
        int vertexCount, int startIndex, int primitiveCount);
}
