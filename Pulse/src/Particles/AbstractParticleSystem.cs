/*
 * Base state for a particle system: a fixed-capacity particle array whose first ParticlesCount
 * entries are live, the emitter's world position and transform, and spawn parameters with
 * variances that a subclass's Begin and Step read. Changing MaxParticlesCount discards every
 * particle and calls Begin, so a change of capacity always restarts the system.
 */
namespace Pulse.Particles
{
	public abstract class AbstractParticleSystem : IParticleSystem
	{
		protected Particle[] ParticlesArray;
		protected int ParticlesCount;

		public Vector2D WorldEmitterPosition;
		public Matrix2D WorldEmitterTransform;

		public float Duration;
		public Vector2D EmitterPosition;
		public Vector2D PositionVariance;
		public float Angle;
		public float AngleVariance;
		public float LifeTime;
		public float LifeTimeVariance;
		public float EmissionRate;
		public Vector2D Gravity;
		public float StartRotate;
		public float StartRotateVariance;
		public float EndRotate;
		public float EndRotateVariance;
		public float Speed;
		public float SpeedVariance;
		public float TangentialAccel;
		public float TangentialAccelVariance;
		public float RadialAccel;
		public float RadialAccelVariance;
		public float StartSize;
		public float StartSizeVariance;
		public float EndSize;
		public float EndSizeVariance;
		public ColorF StartColor;
		public ColorF StartColorVariance;
		public ColorF EndColor;
		public ColorF EndColorVariance;
		public float StartFrame;
		public float StartFrameVariance;
		public float FrameSpeed;
		public float FrameSpeedVariance;

		public abstract void Begin();
		
		public abstract void Step(float frameTime);

		/// <summary>
		/// Assigning MaxParticlesCount here calls the subclass's Begin before the subclass
		/// constructor body runs, so Begin must not depend on fields that constructor sets. A
		/// Duration of -1 is the value the stepping code treats as emitting without end.
		/// </summary>
		protected AbstractParticleSystem(int particlesCount)
		{
			Duration = -1;

			MaxParticlesCount = particlesCount;

			WorldEmitterPosition = Vector2D.Zero;
			WorldEmitterTransform = Matrix2D.Identity;
		}

		public int MaxParticlesCount
		{
			get { return ParticlesArray.Length; }
			set
			{
				ParticlesCount = 0;
				ParticlesArray = new Particle[value];
				Begin();
			}
		}

		public int ParticleCount
		{
			get { return ParticlesCount; }
		}

		public Particle[] Particles
		{
			get { return ParticlesArray; }
		}
	}
}
