/*
 * Turns every particle of a particle system into a textured quad in one batch. For each particle
 * it picks a frame from the sheet by the particle's frame number, multiplies the particle colour
 * by the caller's colour, and sizes the quad from the particle size and the frame's trim. It then
 * rotates the quad around the particle and writes four vertices straight into the batcher's
 * buffer. SpriteFrameSheet must be set before Render, or the call does nothing. ParticleSystem is
 * given to the constructor and read again on every call.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Particles;

namespace Pulse.Renderers
{
    /// <summary>
    /// Writes every particle of the system as one textured quad into a single batch.
    /// </summary>
    public class ParticleRenderer
    {
        #region Public

        /// <summary>
        /// Every particle is drawn with this sheet's single Texture, using the UVs of the frame
        /// picked for it. While it is null, Render writes nothing.
        /// </summary>
        public SpriteFrameSheet SpriteFrameSheet;
        /// <summary>
        /// Render reads ParticleCount and Particles from this on each call, so changes to the
        /// system show up on the next render.
        /// </summary>
        public IParticleSystem ParticleSystem;

        #endregion



        public ParticleRenderer(IParticleSystem particleSystem)
        {
            ParticleSystem = particleSystem;
        }



        /// <summary>
        /// Exactly particleCount quads are reserved and then written through a raw pointer, four
        /// vertices per particle. Particles must hold at least that many entries.
        /// </summary>
        public unsafe void Render(Vector2D position, ColorF color, IQuadBatcher batcher)
        {
            if (SpriteFrameSheet != null)
            {
                Texture2D texture = SpriteFrameSheet.Texture;
                // PrepareBatch and AllocBuffer both get particleCount, and the loop below writes
                // exactly four vertices for each of those particles.
                int particleCount = ParticleSystem.ParticleCount;
                batcher.PrepareBatch(texture, particleCount);
                VertexPosition2DColorFTexture* vertices = (VertexPosition2DColorFTexture*)batcher.AllocBuffer(particleCount);

                Particle[] particles = ParticleSystem.Particles;
                // The same particleColor is reused for every particle, and all four channels are
                // overwritten before it is stored.
                ColorF particleColor = ColorF.White;
                int frameCount = SpriteFrameSheet.FrameCount;
                double frameMod = SpriteFrameSheet.InverseFrameCount;

                for (int i = 0; i < particleCount; i++)
                {
                    Particle particle = particles[i];

                    // Get frame
                    int frame = MathHelper.Mod((int)particle.Frame, frameCount, frameMod);
                    // The mod can return a negative value for a negative frame number, so one
                    // frameCount is added to bring it into range.
                    if (frame < 0)
                        frame += frameCount;

                    // Calculate color
                    particleColor.R = particle.Color.R * color.R;
                    // Like R above, each channel is the particle's channel times the caller's, so
                    // particle alpha 0.5 under color alpha 0.8 gives 0.4.
                    particleColor.G = particle.Color.G * color.G;
                    particleColor.B = particle.Color.B * color.B;
                    particleColor.A = particle.Color.A * color.A;

                    // Get frame
                    SpriteFrame spriteFrame = SpriteFrameSheet.FrameArray[frame];

                    // Get destination
                    float f1 = particle.Size * spriteFrame.InverseWidth;
                    float f2 = particle.Size * spriteFrame.InverseHeight;
                    // Subtracting half the size centres the quad on the particle position before
                    // it is rotated.
                    float f3 = particle.Size * 0.5f;
                    // f1 and f2 turn frame pixels into quad units. Example: Size 32, Width 64,
                    // SourceWidth 48 and Offset.X 8 give f1 0.5 and f3 16, so left = -16 + 4 = -12
                    // and right = -16 + 24 + 4 = 12. The trimmed margins keep their place in the
                    // quad.
                    float left = -f3 + spriteFrame.Offset.X * f1;
                    float top = -f3 + spriteFrame.Offset.Y * f2;
                    float right = -f3 + spriteFrame.SourceWidth * f1 + spriteFrame.Offset.X * f1;
                    float bottom = -f3 + spriteFrame.SourceHeight * f2 + spriteFrame.Offset.Y * f2;

                    // Get source
                    float left2 = spriteFrame.U1;
                    float top2 = spriteFrame.V1;
                    float right2 = spriteFrame.U2;
                    float bottom2 = spriteFrame.V2;

                    // Get translation
                    float refX = position.X + particle.Position.X + particle.EmitPosition.X;
                    // The quad's pivot is the sum of the render position, the particle's Position
                    // and its EmitPosition.
                    float refY = position.Y + particle.Position.Y + particle.EmitPosition.Y;

                    // Get rotation
                    float ro = MathHelper.ToRadians(particle.Rotate);
                    // Rotate is converted from degrees once per particle. Each corner is then
                    // turned by x·cos − y·sin and x·sin + y·cos, and written in the order
                    // left-bottom, left-top, right-top, right-bottom with matching UV corners.
                    float cos = MathHelper.Cos(ro);
                    float sin = MathHelper.Sin(ro);

                    // Set vertices
                    (*vertices).Position.X = refX + (cos * left + -sin * bottom);
                    (*vertices).Position.Y = refY + (sin * left + cos * bottom);
                    (*vertices).TextureCoordinates.X = left2;
                    (*vertices).TextureCoordinates.Y = bottom2;
                    (*vertices).Color = particleColor;
                    vertices++;

                    (*vertices).Position.X = refX + (cos * left + -sin * top);
                    (*vertices).Position.Y = refY + (sin * left + cos * top);
                    (*vertices).TextureCoordinates.X = left2;
                    (*vertices).TextureCoordinates.Y = top2;
                    (*vertices).Color = particleColor;
                    vertices++;

                    (*vertices).Position.X = refX + (cos * right + -sin * top);
                    (*vertices).Position.Y = refY + (sin * right + cos * top);
                    (*vertices).TextureCoordinates.X = right2;
                    (*vertices).TextureCoordinates.Y = top2;
                    (*vertices).Color = particleColor;
                    vertices++;

                    (*vertices).Position.X = refX + (cos * right + -sin * bottom);
                    (*vertices).Position.Y = refY + (sin * right + cos * bottom);
                    (*vertices).TextureCoordinates.X = right2;
                    (*vertices).TextureCoordinates.Y = bottom2;
                    (*vertices).Color = particleColor;
                    // After the fourth corner, the pointer already sits on the next particle's
                    // first vertex, so nothing else tracks the write position.
                    vertices++;
                }
            }
        }
    }
}
