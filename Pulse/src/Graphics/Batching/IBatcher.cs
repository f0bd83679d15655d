/*
 * Declares batchers that are opened with Begin, which takes a full set of render states and an
 * effect, and closed with End. Primitive batchers reserve index and vertex space returned as raw
 * pointers plus a base vertex. Quad batchers reserve space for a number of quads.
 */
using System;
using Pulse.Graphics.States;

namespace Pulse.Graphics.Batching;

public interface IBatcher : IDisposable
{
    RenderSupport GetRenderSupport();

    void Begin(
        BlendState blendState,
        SamplerState samplerState,
        RasterizerState rasterizerState,
        StencilState stencilState,
        ProjectionState projectionState,
        Effect effect);

    void End();
}

public struct PrimitiveBuffer
{
    public int BaseVertex;
    public nint Indices;
    public nint Vertices;
}

public interface IPrimitiveBatcher : IBatcher
{
    void PrepareBatch(PrimitiveType primitiveType, Texture2D texture, int indicesCount, int verticesCount);

    PrimitiveBuffer AllocBuffer(int indicesCount, int verticesCount);
}

public interface IQuadBatcher : IBatcher
{
    void PrepareBatch(Texture2D texture, int quadCount);

    nint AllocBuffer(int quadCount);
}
