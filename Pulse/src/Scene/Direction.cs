/*
 * Horizontal or vertical axis; this is a different type from Pulse.Renderers.Direction.
 */
namespace Pulse.Scene;

public enum Direction
{
	Horizontal,
	Vertical
}
