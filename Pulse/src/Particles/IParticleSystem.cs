/*
 * Exposes a particle array together with a separate particle count.
 */
namespace Pulse.Particles;

public interface IParticleSystem
{
	int ParticleCount { get; }

	Particle[] Particles { get; }
}
