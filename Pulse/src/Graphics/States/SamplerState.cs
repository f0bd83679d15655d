/*
 * Describes how a texture is filtered and how coordinates outside its edges are handled.
 * SamplerDescription holds those settings and SamplerState keeps one fixed description for a
 * device.
 */
namespace Pulse.Graphics.States;

public enum TextureFilter
{
    Nearest,
    NearestMipMapLinear,
    Linear
}

public enum TextureAddressMode
{
    Wrap,
    Clamp,
    Mirror
}

public struct SamplerDescription : IGraphicsResourceDescription, System.IEquatable<SamplerDescription>
{
    public TextureFilter MinFilter;
    public TextureFilter MagFilter;
    public TextureAddressMode AddressModeU;
    public TextureAddressMode AddressModeV;

    /// <summary>
    /// Uses linear filtering when shrinking and enlarging, and coordinates outside 0..1 repeat the
    /// edge texels instead of wrapping.
    /// </summary>
    public static readonly SamplerDescription LinearClamp = new SamplerDescription
    {
        MinFilter = TextureFilter.Linear,
        MagFilter = TextureFilter.Linear,
        AddressModeU = TextureAddressMode.Clamp,
        AddressModeV = TextureAddressMode.Clamp
    };

    /// <summary>
    /// Compares all four fields. GetHashCode combines the same four, so equal descriptions can
    /// serve as one key.
    /// </summary>
    public bool Equals(SamplerDescription other)
    {
        return MinFilter == other.MinFilter && MagFilter == other.MagFilter &&
               AddressModeU == other.AddressModeU && AddressModeV == other.AddressModeV;
    }

    public override bool Equals(object obj)
    {
        return obj is SamplerDescription && Equals((SamplerDescription)obj);
    }

    public override int GetHashCode()
    {
        return System.HashCode.Combine(MinFilter, MagFilter, AddressModeU, AddressModeV);
    }
}

/// <summary>
/// Texture filtering and wrapping for one sampler slot.
/// </summary>
public abstract class SamplerState : GraphicsObject
{
    public readonly SamplerDescription Description;

    /// <summary>
    /// The description is stored readonly, so a different setting needs a new state.
    /// </summary>
    protected SamplerState(IGraphicsDevice device, SamplerDescription description) : base(device)
    {
        Description = description;
    }
}
