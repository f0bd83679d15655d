/*
 * Scissor and viewport settings are held as a comparable value, and RasterizerState is the device
 * object built from one such description, keeping it read-only for later comparison.
 */
namespace Pulse.Graphics.States;

/// <summary>
/// Scissor rectangle and viewport, both in target pixels. With the viewport disabled the whole
/// target is drawn to.
/// </summary>
public struct RasterizerDescription : IGraphicsResourceDescription, System.IEquatable<RasterizerDescription>
{
    public bool ScissocTestEnable;
    public bool ViewPortEnable;
    public Rectangle Scissor;
    public ViewPort ViewPort;

    /// <summary>
    /// The default struct leaves both flags false and Scissor and ViewPort all zero.
    /// </summary>
    public static readonly RasterizerDescription ScissorDisableViewPortDisable = new RasterizerDescription();

    public static readonly RasterizerDescription ScissorDisableViewPortEnable = new RasterizerDescription { ViewPortEnable = true };

    /// <summary>
    /// Copies all four fields, so a caller can start from a preset and change only what differs.
    /// </summary>
    public RasterizerDescription(RasterizerDescription description)
    {
        ScissocTestEnable = description.ScissocTestEnable;
        ViewPortEnable = description.ViewPortEnable;
        Scissor = description.Scissor;
        ViewPort = description.ViewPort;
    }

    public bool Equals(RasterizerDescription other)
    {
        // Scissor and ViewPort are compared even when their flag is off, so two descriptions that
        // both disable scissoring but hold different rectangles are unequal.
        return ScissocTestEnable == other.ScissocTestEnable && ViewPortEnable == other.ViewPortEnable &&
               Scissor == other.Scissor && ViewPort.Equals(other.ViewPort);
    }

    public override bool Equals(object obj)
    {
        return obj is RasterizerDescription && Equals((RasterizerDescription)obj);
    }

    public override int GetHashCode()
    {
        return System.HashCode.Combine(ScissocTestEnable, ViewPortEnable, Scissor, ViewPort);
    }
}

public abstract class RasterizerState : GraphicsObject
{
    public readonly RasterizerDescription Description;

    protected RasterizerState(IGraphicsDevice device, RasterizerDescription description) : base(device)
    {
        Description = description;
    }
}
