using System;
using Pulse.Graphics.States;

namespace Pulse.Graphics.Batching;

/// <summary>
/// The states one batch is drawn with; a null state means the RenderSupport default. Two
/// BatchStates are equal when they hold the same state objects.
/// </summary>
public struct BatchStates : IEquatable<BatchStates>
{
    public BlendState BlendState;
    public SamplerState SamplerState;
    public RasterizerState RasterizerState;
    public StencilState StencilState;
    public ProjectionState ProjectionState;
    public Effect Effect;

    public bool Equals(BatchStates other)
    {
        return ReferenceEquals(BlendState, other.BlendState) && ReferenceEquals(SamplerState, other.SamplerState) &&
               ReferenceEquals(RasterizerState, other.RasterizerState) && ReferenceEquals(StencilState, other.StencilState) &&
               ReferenceEquals(ProjectionState, other.ProjectionState) &&
               (Effect == null ? other.Effect == null : Effect.Equals(other.Effect));
    }

    public override bool Equals(object obj)
    {
        return obj is BatchStates && Equals((BatchStates)obj);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(BlendState, SamplerState, RasterizerState, StencilState, ProjectionState, Effect);
    }
}
