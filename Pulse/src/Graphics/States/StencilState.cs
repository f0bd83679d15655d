/*
 * Stencil settings are held as a comparable value with ready-made presets, and StencilState is the
 * device object built from one description, keeping it read-only. Every preset goes through
 * Create, so they differ only in the enable flag, the compare function, the reference value and
 * the operations on test failure and on pass.
 */
namespace Pulse.Graphics.States;

/// <summary>
/// Stencil test and update. The RefOne presets write 1 into the stencil buffer (AlwaysReplace,
/// or NeverReplace which writes it without drawing colour) and then draw only where it is 1
/// (EqualKeep) or is not (NotEqualKeep).
/// </summary>
public struct StencilDescription : IGraphicsResourceDescription, System.IEquatable<StencilDescription>
{
    public bool Enable;
    public int ReferenceValue;
    public uint Mask;
    public uint WriteMask;
    public CompareFunction Function;
    public StencilOperation Fail;
    public StencilOperation ZFail;
    public StencilOperation ZPass;

    /// <summary>
    /// With Enable false the other fields are still set, so Disabled compares equal only to
    /// descriptions filled the same way.
    /// </summary>
    public static readonly StencilDescription Disabled = Create(false, CompareFunction.Always, 0, StencilOperation.Keep, StencilOperation.Keep);

    public static readonly StencilDescription AlwaysReplaceRefOne = Create(true, CompareFunction.Always, 1, StencilOperation.Keep, StencilOperation.Replace);

    public static readonly StencilDescription EqualKeepRefOne = Create(true, CompareFunction.Equal, 1, StencilOperation.Keep, StencilOperation.Keep);

    /// <summary>
    /// Never makes every fragment fail the test, so Fail = Replace is what writes the reference
    /// value 1.
    /// </summary>
    public static readonly StencilDescription NeverReplaceRefOne = Create(true, CompareFunction.Never, 1, StencilOperation.Replace, StencilOperation.Keep);

    public static readonly StencilDescription NotEqualKeepRefOne = Create(true, CompareFunction.NotEqual, 1, StencilOperation.Keep, StencilOperation.Keep);

    /// <summary>
    /// Both masks are all ones, so the full stencil value is tested and written; ZFail is always
    /// Keep, so fail applies when the stencil test fails and pass when both tests pass.
    /// </summary>
    private static StencilDescription Create(bool enable, CompareFunction function, int referenceValue, StencilOperation fail, StencilOperation pass)
    {
        return new StencilDescription
        {
            Enable = enable,
            Function = function,
            ReferenceValue = referenceValue,
            Mask = uint.MaxValue,
            WriteMask = uint.MaxValue,
            Fail = fail,
            ZFail = StencilOperation.Keep,
            ZPass = pass
        };
    }

    /// <summary>
    /// All eight fields take part, including those that do nothing while Enable is false.
    /// </summary>
    public bool Equals(StencilDescription other)
    {
        return Enable == other.Enable && ReferenceValue == other.ReferenceValue && Mask == other.Mask &&
               WriteMask == other.WriteMask && Function == other.Function && Fail == other.Fail &&
               ZFail == other.ZFail && ZPass == other.ZPass;
    }

    public override bool Equals(object obj)
    {
        return obj is StencilDescription && Equals((StencilDescription)obj);
    }

    public override int GetHashCode()
    {
        return System.HashCode.Combine(Enable, ReferenceValue, Mask, WriteMask, Function, Fail, ZFail, ZPass);
    }
}

public abstract class StencilState : GraphicsObject
{
    public readonly StencilDescription Description;

    protected StencilState(IGraphicsDevice device, StencilDescription description) : base(device)
    {
        Description = description;
    }
}
