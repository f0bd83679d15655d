/*
 * Advances one particle layer by a frame. It ages and moves the existing particles, then emits new
 * ones from each emitter context. The particles are Particle442440 structs overlaid on the layer's
 * byte buffer, with ParticlesCount live ones packed at the front. Emission adds elapsed seconds to
 * each context's EmitCount and spends EmissionRate seconds per new particle, so EmissionRate acts
 * as the interval between spawns. Each new particle is set up by InitParticle and then stepped by
 * the time left in the accumulator. This variant animates position, velocity, red, green, alpha
 * and rotation.
 */
using System;
using System.Runtime.CompilerServices;
using Pulse;
using Pulse.Particles.Emotion;

namespace Pulse.Particles.Emotion
{
	public class LayerUpdater442616 : LayerUpdater
    {
        public unsafe override void Update(Layer layer, Random random, Vector2D origin, Matrix2D transform, float frameTime)
        {
            // frameTime is scaled by 0.001, so 16 becomes 0.016 seconds, the unit StepParticle and
            // the emitter timings use.
            float time = frameTime * 0.001f;
            fixed (byte* bytesPtr = layer.ParticlesData)
            {
                Particle442440* particles = (Particle442440*)bytesPtr;
                int i;
                // A dead particle is replaced by the last live one, and i is stepped back so that
                // moved particle is also advanced this frame. With 3 particles, if slot 0 dies,
                // the count drops to 2, slot 2 is copied into slot 0, and slot 0 is checked again.
                // The order of the particles is not preserved.
                for (i = 0; i < layer.ParticlesCount; i++)
                {
                    if (!StepParticle(layer.Emitter, &particles[i], time))
                    {
                        layer.ParticlesCount--;
                        particles[i] = particles[layer.ParticlesCount];
                        i--;
                    }
                }

                Emitter emitter = layer.Emitter;
                EmitterContext[] emitterContexts = layer.EmitterContexts;
                float emissionRate = emitter.EmissionRate;
                // A non-positive EmissionRate turns off emission entirely, and ElapsedTime also
                // stops advancing because it is only updated inside this block.
                if (emissionRate > 0)
                {
                    for (int j = 0; j < layer.EmittersCount; j++)
                    {
                        float curTime = (emitterContexts[j].ElapsedTime += time);
                        // A Duration of -1 means the emitter emits for as long as the layer runs.
                        // Otherwise emission stops once ElapsedTime passes Duration: with Duration
                        // 2, a frame that brings ElapsedTime to 2.01 emits nothing.
                        if (emitter.Duration == -1 || curTime <= emitter.Duration)
                        {
                            // Time not yet spent on a particle carries over between frames. With
                            // rate 0.05, EmitCount 0.03 and a 0.016 frame, the total is 0.046 and
                            // nothing spawns. On the next frame it reaches 0.062, one particle
                            // spawns, and 0.012 remains.
                            float emitCount = emitterContexts[j].EmitCount + time;
                            // The MaxParticlesCount cap stops spawning even if time is still owed.
                            // The surplus is reduced below.
                            while (emitCount >= emissionRate && layer.ParticlesCount < layer.MaxParticlesCount)
                            {
                                emitCount -= emissionRate;
                                // Writes into the first slot past the live particles, so the
                                // buffer must hold MaxParticlesCount structs.
                                InitParticle(random, layer, ref emitterContexts[j].Position, ref origin, ref transform, &particles[layer.ParticlesCount]);
                                // Particles spawned earlier in the loop see a larger leftover and
                                // so start further along their path. If this step already ends the
                                // particle's life, the count is not raised and the same slot is
                                // reused on the next pass.
                                if (StepParticle(emitter, &particles[layer.ParticlesCount], emitCount))
                                {
                                    layer.ParticlesCount++;
                                }
                            }
                            // Only true when the cap ended the loop. The modulo keeps just the
                            // fraction of one interval, so freed slots do not cause a burst. With
                            // rate 0.1, 0.35 becomes 0.05.
                            if (emitCount >= emissionRate)
                            {
                                emitCount %= emissionRate;
                            }
                            emitterContexts[j].EmitCount = emitCount;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Subtracts the step from LifeTime and returns false once it goes below zero; a LifeTime
        /// of exactly 0 still counts as alive. Acceleration is radial (along the normalized
        /// position) plus tangential (perpendicular to it) plus the emitter's gravity. Velocity is
        /// updated before position, so the position moves with the new velocity.
        /// </summary>
        protected unsafe bool StepParticle(Emitter description, Particle442440* particle, float timeInSeconds)
        {
            particle->LifeTime -= timeInSeconds;
            if (particle->LifeTime >= 0)
            {
                Vector2D acceleration = Vector2D.Zero;
                // At exactly (0,0) there is no direction to normalize, so only gravity applies.
                if (particle->Position.X != 0f || particle->Position.Y != 0f)
                {
                    Vector2D particleDirection;
                    Vector2D.Normalize(ref particle->Position, out particleDirection);
                    // Rotates the unit direction a quarter turn: (1,0) becomes (0,-1).
                    Vector2D tangential = new Vector2D(particleDirection.Y, -particleDirection.X);
                    particleDirection.X *= particle->RadialAccel;
                    particleDirection.Y *= particle->RadialAccel;
                    tangential.X *= particle->TangentialAccel;
                    tangential.Y *= particle->TangentialAccel;
                    acceleration.X = particleDirection.X + tangential.X;
                    acceleration.Y = particleDirection.Y + tangential.Y;
                }

                acceleration.X = acceleration.X + description.Gravity.X;
                acceleration.Y = acceleration.Y + description.Gravity.Y;
                particle->Direction.X = particle->Direction.X + acceleration.X * timeInSeconds;
                particle->Direction.Y = particle->Direction.Y + acceleration.Y * timeInSeconds;
                particle->Position.X = particle->Position.X + particle->Direction.X * timeInSeconds;
                particle->Position.Y = particle->Position.Y + particle->Direction.Y * timeInSeconds;

                particle->ColorR = particle->ColorR + particle->DeltaColorR * timeInSeconds;
                particle->ColorG = particle->ColorG + particle->DeltaColorG * timeInSeconds;
                particle->ColorA = particle->ColorA + particle->DeltaColorA * timeInSeconds;

                particle->Rotate = particle->Rotate + particle->DeltaRotate * timeInSeconds;

                return true;
            }
            return false;
        }
        unsafe protected void InitParticle(Random random, Layer layer, ref Vector2D position, ref Vector2D origin, ref Matrix2D transform, Particle442440* particle)
        {
            particle->EmitPosition.X = position.X;
            particle->EmitPosition.Y = position.Y;

            Emitter emitter = layer.Emitter;

            // Each offset lies in [-variance, variance) and is taken relative to origin. The
            // offset is then mapped through the A, B, C, D part of transform, with no translation.
            float rx = (float)random.NextDouble();
            float xv_x = emitter.PositionVariance.X * (rx * 2 - 1);
            float x = xv_x + emitter.EmitterPosition.X - origin.X;

            float ry = (float)random.NextDouble();
            float yv_x = emitter.PositionVariance.Y * (ry * 2 - 1);
            float y = yv_x + emitter.EmitterPosition.Y - origin.Y;

            particle->Position.X = transform.A * x + transform.B * y;
            particle->Position.Y = transform.C * x + transform.D * y;

            // 1 - 2*NextDouble lies in (-1, 1]. The same pattern spreads each value below around
            // its base.
            ry = 1 - (float)random.NextDouble() * 2;
            // Emitter angles are in degrees. The direction is built from the varied angle, passed
            // through the same 2x2 transform, and then scaled by speed.
            float angle = MathHelper.ToRadians(emitter.Angle + emitter.AngleVariance * ry);
            float dx = MathHelper.Cos(angle);
            float dy = MathHelper.Sin(angle);

            particle->Direction.X = transform.A * dx + transform.B * dy;
            particle->Direction.Y = transform.C * dx + transform.D * dy;

            ry = 1 - (float)random.NextDouble() * 2;
            float speed = emitter.Speed + emitter.SpeedVariance * ry;

            particle->Direction.X *= speed;
            particle->Direction.Y *= speed;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->RadialAccel = emitter.RadialAccel + emitter.RadialAccelVariance * ry;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->TangentialAccel = emitter.TangentialAccel + emitter.TangentialAccelVariance * ry;

            // The lifetime variance only adds: the result lies in [LifeTime, LifeTime +
            // LifeTimeVariance).
            particle->LifeTime = emitter.LifeTime + emitter.LifeTimeVariance * (float)random.NextDouble();

            // Per-second deltas are scaled by 1/lifetime so each value reaches its end target when
            // the particle dies. With start alpha 1, end alpha 0 and lifetime 2, DeltaColorA is
            // -0.5. A lifetime of 0 makes this factor infinite.
            float _lifeTimeInv = 1f / particle->LifeTime;

            ColorF startColor = emitter.StartColor;
            ColorF endColor = emitter.EndColor;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->ColorR = startColor.R + emitter.StartColorVariance.R * ry;
            ry = 1 - (float)random.NextDouble() * 2;
            // The end value draws its own random variance, independent of the start value's draw.
            particle->DeltaColorR = (endColor.R + emitter.EndColorVariance.R * ry - particle->ColorR) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->ColorG = startColor.G + emitter.StartColorVariance.G * ry;
            ry = 1 - (float)random.NextDouble() * 2;
            particle->DeltaColorG = (endColor.G + emitter.EndColorVariance.G * ry - particle->ColorG) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->ColorA = startColor.A + emitter.StartColorVariance.A * ry;
            ry = 1 - (float)random.NextDouble() * 2;
            particle->DeltaColorA = (endColor.A + emitter.EndColorVariance.A * ry - particle->ColorA) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            // Rotation uses the same start-and-delta scheme as the colors.
            particle->Rotate = emitter.StartRotate + emitter.StartRotateVariance * ry;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->DeltaRotate = (emitter.EndRotate + emitter.EndRotateVariance * ry - particle->Rotate) * _lifeTimeInv;
        }    
    }
}
