/*
 * Compact particle record holding emit point, position, lifetime, direction and X size with its
 * delta, in declared order.
 */
using System.Runtime.InteropServices;

namespace Pulse.Particles.Emotion;

[StructLayout(LayoutKind.Sequential)]
public struct Particle1048584
{
	public Vector2D EmitPosition;

	public Vector2D Position;

	public float LifeTime;

	public Vector2D Direction;

	public float SizeX;

	public float DeltaSizeX;
}
