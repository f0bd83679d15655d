/*
 * General particle record with vector positions, ColorF color, and rotation, color and size each
 * paired with a delta, plus lifetime and frame speed.
 */
namespace Pulse.Particles;

public struct Particle
{
	public Vector2D EmitPosition;

	public Vector2D Position;

	public Vector2D Direction;

	public float Rotate;

	public float DeltaRotate;

	public ColorF Color;

	public ColorF DeltaColor;

	public float RadialAccel;

	public float TangentialAccel;

	public float Size;

	public float DeltaSize;

	public float LifeTime;

	public float Frame;

	public float FrameSpeed;
}
