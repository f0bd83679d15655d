using System;

namespace Pulse.Particles
{
	/// <summary>
	/// Emitter whose times are configured in milliseconds while particle state advances in seconds.
	/// </summary>
	public class ParticleSystem : AbstractParticleSystem
	{
		private readonly Random _random;

		private float _emitCount;
		private float _elapsedTime;
		private float _autoEmissionRate;

		public ParticleSystem(Random random, int particlesCount)
			:base(particlesCount)
		{
			_random = random;
		}

		public override void Begin()
		{
			_elapsedTime = 0;
			_emitCount = 0;
			ParticlesCount = 0;

			if(Particles.Length > 0)
				_autoEmissionRate = (LifeTime + LifeTimeVariance * 0.5f) / Particles.Length * 1000.0f;
		}

		public override void Step(float frameTime)
		{
			float frameTimeInSeconds = frameTime * 0.001f;

			_elapsedTime += frameTimeInSeconds;

			for (int i = 0; i < ParticlesCount; ++i)
			{
				// Dead particles are swapped with the last live one; the index steps back so the
				// swapped-in particle is stepped too.
				if (!StepParticle(ref Particles[i], frameTimeInSeconds))
				{
					// replace the dead particle with the last particle
					Particles[i] = Particles[ParticlesCount - 1];
					--ParticlesCount;
					--i;
				}
			}

			// If the system should automatically stop after a duration, stop emitting particles
			if (Duration == -1 || _elapsedTime < Duration)
			{
				_emitCount += frameTimeInSeconds;

				// An EmissionRate of 0 selects the automatic interval; both are milliseconds
				// between particles.
				float emissionRateInSeconds = (EmissionRate != 0 ? EmissionRate : _autoEmissionRate) * 0.001f;

				while (_emitCount >= emissionRateInSeconds && ParticlesCount < Particles.Length)
				{
					_emitCount -= emissionRateInSeconds;
					InitParticle(ref Particles[ParticlesCount]);

					// The new particle is advanced by the leftover time so emission within one
					// frame is spread out; a particle already dead is not counted.
					if (StepParticle(ref Particles[ParticlesCount], _emitCount))
						++ParticlesCount;
				}

				// When the array is full the backlog is trimmed to less than one interval, so no
				// burst follows when room frees up.
				if (_emitCount >= emissionRateInSeconds)
					_emitCount = _emitCount % emissionRateInSeconds;
			}
		}

		protected bool StepParticle(ref Particle particle, float timeInSeconds)
		{
			particle.LifeTime -= timeInSeconds;

			if (particle.LifeTime >= 0)
			{
				Vector2D temp = Vector2D.Zero;
				// A zero position has no direction, so radial and tangential acceleration are
				// skipped.
				if (particle.Position.X != 0 || particle.Position.Y != 0)
					Vector2D.Normalize(ref particle.Position, out temp);

				// Tangent is the radial unit vector turned a quarter turn.
				Vector2D normTangent = new Vector2D(temp.Y, -temp.X);

				Vector2D.Multiply(ref temp, particle.RadialAccel, out temp);
				Vector2D.Multiply(ref normTangent, particle.TangentialAccel, out normTangent);

				Vector2D resultAccel;
				Vector2D.Add(ref normTangent, ref temp, out resultAccel);
				Vector2D.Add(ref Gravity, ref resultAccel, out resultAccel);
				Vector2D.Multiply(ref resultAccel, timeInSeconds, out resultAccel);
				Vector2D.Add(ref particle.Direction, ref resultAccel, out particle.Direction);

				Vector2D.Multiply(ref particle.Direction, timeInSeconds, out resultAccel);
				Vector2D.Add(ref particle.Position, ref resultAccel, out particle.Position);

				ColorF deltaColor;
				ColorF.Multiply(ref particle.DeltaColor, timeInSeconds, out deltaColor);

				ColorF.Add(ref particle.Color, ref deltaColor, out particle.Color);

				particle.Rotate += particle.DeltaRotate * timeInSeconds;
				particle.Size += particle.DeltaSize * timeInSeconds;
				particle.Frame += timeInSeconds * particle.FrameSpeed;

				return true;
			}

			return false;
		}

