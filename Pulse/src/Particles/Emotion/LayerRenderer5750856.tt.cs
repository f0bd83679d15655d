/*
 * Turns each particle into one rotated, tinted, animated quad in the float-colour quad batcher,
 * reading the pinned layer bytes as Particle5750856 records. For each particle it picks a sprite
 * frame from the particle's Frame value, wrapped into the sheet's frame count. It multiplies the
 * caller's colour by the particle's colour channels and builds a square quad from SizeX. It then
 * scales the quad and rotates it by the Rotate angle in degrees. Particles go out in chunks of at
 * most 10922, and each chunk has its own PrepareBatch and AllocBuffer call.
 */
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using static Pulse.Particles.Emotion.ParticlesFlags;

namespace Pulse.Particles.Emotion
{
    public class LayerRenderer5750856 : LayerRenderer
    {
        public override unsafe void Render(Layer particleLayer, Vector2D position, Vector2D scale, Color color, Batcher batcher)
        {
            SpriteFrameSheet spriteFrameSheet = particleLayer.SpriteFrameSheet;
            // Without a sprite sheet there is no texture or frame data, so nothing is drawn.
            if (spriteFrameSheet == null)
                return;
            Texture2D texture = spriteFrameSheet.Texture;
            int particlesCount = particleLayer.ParticlesCount;
            // The caller's tint is converted to floats once. col is a scratch value that is
            // overwritten for every particle.
            ColorF colF = new ColorF(color);
            ColorF col = ColorF.White;
            IQuadBatcher quadBatcher = batcher.UseQuadBatcherColorF();
            fixed (byte* dataPtr = particleLayer.ParticlesData)
            {
                Particle5750856* particles = (Particle5750856*)dataPtr;
                int particleIndex = 0;
                while (particlesCount > 0)
                {
                    // Caps each chunk at 10922 particles. The outer loop repeats until all
                    // particles are sent, and particleIndex continues across chunks.
                    int particlesInIteration = particlesCount > 10922 ? 10922 : particlesCount;
                    particlesCount -= particlesInIteration;

                    quadBatcher.PrepareBatch(texture, particlesInIteration);
                    VertexPosition2DColorFTexture* quadPtr = (VertexPosition2DColorFTexture*)quadBatcher.AllocBuffer(particlesInIteration);
                    int frameCount = spriteFrameSheet.FrameCount;
                    double inverseFrameCount = spriteFrameSheet.InverseFrameCount;
                    int endParticleIndex = particleIndex + particlesInIteration;
                    while (particleIndex < endParticleIndex)
                    {
                        Particle5750856 particle = particles[particleIndex];
                        float sizeXScale;
                        float sizeYScale;
                        float hlf_sizeX;
                        float hlf_sizeY;
                        float top;
                        float left;
                        float right;
                        float bottom;
                        // Frame is truncated to int and reduced by the frame count. If Mod leaves
                        // a negative remainder, adding frameCount brings it into range; for
                        // example, -1 with 4 frames gives 3.
                        int frind = MathHelper.Mod((int)particle.Frame, frameCount, inverseFrameCount);
                        if (frind < 0)
                            frind += frameCount;
                        SpriteFrame spriteFrame = spriteFrameSheet.FrameArray[frind];
                        // Each channel is the tint times the particle's channel, so a particle
                        // alpha of 0.5 halves the caller's alpha.
                        col.R = colF.R * particle.ColorR;
                        col.G = colF.G * particle.ColorG;
                        col.B = colF.B * particle.ColorB;
                        col.A = colF.A * particle.ColorA;
                        // Both axes use SizeX, which gives a square particle. The frame's offset
                        // and source size are scaled into particle units, and the rectangle is
                        // centred on the particle.
                        sizeXScale = particle.SizeX * spriteFrame.InverseWidth;
                        sizeYScale = particle.SizeX * spriteFrame.InverseHeight;
                        hlf_sizeX = particle.SizeX * 0.5f;
                        hlf_sizeY = hlf_sizeX;
                        left = -hlf_sizeX + spriteFrame.Offset.X * sizeXScale;
                        top = -hlf_sizeY + spriteFrame.Offset.Y * sizeYScale;
                        right = -hlf_sizeX + spriteFrame.SourceWidth * sizeXScale + spriteFrame.Offset.X * sizeXScale;
                        bottom = -hlf_sizeY + spriteFrame.SourceHeight * sizeYScale + spriteFrame.Offset.Y * sizeYScale;
                        float tx = position.X + particle.EmitPosition.X + particle.Position.X;
                        float ty = position.Y + particle.EmitPosition.Y + particle.Position.Y;
                        // Rotate is in degrees. The matrix is the rotation with its columns scaled
                        // by scale.X and scale.Y, and it is applied only to the corner offsets. At
                        // 90 degrees (rcos 0, rsin 1), the corner (left, bottom) lands at (tx -
                        // bottom·scale.Y, ty + left·scale.X).
                        float rot = MathHelper.ToRadians(particle.Rotate);
                        float rcos = MathHelper.Cos(rot);
                        float rsin = MathHelper.Sin(rot);
                        float Mat2x2_0 = rcos * scale.X;
                        float Mat2x2_1 = -rsin * scale.Y;
                        float Mat2x2_2 = rsin * scale.X;
                        float Mat2x2_3 = rcos * scale.Y;
                        // Vertices go out bottom-left, top-left, top-right, bottom-right, with
                        // texture v2 on the bottom edge and v1 on the top.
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
