/*
 * The widest Emotion particle record, in fixed declared order: the same fields as the full-RGBA
 * record with frame speed, plus SizeY and DeltaSizeY placed between DeltaSizeX and Rotate, so the
 * two layouts differ from that point on.
 */
using System.Runtime.InteropServices;

namespace Pulse.Particles.Emotion;

[StructLayout(LayoutKind.Sequential)]
public struct Particle7848008
{
	public Vector2D EmitPosition;

	public Vector2D Position;

	public float LifeTime;

	public Vector2D Direction;

	public float RadialAccel;

	public float TangentialAccel;

	public float ColorR;

	public float DeltaColorR;

	public float ColorG;

	public float DeltaColorG;

	public float ColorB;

	public float DeltaColorB;

	public float ColorA;

	public float DeltaColorA;

	public float SizeX;

	public float DeltaSizeX;

	public float SizeY;

	public float DeltaSizeY;

	public float Rotate;

	public float DeltaRotate;

	public float Frame;

	public float FrameSpeed;
}