		protected void InitParticle(ref Particle particle)
		{
			// Init the position of the particle.  This is based on the source position of the particle emitter
			// plus a configured variance.  A random multiplier is used to determine the amount of variance
			// the particle has.
			float random = 1.0f - (float)_random.NextDouble() * 2.0f;
			// Variance factors are uniform in (-1, 1]; position is relative to the emitter while
			// EmitPosition fixes the origin.
			particle.EmitPosition.X = PositionVariance.X * random + EmitterPosition.X + WorldEmitterPosition.X;

			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			particle.EmitPosition.Y = PositionVariance.Y * random + EmitterPosition.Y + WorldEmitterPosition.Y;

			particle.Position = Vector2D.Zero;

			// Init the direction of the particle.  The newAngle is calculated using the angle passed in and the
			// angle variance.
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			float newAngle = MathHelper.ToRadians(Angle + AngleVariance * random);

			// Create a new Vector2 using the newAngle
			particle.Direction.X = MathHelper.Cos(newAngle);
			particle.Direction.Y = MathHelper.Sin(newAngle);

			// Transform the direction to the world emitter's transform
			Matrix2D.Multiply(ref WorldEmitterTransform, ref particle.Direction, out particle.Direction);

			// Calculate the velocity based on the speed passed in along with the speed variance
			random = 1.0f - (float)_random.NextDouble() * 2.0f;

			Vector2D.Multiply(ref particle.Direction, Speed + SpeedVariance * random, out particle.Direction);

			// Set the radial acceleration using the passed in acceleration plus variance
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			particle.RadialAccel = RadialAccel + RadialAccelVariance * random;

			// Set the tangential acceleration using the passed in acceleration plus variance
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			particle.TangentialAccel = TangentialAccel + TangentialAccelVariance * random;

			// Set the life of the particle using life plus the life variance
			particle.LifeTime = LifeTime + LifeTimeVariance * (float)_random.NextDouble();

			// Create the particle's color values using a random multiplier between -1.0f and 1.0f
			ColorF rndColor = new ColorF(1.0f - (float)_random.NextDouble() * 2.0f, 1.0f - (float)_random.NextDouble() * 2.0f, 1.0f - (float)_random.NextDouble() * 2.0f, 1.0f - (float)_random.NextDouble() * 2.0f);

			// Calculate the color with the following method:
			// startColor.r = base_startColor.r + varianceColor.r * random1to1()
			ColorF startColor;
			ColorF.Multiply(ref StartColorVariance, ref rndColor, out startColor);
			ColorF.Add(ref startColor, ref StartColor, out startColor);

			// Create another random color used to create the ending color value.
			rndColor = new ColorF(1.0f - (float)_random.NextDouble() * 2.0f, 1.0f - (float)_random.NextDouble() * 2.0f, 1.0f - (float)_random.NextDouble() * 2.0f, 1.0f - (float)_random.NextDouble() * 2.0f);

			// Calculate the color with the following method:
			// endColor.r = base_endColor.r + varianceEndColor.r * random1to1()
			ColorF endColor;
			ColorF.Multiply(ref EndColorVariance, ref rndColor, out endColor);
			ColorF.Add(ref endColor, ref EndColor, out endColor);

			// Calculate the delta color values based on start and end colors, along with the particle life time
			// deltaColors.r = (endColor.r - startColor.r) / particle life
			ColorF.Sub(ref endColor, ref startColor, out endColor);
			// A lifetime of 0 makes this and the size and rotation deltas divide by zero.
			ColorF.Divide(ref endColor, particle.LifeTime, out particle.DeltaColor);
			particle.Color = startColor;

			// Create the particle's size using a random multiplier between -1.0f and 1.0f
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			float particleSize = StartSize + StartSizeVariance * random;

			// Create the particle's size using a random multiplier between -1.0f and 1.0f
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			float particleEndSize = EndSize + EndSizeVariance * random;

			// Set the particle's size along with delta size
			particle.Size = particleSize;
			particle.DeltaSize = (particleEndSize - particleSize) / particle.LifeTime;

			// Create a random multiplier between -1 and 1 to use for creating the particle's rotation
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			float startRotation = StartRotate + StartRotateVariance * random;

			// Create a random multiplier between -1 and 1 to use for creating the particle's rotation
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			float endRotation = EndRotate + EndRotateVariance * random;

			// Set the particle's rotation using start rotation plus the variance, and the delta rotation
			// using the formula (endRotation - startRotation) / lifetime
			particle.Rotate = startRotation;
			particle.DeltaRotate = (endRotation - startRotation) / particle.LifeTime;
			
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			particle.Frame = StartFrame + StartFrameVariance * random;
			random = 1.0f - (float)_random.NextDouble() * 2.0f;
			particle.FrameSpeed = FrameSpeed + FrameSpeedVariance * random;
		}
	}
}
