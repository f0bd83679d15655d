/*
 * Per-emitter state: particles to emit, emit count, elapsed time and position.
 */
namespace Pulse.Particles.Emotion;

public struct EmitterContext
{
	public int EmitParticleCount;

	public float EmitCount;

	public float ElapsedTime;

	public Vector2D Position;
}
