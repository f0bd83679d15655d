/*
 * Advances one layer of Particle7848008 records by one frame and emits new ones. Velocity comes
 * from an angle and a speed, with radial and tangential acceleration about the emit point plus
 * gravity. Colour, rotation, width, height and sprite frame change linearly over each particle's
 * life. Update steps all live particles, removing dead ones by swapping in the last live record.
 * It then lets each emitter context spawn particles past ParticlesCount. InitParticle fills each
 * fresh record, and StepParticle ages existing particles and advances newborns by their leftover
 * time.
 */
using System;
using static Pulse.Particles.Emotion.ParticlesFlags;

namespace Pulse.Particles.Emotion
{
	// Affected by AffectFlags: Direction | Angle | Speed | Acceleration | Gravity | ColorR | ColorG | ColorB | ColorA | Rotate | SizeX | SizeY | Frame

    public class LayerUpdater7848184 : LayerUpdater
    {
        public override unsafe void Update(Layer layer, Random random, Vector2D origin, Matrix2D transform, float frameTime)
        {
            // Converts milliseconds to seconds for all the per-second deltas below.
            float timeInSeconds = frameTime * 0.001f;
            fixed(byte* particlesData = layer.ParticlesData)
            {
                Particle7848008* particles = (Particle7848008*)particlesData;
                for (int particleIndex = 0; particleIndex < layer.ParticlesCount; particleIndex++)
                {
                    // On death the last live record overwrites this slot, and the index is
                    // decremented so that record is stepped too. Each live particle is stepped
                    // once per call, and order is not preserved.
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
                        // Each emitter context keeps its own elapsed time and leftover emit time,
                        // but all contexts share one Emitter description. Duration -1 removes the
                        // time limit.
                        float elapsedTime = emitterContexts[emitterIndex].ElapsedTime += timeInSeconds;
                        if (emitter.Duration == -1 || elapsedTime <= emitter.Duration)
                        {
                            // Leftover seconds plus this frame are spent in steps of rate. For
                            // example, rate 0.1 with 0.35 accumulated spawns three particles and
                            // keeps about 0.05.
                            float emitCount = emitterContexts[emitterIndex].EmitCount + timeInSeconds;
                            while (emitCount >= rate && layer.ParticlesCount < layer.MaxParticlesCount)
                            {
                                emitCount -= rate;
                                InitParticle(random, layer, ref emitterContexts[emitterIndex].Position, ref origin, ref transform, particles + layer.ParticlesCount);
                                // Stepping by the remaining emitCount places newborns along their
                                // paths as if born at staggered times within the frame. A newborn
                                // with a shorter lifetime than that is dropped by leaving
                                // ParticlesCount unchanged.
                                if (StepParticle(emitter, particles + layer.ParticlesCount, emitCount))
                                {
                                    layer.ParticlesCount++;
                                }
                            }
                            // This is true only when the loop stopped on a full layer. The modulo
                            // discards whole missed intervals so the backlog is never spawned
                            // later.
                            if (emitCount >= rate)
                                emitCount %= rate;
                            emitterContexts[emitterIndex].EmitCount = emitCount;
                        }
                    }
                }
            }
        }
        
        protected unsafe bool StepParticle(Emitter description, Particle7848008* particle, float timeInSeconds)
        {
            particle->LifeTime -= timeInSeconds;
            if (particle->LifeTime >= 0.0f)
            {
				Vector2D force = Vector2D.Zero;
                // A particle exactly at the centre gets no radial or tangential force, which
                // avoids normalising a zero vector.
                if (particle->Position.X != 0 || particle->Position.Y != 0)
                {
                    Vector2D radial;
                    Vector2D.Normalize(ref particle->Position, out radial);
                    // Tangential is radial turned a quarter turn; for example, radial (1, 0) gives
                    // (0, -1). A positive RadialAccel pushes outward.
                    var tangential = new Vector2D(radial.Y, -radial.X);
                    radial.X *= particle->RadialAccel;
                    radial.Y *= particle->RadialAccel;
                    tangential.X *= particle->TangentialAccel;
                    tangential.Y *= particle->TangentialAccel;
                    force.X = radial.X + tangential.X;
                    force.Y = radial.Y + tangential.Y;
                }
                // Gravity comes from the shared emitter description, so changing it affects every
                // live particle of the layer at once.
                force.X += description.Gravity.X;
                force.Y += description.Gravity.Y;
                particle->Direction.X += force.X * timeInSeconds;
                particle->Direction.Y += force.Y * timeInSeconds;
                particle->Position.X += particle->Direction.X * timeInSeconds;
                particle->Position.Y += particle->Direction.Y * timeInSeconds;
                // Colour, rotation and sizes change at constant per-second rates set in
                // InitParticle, so they near their end values as LifeTime nears zero.
                particle->ColorR += particle->DeltaColorR * timeInSeconds;
                particle->ColorG += particle->DeltaColorG * timeInSeconds;
                particle->ColorB += particle->DeltaColorB * timeInSeconds;
                particle->ColorA += particle->DeltaColorA * timeInSeconds;
                particle->Rotate += particle->DeltaRotate * timeInSeconds;
                particle->SizeX += particle->DeltaSizeX * timeInSeconds;
                particle->SizeY += particle->DeltaSizeY * timeInSeconds;
                // Frame is not wrapped here and grows without limit. The renderer wraps it by the
                // frame count.
                particle->Frame += timeInSeconds * particle->FrameSpeed;
                return true;
            }
            return false;
        }

