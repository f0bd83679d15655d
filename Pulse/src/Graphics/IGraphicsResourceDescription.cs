namespace Pulse.Graphics;

/// <summary>
/// Marks a value that describes a device resource; equal descriptions share one cached resource.
/// </summary>
public interface IGraphicsResourceDescription
{
}
