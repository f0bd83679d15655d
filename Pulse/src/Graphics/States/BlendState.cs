/*
 * Describes how a draw's output is combined with the render target. BlendDescription holds the
 * factors, functions and colour write mask, and its presets come from Create, which always uses
 * Add for both the colour and the alpha function. A BlendState subclass is built for a device from
 * one description and keeps it fixed. Descriptions compare and hash over all eight fields, so two
 * with the same settings act as one key.
 */
namespace Pulse.Graphics.States;

public enum BlendFactor
{
    Zero,
    One,
    SourceColor,
    InverseSourceColor,
    SourceAlpha,
    InverseSourceAlpha,
    DestinationColor,
    InverseDestinationColor,
    DestinationAlpha,
    InverseDestinationAlpha
}

public enum BlendFunction
{
    Add,
    Subtract,
    ReverseSubtract
}

/// <summary>
/// How source pixels are combined with the target. The presets assume premultiplied alpha unless
/// named NonPremult.
/// </summary>
public struct BlendDescription : IGraphicsResourceDescription, System.IEquatable<BlendDescription>
{
    public bool Enable;
    public BlendFunction BlendFunction;
    public BlendFunction BlendAlphaFunction;
    public BlendFactor SourceBlendFactor;
    public BlendFactor SourceAlphaBlendFactor;
    public BlendFactor DestinationBlendFactor;
    public BlendFactor DestinationAlphaBlendFactor;
    public ColorWriteMask ColorWriteMask;

    /// <summary>
    /// With factors One and Zero the result is source*1 + target*0, so the source replaces the
    /// target.
    /// </summary>
    public static readonly BlendDescription Disabled = Create(false, BlendFactor.One, BlendFactor.Zero, BlendFactor.One, BlendFactor.Zero, ColorWriteMask.All);

    /// <summary>
    /// The result is source + target*(1 - source alpha). For example, a premultiplied
    /// half-transparent red (0.5, 0, 0, 0.5) over white gives red 0.5 + 0.5 = 1 and green 0 + 0.5 =
    /// 0.5.
    /// </summary>
    public static readonly BlendDescription AlphaBlend = Create(true, BlendFactor.One, BlendFactor.InverseSourceAlpha, BlendFactor.One, BlendFactor.InverseSourceAlpha, ColorWriteMask.All);

    /// <summary>
    /// The source colour is multiplied by its own alpha first, because its colour is not yet
    /// scaled. Alpha still combines with One and InverseSourceAlpha.
    /// </summary>
    public static readonly BlendDescription NonPremultAlphaBlend = Create(true, BlendFactor.SourceAlpha, BlendFactor.InverseSourceAlpha, BlendFactor.One, BlendFactor.InverseSourceAlpha, ColorWriteMask.All);

    /// <summary>
    /// Writes no colour at all, e.g. while only the stencil buffer is drawn.
    /// </summary>
    public static readonly BlendDescription DisabledWriteMaskNone = Create(false, BlendFactor.One, BlendFactor.Zero, BlendFactor.One, BlendFactor.Zero, ColorWriteMask.None);

    /// <summary>
    /// Adds the source to the target with factor One on both sides, so the result only brightens.
    /// </summary>
    public static readonly BlendDescription AdditiveBlend = Create(true, BlendFactor.One, BlendFactor.One, BlendFactor.One, BlendFactor.One, ColorWriteMask.All);

    /// <summary>
    /// Scales the source by its alpha before adding it, for colour that is not premultiplied.
    /// </summary>
    public static readonly BlendDescription NonPremultAdditiveBlend = Create(true, BlendFactor.SourceAlpha, BlendFactor.One, BlendFactor.SourceAlpha, BlendFactor.One, ColorWriteMask.All);

    /// <summary>
    /// Presets differ only in the enable flag, the four factors and the mask.
    /// </summary>
    private static BlendDescription Create(bool enable, BlendFactor source, BlendFactor destination,
        BlendFactor sourceAlpha, BlendFactor destinationAlpha, ColorWriteMask writeMask)
    {
        return new BlendDescription
        {
            Enable = enable,
            BlendFunction = BlendFunction.Add,
            BlendAlphaFunction = BlendFunction.Add,
            SourceBlendFactor = source,
            DestinationBlendFactor = destination,
            SourceAlphaBlendFactor = sourceAlpha,
            DestinationAlphaBlendFactor = destinationAlpha,
            ColorWriteMask = writeMask
        };
    }

    /// <summary>
    /// Compares every field, and GetHashCode combines the same eight, so equal descriptions hash
    /// alike.
    /// </summary>
    public bool Equals(BlendDescription other)
    {
        return Enable == other.Enable && BlendFunction == other.BlendFunction && BlendAlphaFunction == other.BlendAlphaFunction &&
               SourceBlendFactor == other.SourceBlendFactor && SourceAlphaBlendFactor == other.SourceAlphaBlendFactor &&
               DestinationBlendFactor == other.DestinationBlendFactor && DestinationAlphaBlendFactor == other.DestinationAlphaBlendFactor &&
               ColorWriteMask == other.ColorWriteMask;
    }

    public override bool Equals(object obj)
    {
        // Returns false for null or for any other type.
        return obj is BlendDescription && Equals((BlendDescription)obj);
    }

    public override int GetHashCode()
    {
        return System.HashCode.Combine(Enable, BlendFunction, BlendAlphaFunction, SourceBlendFactor, SourceAlphaBlendFactor,
            DestinationBlendFactor, DestinationAlphaBlendFactor, ColorWriteMask);
    }
}

/// <summary>
/// Device blend state built from a description; the device implementation converts the
/// description once.
/// </summary>
public abstract class BlendState : GraphicsObject
{
    /// <summary>
    /// Readonly, so changing blending means creating another state.
    /// </summary>
    public readonly BlendDescription Description;

    protected BlendState(IGraphicsDevice device, BlendDescription description) : base(device)
    {
        Description = description;
    }
}