        protected unsafe void InitParticle(Random random, Layer layer, ref Vector2D position, ref Vector2D origin, ref Matrix2D transform, Particle7848008* particle)
        {
            // Each call consumes 23 NextDouble draws in a fixed order, so reordering them changes
            // the particles a seeded Random produces.
            particle->EmitPosition.X = position.X;
            particle->EmitPosition.Y = position.Y;
            Emitter lt = layer.Emitter;
            float hlf_positionVarX = (float)random.NextDouble() * 2.0f - 1.0f;
            float positionVarX = lt.PositionVariance.X * hlf_positionVarX;
            float positionX = positionVarX + lt.EmitterPosition.X - origin.X;
            float hlf_positionVarY = (float)random.NextDouble() * 2.0f - 1.0f;
            float positionVarY = lt.PositionVariance.Y * hlf_positionVarY;
            float positionY = positionVarY + lt.EmitterPosition.Y - origin.Y;
            particle->Position.X = transform.A * positionX + transform.B * positionY;
            particle->Position.Y = transform.C * positionX + transform.D * positionY;
            // Angle is in degrees with ±AngleVariance. For example, Angle 90 with no variance
            // gives the unit vector (0, 1) before the transform, and the result is then scaled by
            // speed.
            float hlf_angleVar = 1.0f - (float)random.NextDouble() * 2.0f;
            float angle = (float)MathHelper.ToRadians(lt.Angle + lt.AngleVariance * hlf_angleVar);
            float acos = MathHelper.Cos(angle);
            float asin = MathHelper.Sin(angle);
            particle->Direction.X = transform.A * acos + transform.B * asin;
            particle->Direction.Y = transform.C * acos + transform.D * asin;
            float alfa = 1.0f - (float)random.NextDouble() * 2.0f;
            float speed = lt.Speed + lt.SpeedVariance * alfa;
            particle->Direction.X *= speed;
            particle->Direction.Y *= speed;
            float hlf_radialAccelVar = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->RadialAccel = lt.RadialAccel + lt.RadialAccelVariance * hlf_radialAccelVar;
            float hlf_tangAccelVar = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->TangentialAccel = lt.TangentialAccel + lt.TangentialAccelVariance * hlf_tangAccelVar;
            // LifeTime variance is added with a factor in [0, 1), so lifetimes only lengthen.
            // invLifeTime turns each start-to-end difference into a per-second rate.
            particle->LifeTime = lt.LifeTime + lt.LifeTimeVariance * (float)random.NextDouble();
            float invLifeTime = 1.0f / particle->LifeTime;
            ColorF startCol = lt.StartColor;
            ColorF endCol = lt.EndColor;
            float colorAlfa;
            // The start and end of each channel use separate random draws. For example, start R 1,
            // end R 0 and life 2 give DeltaColorR -0.5 per second.
            colorAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->ColorR = startCol.R + lt.StartColorVariance.R * colorAlfa;
            colorAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->DeltaColorR = (endCol.R + lt.EndColorVariance.R * colorAlfa - particle->ColorR) * invLifeTime;
            colorAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->ColorG = startCol.G + lt.StartColorVariance.G * colorAlfa;
            colorAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->DeltaColorG = (endCol.G + lt.EndColorVariance.G * colorAlfa - particle->ColorG) * invLifeTime;
            colorAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->ColorB = startCol.B + lt.StartColorVariance.B * colorAlfa;
            colorAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->DeltaColorB = (endCol.B + lt.EndColorVariance.B * colorAlfa - particle->ColorB) * invLifeTime;
            colorAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->ColorA = startCol.A + lt.StartColorVariance.A * colorAlfa;
            colorAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->DeltaColorA = (endCol.A + lt.EndColorVariance.A * colorAlfa - particle->ColorA) * invLifeTime;
            float sizeAlfa;
            sizeAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->SizeX = lt.StartSize.X + lt.StartSizeVariance.X * sizeAlfa;
            sizeAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->DeltaSizeX = (lt.EndSize.X + lt.EndSizeVariance.X * sizeAlfa - particle->SizeX) * invLifeTime;
            sizeAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->SizeY = lt.StartSize.Y + lt.StartSizeVariance.Y * sizeAlfa;
            sizeAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->DeltaSizeY = (lt.EndSize.Y + lt.EndSizeVariance.Y * sizeAlfa - particle->SizeY) * invLifeTime;
            float rotateAlfa;
            rotateAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->Rotate = lt.StartRotate + lt.StartRotateVariance * rotateAlfa;
            rotateAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->DeltaRotate = (lt.EndRotate + lt.EndRotateVariance * rotateAlfa - particle->Rotate) * invLifeTime;
            // FrameSpeed is in frames per second and, unlike the other deltas, is not tied to
            // lifetime.
            float frameAlfa;
            frameAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->Frame = lt.StartFrame + lt.StartFrameVariance * frameAlfa;
            frameAlfa = 1.0f - (float)random.NextDouble() * 2.0f;
            particle->FrameSpeed = lt.FrameSpeed + lt.FrameSpeedVariance * frameAlfa;
        }
    }
}
