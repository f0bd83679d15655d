/*
 * Chooses between parallel and perspective projection.
 */
namespace Pulse.Graphics.States;

public enum ProjectionMode
{
    Parallel,
    Perspective
}
