/*
 * Draws a particle layer as textured quads by reading Particle442440 records straight from the
 * layer's raw byte buffer. Particles are handled in chunks: each chunk calls PrepareBatch, then
 * AllocBuffer, then writes exactly four vertices per particle into that allocation. Each vertex
 * sits at the render position plus the particle's emit position and its own position. The frame's
 * corners are turned by the particle's rotation and stretched by the caller's scale. The colour is
 * the caller's tint multiplied by the particle channels.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using static Pulse.Particles.Emotion.ParticlesFlags;

namespace Pulse.Particles.Emotion
{
    /// <summary>
    /// Renderer with no size or frame fields. Each quad is drawn at the natural pixel size of frame
    /// 0, rotated, and tinted per particle on R, G and A only.
    /// </summary>
    public class LayerRenderer442440 : LayerRenderer
    {
        public override unsafe void Render(Layer particleLayer, Vector2D position, Vector2D scale, Color color, Batcher batcher)
        {
            SpriteFrameSheet spriteFrameSheet = particleLayer.SpriteFrameSheet;
            // Without a sprite sheet there is no texture or frame geometry, so the layer draws
            // nothing at all.
            if (spriteFrameSheet == null)
                return;
            Texture2D texture = spriteFrameSheet.Texture;
            int particlesCount = particleLayer.ParticlesCount;
            ColorF colF = new ColorF(color);
            ColorF col = ColorF.White;
            IQuadBatcher quadBatcher = batcher.UseQuadBatcherColorF();
            // Pinning keeps the byte array from moving while it is read through the pointer. The
            // bytes are read as Particle442440 records, so the layer's updater must have written
            // that layout.
            fixed (byte* dataPtr = particleLayer.ParticlesData)
            {
                Particle442440* particles = (Particle442440*)dataPtr;
                int particleIndex = 0;
                while (particlesCount > 0)
                {
                    // Each chunk holds at most 10922 particles. For example, 25000 particles are
                    // drawn as 10922, 10922 and 3156.
                    int particlesInIteration = particlesCount > 10922 ? 10922 : particlesCount;
                    particlesCount -= particlesInIteration;

                    quadBatcher.PrepareBatch(texture, particlesInIteration);
                    // The allocation is sized to the chunk's particle count, and the loop below
                    // advances the pointer four vertices per particle, one per corner.
                    VertexPosition2DColorFTexture* quadPtr = (VertexPosition2DColorFTexture*)quadBatcher.AllocBuffer(particlesInIteration);
                    // particleIndex is not reset between chunks, so each chunk continues where the
                    // previous one stopped.
                    int endParticleIndex = particleIndex + particlesInIteration;
                    while (particleIndex < endParticleIndex)
                    {
                        Particle442440 particle = particles[particleIndex];
                        SpriteFrame spriteFrame = spriteFrameSheet.FrameArray[0];
                        // Particles carry no blue channel, so blue comes from the caller's tint
                        // alone.
                        col.R = colF.R * particle.ColorR;
                        col.G = colF.G * particle.ColorG;
                        col.B = colF.B;
                        col.A = colF.A * particle.ColorA;
                        // Half extents come from the frame itself, so the scale factor is 1 and
                        // the offsets are used unscaled.
                        float hlf_sizeX = spriteFrame.Width * 0.5f;
                        float hlf_sizeY = spriteFrame.Height * 0.5f;
                        // The quad spans the source size, shifted by the frame offset and centred
                        // on the frame's own Width and Height. For example, Width 32, SourceWidth
                        // 20 and Offset.X 6 give left -10 and right 10.
                        float left = -hlf_sizeX + spriteFrame.Offset.X * 1.0f;
                        float top = -hlf_sizeY + spriteFrame.Offset.Y * 1.0f;
                        float right = -hlf_sizeX + spriteFrame.SourceWidth * 1.0f + spriteFrame.Offset.X * 1.0f;
                        float bottom = -hlf_sizeY + spriteFrame.SourceHeight * 1.0f + spriteFrame.Offset.Y * 1.0f;
                        float tx = position.X + particle.EmitPosition.X + particle.Position.X;
                        float ty = position.Y + particle.EmitPosition.Y + particle.Position.Y;
                        // Rotate is stored in degrees. At 90 degrees cos is 0 and sin is 1, so the
                        // corner (left, bottom) maps to (-bottom*scale.Y, left*scale.X).
                        float rot = MathHelper.ToRadians(particle.Rotate);
                        float rcos = MathHelper.Cos(rot);
                        float rsin = MathHelper.Sin(rot);
                        float Mat2x2_0 = rcos * scale.X;
                        float Mat2x2_1 = -rsin * scale.Y;
                        float Mat2x2_2 = rsin * scale.X;
                        float Mat2x2_3 = rcos * scale.Y;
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
