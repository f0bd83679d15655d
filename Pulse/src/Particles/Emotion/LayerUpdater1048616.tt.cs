/*
 * Advances one layer of Particle1048584 records by one frame. It moves particles in straight
 * lines, changes their single size, removes those whose lifetime has run out, and emits new ones.
 * Update first steps every live particle. It then lets each emitter context spawn particles into
 * the free tail of the buffer, stepping each newborn by its leftover time. ParticlesCount is the
 * boundary between live and free slots.
 */
using System;
using static Pulse.Particles.Emotion.ParticlesFlags;

namespace Pulse.Particles.Emotion
{
	// Affected by AffectFlags: Direction | Speed | SizeX
	// Not affected by AffectFlags: Angle | Acceleration | Gravity | ColorR | ColorG | ColorB | ColorA | Rotate | SizeY | Frame

    public class LayerUpdater1048616 : LayerUpdater
    {
        public override unsafe void Update(Layer layer, Random random, Vector2D origin, Matrix2D transform, float frameTime)
        {
            // frameTime is in milliseconds, and everything below works in seconds.
            float timeInSeconds = frameTime * 0.001f;
            fixed(byte* particlesData = layer.ParticlesData)
            {
                Particle1048584* particles = (Particle1048584*)particlesData;
                for (int particleIndex = 0; particleIndex < layer.ParticlesCount; particleIndex++)
                {
                    // A dead particle is overwritten by the last live one, and the index steps
                    // back so the moved particle is updated in this same pass. Particle order is
                    // not kept.
                    if (!StepParticle(layer.Emitter, particles + particleIndex, timeInSeconds))
                    {
                        layer.ParticlesCount--;
                        particles[particleIndex] = particles[layer.ParticlesCount];
                        particleIndex--;
                    }
                }
                Emitter emitter = layer.Emitter;
                EmitterContext[] emitterContexts = layer.EmitterContexts;
                float rate = emitter.EmissionRate;
                if (rate > 0.0f)
                {
                    for (int emitterIndex = 0; emitterIndex < layer.EmittersCount; ++emitterIndex)
                    {
                        // Elapsed time keeps growing even after Duration has passed. A Duration of
                        // -1 means the emitter never stops.
                        float elapsedTime = emitterContexts[emitterIndex].ElapsedTime += timeInSeconds;
                        if (emitter.Duration == -1 || elapsedTime <= emitter.Duration)
                        {
                            // EmitCount holds leftover seconds, and each particle costs rate
                            // seconds. Example: rate 0.25, leftover 0.1 and a 0.5 s frame give
                            // 0.6, so two particles are made and 0.1 is kept.
                            float emitCount = emitterContexts[emitterIndex].EmitCount + timeInSeconds;
                            while (emitCount >= rate && layer.ParticlesCount < layer.MaxParticlesCount)
                            {
                                emitCount -= rate;
                                InitParticle(random, layer, ref emitterContexts[emitterIndex].Position, ref origin, ref transform, particles + layer.ParticlesCount);
                                // The newborn is advanced by the time still left after it. If that
                                // step kills it, the count is not raised and the slot is reused.
                                if (StepParticle(emitter, particles + layer.ParticlesCount, emitCount))
                                {
                                    layer.ParticlesCount++;
                                }
                            }
                            // This is reached only when the layer is full. Whole intervals are
                            // dropped, so a backlog does not burst out once space frees up.
                            if (emitCount >= rate)
                                emitCount %= rate;
                            emitterContexts[emitterIndex].EmitCount = emitCount;
                        }
                    }
                }
            }
        }
        
        protected unsafe bool StepParticle(Emitter description, Particle1048584* particle, float timeInSeconds)
        {
            particle->LifeTime -= timeInSeconds;
            if (particle->LifeTime >= 0.0f)
            {
				Vector2D force = Vector2D.Zero;
                particle->Direction.X += force.X * timeInSeconds;
                particle->Direction.Y += force.Y * timeInSeconds;
                particle->Position.X += particle->Direction.X * timeInSeconds;
                particle->Position.Y += particle->Direction.Y * timeInSeconds;
                particle->SizeX += particle->DeltaSizeX * timeInSeconds;
                return true;
            }
            return false;
        }

        protected unsafe void InitParticle(Random random, Layer layer, ref Vector2D position, ref Vector2D origin, ref Matrix2D transform, Particle1048584* particle)
        {
            particle->EmitPosition.X = position.X;
            particle->EmitPosition.Y = position.Y;
            Emitter lt = layer.Emitter;
            // Jitter is uniform in [-1, 1) times PositionVariance. It is offset by EmitterPosition
            // minus origin and then passed through the transform's 2x2 part.
            float hlf_positionVarX = (float)random.NextDouble() * 2.0f - 1.0f;
            float positionVarX = lt.PositionVariance.X * hlf_positionVarX;
            float positionX = positionVarX + lt.EmitterPosition.X - origin.X;
            float hlf_positionVarY = (float)random.NextDouble() * 2.0f - 1.0f;
            float positionVarY = lt.PositionVariance.Y * hlf_positionVarY;
            float positionY = positionVarY + lt.EmitterPosition.Y - origin.Y;
            particle->Position.X = transform.A * positionX + transform.B * positionY;
            particle->Position.Y = transform.C * positionX + transform.D * positionY;
            // Direction is the same jitter plus DirectionOrigin, transformed and then multiplied
            // by speed. It is not normalised, so its length varies with the jitter.
            float dirX = positionVarX + lt.DirectionOrigin.X;
            float dirY = positionVarY + lt.DirectionOrigin.Y;
            particle->Direction.X = transform.A * dirX + transform.B * dirY;
            particle->Direction.Y = transform.C * dirX + transform.D * dirY;
            float alfa = 1.0f - (float)random.NextDouble() * 2.0f;
            float speed = lt.Speed + lt.SpeedVariance * alfa;
            particle->Direction.X *= speed;
            particle->Direction.Y *= speed;
            // The LifeTime variance can only lengthen life. DeltaSizeX spreads the size change
            // over that life; for example, start 10, end 30 and life 2 give 10 units per second.
            particle->LifeTime = lt.LifeTime + lt.LifeTimeVariance * (float)random.NextDouble();
            float invLifeTime = 1.0f / particle->LifeTime;
            float sizeAlfa;
            sizeAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->SizeX = lt.StartSize.X + lt.StartSizeVariance.X * sizeAlfa;
            sizeAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->DeltaSizeX = (lt.EndSize.X + lt.EndSizeVariance.X * sizeAlfa - particle->SizeX) * invLifeTime;
        }
    }
}
