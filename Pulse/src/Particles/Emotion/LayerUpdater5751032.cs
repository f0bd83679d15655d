/*
 * Steps one particle layer per frame, using Particle5750856 structs packed at the front of the
 * layer's byte buffer, with ParticlesCount live. Dead particles are removed by moving the last
 * live one into their slot. Each emitter context then spends its accumulated time on new
 * particles, one per EmissionRate seconds, up to MaxParticlesCount. This variant animates red,
 * green, blue and alpha, rotation, X size and an animation frame, on top of the radial, tangential
 * and gravity motion.
 */
using System;
using System.Runtime.CompilerServices;
using Pulse;
using Pulse.Particles.Emotion;

namespace Pulse.Particles.Emotion
{
    public class LayerUpdater5751032 : LayerUpdater
    {
        public unsafe override void Update(Layer layer, Random random, Vector2D origin, Matrix2D transform, float frameTime
        )
        {
            // Converts frameTime to seconds by multiplying by 0.001, so 33 becomes 0.033.
            float time = frameTime * 0.001f;
            fixed (byte* bytesPtr = layer.ParticlesData)
            {
                Particle5750856* particles = (Particle5750856*)bytesPtr;
                int i;
                // Swap-remove: after a death the last live particle takes slot i, and i-- makes
                // sure that moved particle is still stepped this frame.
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
                // With EmissionRate zero or less, no context gains elapsed time or emits anything.
                if (emissionRate > 0)
                {
                    for (int j = 0; j < layer.EmittersCount; j++)
                    {
                        float curTime = (emitterContexts[j].ElapsedTime += time);
                        // Duration -1 means the emitter never stops; any other value ends emission
                        // once ElapsedTime is past it.
                        if (emitter.Duration == -1 || curTime <= emitter.Duration)
                        {
                            // The accumulator keeps unspent time. Rate 0.1, carry 0.08 and frame
                            // 0.033 give 0.113, so one particle spawns and 0.013 carries over.
                            float emitCount = emitterContexts[j].EmitCount + time;
                            while (emitCount >= emissionRate && layer.ParticlesCount < layer.MaxParticlesCount)
                            {
                                emitCount -= emissionRate;
                                // Initializes the slot just past the live range. Since it is only
                                // counted if it survives its first step, a particle that dies at
                                // once leaves the slot to be overwritten.
                                InitParticle(random, layer, ref emitterContexts[j].Position, ref origin, ref transform, &particles[layer.ParticlesCount]);
                                // The first step uses the remaining accumulator time, which
                                // spreads several spawns from one frame along their paths.
                                if (StepParticle(emitter, &particles[layer.ParticlesCount], emitCount))
                                {
                                    layer.ParticlesCount++;
                                }
                            }
                            // Only reachable when the particle cap ended the loop early. Taking
                            // the modulo drops the backlog to under one interval, e.g. 0.27
                            // becomes 0.07 at rate 0.1.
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
        /// Returns false once LifeTime drops below zero, which tells Update to swap-remove the
        /// particle. Otherwise it adds radial, tangential and gravity acceleration to the velocity,
        /// then moves the position with the updated velocity, and advances every animated value by
        /// its per-second delta.
        /// </summary>
        protected unsafe bool StepParticle(Emitter description, Particle5750856* particle, float timeInSeconds)
        {
            particle->LifeTime -= timeInSeconds;
            if (particle->LifeTime >= 0)
            {
                Vector2D acceleration = Vector2D.Zero;
                // Normalizing needs a nonzero position, so at (0,0) only gravity accelerates the
                // particle.
                if (particle->Position.X != 0f || particle->Position.Y != 0f)
                {
                    Vector2D particleDirection;
                    Vector2D.Normalize(ref particle->Position, out particleDirection);
                    // Perpendicular to the radial direction: a direction of (0,1) gives a tangent
                    // of (1,0).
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
                particle->ColorB = particle->ColorB + particle->DeltaColorB * timeInSeconds;
                particle->ColorA = particle->ColorA + particle->DeltaColorA * timeInSeconds;

                particle->Rotate = particle->Rotate + particle->DeltaRotate * timeInSeconds;
                // Only the X size is stored and animated.
                particle->SizeX = particle->SizeX + particle->DeltaSizeX * timeInSeconds;
                // Frame grows by FrameSpeed per second and is not wrapped or clamped here.
                particle->Frame += timeInSeconds * particle->FrameSpeed;

                return true;
            }
            return false;
        }
        /// <summary>
        /// Fills every field of the particle from the emitter, drawing one random number per varied
        /// value in a fixed order. With a seeded Random, reordering these draws changes every
        /// particle produced.
        /// </summary>
        unsafe protected void InitParticle(Random random, Layer layer, ref Vector2D position, ref Vector2D origin, ref Matrix2D transform, Particle5750856* particle)
        {
            particle->EmitPosition.X = position.X;
            particle->EmitPosition.Y = position.Y;

            Emitter emitter = layer.Emitter;

            // The spawn offset lies in [-variance, variance) per axis, relative to origin. It is
            // then passed through transform's 2x2 part (A, B, C, D).
            float rx = (float)random.NextDouble();
            float xv_x = emitter.PositionVariance.X * (rx * 2 - 1);
            float x = xv_x + emitter.EmitterPosition.X - origin.X;

            float ry = (float)random.NextDouble();
            float yv_x = emitter.PositionVariance.Y * (ry * 2 - 1);
            float y = yv_x + emitter.EmitterPosition.Y - origin.Y;

            particle->Position.X = transform.A * x + transform.B * y;
            particle->Position.Y = transform.C * x + transform.D * y;

            // This draw, like the ones after it, gives a factor in (-1, 1] that scales each
            // variance around its base value.
            ry = 1 - (float)random.NextDouble() * 2;
            // The angle is in degrees before conversion. The resulting unit vector is transformed
            // like the position and then multiplied by the varied speed.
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

            // Lifetime variance is one-sided, adding between 0 and LifeTimeVariance.
            particle->LifeTime = emitter.LifeTime + emitter.LifeTimeVariance * (float)random.NextDouble();

            // Multiplying by this inverse turns each start-to-end difference into a per-second
            // rate. For example, size 10 to 30 over lifetime 4 gives DeltaSizeX 5. A lifetime of 0
            // makes it infinite.
            float _lifeTimeInv = 1f / particle->LifeTime;

            ColorF startColor = emitter.StartColor;
            ColorF endColor = emitter.EndColor;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->ColorR = startColor.R + emitter.StartColorVariance.R * ry;
            ry = 1 - (float)random.NextDouble() * 2;
            // The start and end of each channel draw separate variances, so a particle's color
            // path varies in both where it begins and where it ends.
            particle->DeltaColorR = (endColor.R + emitter.EndColorVariance.R * ry - particle->ColorR) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->ColorG = startColor.G + emitter.StartColorVariance.G * ry;
            ry = 1 - (float)random.NextDouble() * 2;
            particle->DeltaColorG = (endColor.G + emitter.EndColorVariance.G * ry - particle->ColorG) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->ColorB = startColor.B + emitter.StartColorVariance.B * ry;
            ry = 1 - (float)random.NextDouble() * 2;
            particle->DeltaColorB = (endColor.B + emitter.EndColorVariance.B * ry - particle->ColorB) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->ColorA = startColor.A + emitter.StartColorVariance.A * ry;
            ry = 1 - (float)random.NextDouble() * 2;
            particle->DeltaColorA = (endColor.A + emitter.EndColorVariance.A * ry - particle->ColorA) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            // Only the X components of StartSize and EndSize are read.
            particle->SizeX = emitter.StartSize.X + emitter.StartSizeVariance.X * ry;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->DeltaSizeX = (emitter.EndSize.X + emitter.EndSizeVariance.X * ry - particle->SizeX) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->Rotate = emitter.StartRotate + emitter.StartRotateVariance * ry;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->DeltaRotate = (emitter.EndRotate + emitter.EndRotateVariance * ry - particle->Rotate) * _lifeTimeInv;

            ry = 1 - (float)random.NextDouble() * 2;
            // The starting frame and its speed each get their own variance. Frame then advances
            // linearly in StepParticle for the particle's whole life.
            particle->Frame = emitter.StartFrame + emitter.StartFrameVariance * ry;

            ry = 1 - (float)random.NextDouble() * 2;
            particle->FrameSpeed = emitter.FrameSpeed + emitter.FrameSpeedVariance * ry;
        }
    }
}
