/*
 * Draws each particle as one textured quad with its own width and height, rotation, colour and
 * animated sprite frame, writing float-colour vertices into the quad batcher. The layer's pinned
 * byte buffer is read as Particle7848008 records, the same layout LayerUpdater7848184 writes. Work
 * is split into chunks of at most 10922 particles. Each chunk is prepared and allocated separately
 * before its vertices are filled in.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using static Pulse.Particles.Emotion.ParticlesFlags;

namespace Pulse.Particles.Emotion
{
    public class LayerRenderer7848008 : LayerRenderer
    {
        public override unsafe void Render(Layer particleLayer, Vector2D position, Vector2D scale, Color color, Batcher batcher)
        {
            SpriteFrameSheet spriteFrameSheet = particleLayer.SpriteFrameSheet;
            // Without a sprite sheet there is no texture or frame data, so the method returns
            // before touching the batcher.
            if (spriteFrameSheet == null)
                return;
            Texture2D texture = spriteFrameSheet.Texture;
            int particlesCount = particleLayer.ParticlesCount;
            // The caller's colour is converted to floats once. col is a scratch value that is
            // refilled for each particle.
            ColorF colF = new ColorF(color);
            ColorF col = ColorF.White;
            IQuadBatcher quadBatcher = batcher.UseQuadBatcherColorF();
            fixed (byte* dataPtr = particleLayer.ParticlesData)
            {
                Particle7848008* particles = (Particle7848008*)dataPtr;
                int particleIndex = 0;
                while (particlesCount > 0)
                {
                    // At most 10922 particles per batch, so 10923 particles go out as 10922 and
                    // then 1.
                    int particlesInIteration = particlesCount > 10922 ? 10922 : particlesCount;
                    particlesCount -= particlesInIteration;

                    quadBatcher.PrepareBatch(texture, particlesInIteration);
                    VertexPosition2DColorFTexture* quadPtr = (VertexPosition2DColorFTexture*)quadBatcher.AllocBuffer(particlesInIteration);
                    // The frame count and its inverse are read once per chunk and passed to Mod to
                    // wrap each particle's frame index.
                    int frameCount = spriteFrameSheet.FrameCount;
                    double inverseFrameCount = spriteFrameSheet.InverseFrameCount;
                    int endParticleIndex = particleIndex + particlesInIteration;
                    while (particleIndex < endParticleIndex)
                    {
                        Particle7848008 particle = particles[particleIndex];
                        float sizeXScale;
                        float sizeYScale;
                        float hlf_sizeX;
                        float hlf_sizeY;
                        float top;
                        float left;
                        float right;
                        float bottom;
                        // Frame grows by FrameSpeed on every update, so it is wrapped here. It is
                        // truncated to int, reduced by the frame count and raised by frameCount if
                        // still negative; for example, 9.7 with 4 frames gives index 1.
                        int frind = MathHelper.Mod((int)particle.Frame, frameCount, inverseFrameCount);
                        if (frind < 0)
                            frind += frameCount;
                        SpriteFrame spriteFrame = spriteFrameSheet.FrameArray[frind];
                        // The particle's channels multiply the caller's tint channel by channel.
                        col.R = colF.R * particle.ColorR;
                        col.G = colF.G * particle.ColorG;
                        col.B = colF.B * particle.ColorB;
                        col.A = colF.A * particle.ColorA;
                        // Width and height scale independently: SizeX sets the horizontal extent
                        // and SizeY the vertical. Example: SizeY 20 on a 10-pixel-high frame with
                        // Offset.Y 0 and SourceHeight 10 gives sizeYScale 2, top -10 and bottom
                        // 10.
                        sizeXScale = particle.SizeX * spriteFrame.InverseWidth;
                        sizeYScale = particle.SizeY * spriteFrame.InverseHeight;
                        hlf_sizeX = particle.SizeX * 0.5f;
                        hlf_sizeY = particle.SizeY * 0.5f;
                        left = -hlf_sizeX + spriteFrame.Offset.X * sizeXScale;
                        top = -hlf_sizeY + spriteFrame.Offset.Y * sizeYScale;
                        right = -hlf_sizeX + spriteFrame.SourceWidth * sizeXScale + spriteFrame.Offset.X * sizeXScale;
                        bottom = -hlf_sizeY + spriteFrame.SourceHeight * sizeYScale + spriteFrame.Offset.Y * sizeYScale;
                        // Translation adds the draw position, the emit point and the particle's
                        // offset. Only the corner offsets pass through rotation and scale.
                        float tx = position.X + particle.EmitPosition.X + particle.Position.X;
                        float ty = position.Y + particle.EmitPosition.Y + particle.Position.Y;
                        // Rotate is converted from degrees to radians. The matrix's columns are
                        // scaled by scale.X and scale.Y, so each offset is scaled first and then
                        // rotated.
                        float rot = MathHelper.ToRadians(particle.Rotate);
                        float rcos = MathHelper.Cos(rot);
                        float rsin = MathHelper.Sin(rot);
                        float Mat2x2_0 = rcos * scale.X;
                        float Mat2x2_1 = -rsin * scale.Y;
                        float Mat2x2_2 = rsin * scale.X;
                        float Mat2x2_3 = rcos * scale.Y;
                        // The four vertices follow the order bottom-left, top-left, top-right,
                        // bottom-right, and each carries the same colour.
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
