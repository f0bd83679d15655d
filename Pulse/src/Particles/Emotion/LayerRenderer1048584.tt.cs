/*
 * Turns each particle of a layer into one textured quad, using only the particle's position and
 * its single size, with no rotation and the caller's colour unchanged. The layer's byte buffer is
 * pinned and read as Particle1048584 records, so it must hold records of that struct. Particles go
 * to the quad batcher in chunks of at most 10922, each chunk with its own PrepareBatch and
 * AllocBuffer call. Every particle is drawn with the sheet's first frame.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using static Pulse.Particles.Emotion.ParticlesFlags;

namespace Pulse.Particles.Emotion
{
    public class LayerRenderer1048584 : LayerRenderer
    {
        public override unsafe void Render(Layer particleLayer, Vector2D position, Vector2D scale, Color color, Batcher batcher)
        {
            SpriteFrameSheet spriteFrameSheet = particleLayer.SpriteFrameSheet;
            // A layer with no sprite sheet draws nothing and never touches the batcher.
            if (spriteFrameSheet == null)
                return;
            Texture2D texture = spriteFrameSheet.Texture;
            int particlesCount = particleLayer.ParticlesCount;
            Color col = color;
            IQuadBatcher quadBatcher = batcher.UseQuadBatcher();
            fixed (byte* dataPtr = particleLayer.ParticlesData)
            {
                Particle1048584* particles = (Particle1048584*)dataPtr;
                int particleIndex = 0;
                while (particlesCount > 0)
                {
                    // Caps each chunk at 10922 particles; for example, 25000 particles are sent as
                    // 10922, 10922 and 3156.
                    int particlesInIteration = particlesCount > 10922 ? 10922 : particlesCount;
                    particlesCount -= particlesInIteration;

                    quadBatcher.PrepareBatch(texture, particlesInIteration);
                    // Four vertices are written per particle into this buffer, and particleIndex
                    // carries on from one chunk to the next.
                    VertexPosition2DColorTexture* quadPtr = (VertexPosition2DColorTexture*)quadBatcher.AllocBuffer(particlesInIteration);
                    int endParticleIndex = particleIndex + particlesInIteration;
                    while (particleIndex < endParticleIndex)
                    {
                        Particle1048584 particle = particles[particleIndex];
                        float sizeXScale;
                        float sizeYScale;
                        float hlf_sizeX;
                        float hlf_sizeY;
                        float top;
                        float left;
                        float right;
                        float bottom;
                        SpriteFrame spriteFrame = spriteFrameSheet.FrameArray[0];
                        // Width and height both come from SizeX. Size times inverse frame size
                        // maps frame pixels to particle units. Example: SizeX 32 on a
                        // 16-pixel-wide frame with Offset.X 2 and SourceWidth 12 gives sizeXScale
                        // 2, left -16+4 = -12 and right -16+24+4 = 12.
                        sizeXScale = particle.SizeX * spriteFrame.InverseWidth;
                        sizeYScale = particle.SizeX * spriteFrame.InverseHeight;
                        hlf_sizeX = particle.SizeX * 0.5f;
                        hlf_sizeY = hlf_sizeX;
                        left = -hlf_sizeX + spriteFrame.Offset.X * sizeXScale;
                        top = -hlf_sizeY + spriteFrame.Offset.Y * sizeYScale;
                        right = -hlf_sizeX + spriteFrame.SourceWidth * sizeXScale + spriteFrame.Offset.X * sizeXScale;
                        bottom = -hlf_sizeY + spriteFrame.SourceHeight * sizeYScale + spriteFrame.Offset.Y * sizeYScale;
                        // The quad is centred at the draw position plus the emit point plus the
                        // particle's offset. Scale acts only on the corner offsets, not on these
                        // translations.
                        float tx = position.X + particle.EmitPosition.X + particle.Position.X;
                        float ty = position.Y + particle.EmitPosition.Y + particle.Position.Y;
                        // This is the identity rotation scaled per axis, so corner offsets are
                        // stretched but never turned.
                        float Mat2x2_0 = 1.0f * scale.X;
                        float Mat2x2_1 = -0.0f * scale.Y;
                        float Mat2x2_2 = 0.0f * scale.X;
                        float Mat2x2_3 = 1.0f * scale.Y;
                        // Corners are written bottom-left, top-left, top-right, bottom-right.
                        // Texture v2 goes on the bottom edge and v1 on the top, and all four share
                        // the caller's colour.
                        float u1 = spriteFrame.U1;
                        float v1 = spriteFrame.V1;
                        float u2 = spriteFrame.U2;
                        float v2 = spriteFrame.V2;
                        (*quadPtr).Position.X = tx + (Mat2x2_0 * left + Mat2x2_1 * bottom);
                        (*quadPtr).Position.Y = ty + (Mat2x2_2 * left + Mat2x2_3 * bottom);
                        (*quadPtr).TextureCoordinates.X = u1;
                        (*quadPtr).TextureCoordinates.Y = v2;
                        (*quadPtr).Color = col;
                        quadPtr++;
                        (*quadPtr).Position.X = tx + (Mat2x2_0 * left + Mat2x2_1 * top);
                        (*quadPtr).Position.Y = ty + (Mat2x2_2 * left + Mat2x2_3 * top);
                        (*quadPtr).TextureCoordinates.X = u1;
                        (*quadPtr).TextureCoordinates.Y = v1;
                        (*quadPtr).Color = col;
                        quadPtr++;
                        (*quadPtr).Position.X = tx + (Mat2x2_0 * right + Mat2x2_1 * top);
                        (*quadPtr).Position.Y = ty + (Mat2x2_2 * right + Mat2x2_3 * top);
                        (*quadPtr).TextureCoordinates.X = u2;
                        (*quadPtr).TextureCoordinates.Y = v1;
                        (*quadPtr).Color = col;
                        quadPtr++;
                        (*quadPtr).Position.X = tx + (Mat2x2_0 * right + Mat2x2_1 * bottom);
                        (*quadPtr).Position.Y = ty + (Mat2x2_2 * right + Mat2x2_3 * bottom);
                        (*quadPtr).TextureCoordinates.X = u2;
                        (*quadPtr).TextureCoordinates.Y = v2;
                        (*quadPtr).Color = col;
                        quadPtr++;
                        particleIndex++;
                    }
                }
            }
        }
    }
}
