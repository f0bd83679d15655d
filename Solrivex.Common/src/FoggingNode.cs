/*
 * A scene node that darkens the whole default projection area by drawing one black quad with alpha
 * blending. The quad's alpha is FoggingFactor scaled to 0–255. The area is captured once in the
 * constructor, while FoggingFactor is public and read again on every draw.
 */
using Pulse;
using Pulse.Content;
using Pulse.Graphics.Batching;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Common
{
    public class FoggingNode : Node
    {
        private readonly RectangleF _screenSize;
        public float FoggingFactor;

        public FoggingNode(Game game, IContentManager contentManager, float factor) : base(game, contentManager)
        {
            FoggingFactor = factor;
            _screenSize = RenderSupport.DefaultProjectionState.Description.ParallelProjection;
        }

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            batcher.PushStates(RenderSupport.BlendStatesManager.AlphaBlend);
            var quadBatcher = batcher.UseQuadBatcher();
            quadBatcher.PrepareBatch(null, 1);
            // Example: a factor of 0.5 gives 127.5, which the byte cast truncates to 127. A factor
            // of 0 draws a fully transparent quad and 1 draws opaque black.
            QuadHelper.AddQuad(_screenSize, 0, 0, 0, 0, Vector2D.Zero, Matrix2D.Identity, new Color(0, 0, 0, (byte) (255*FoggingFactor)), quadBatcher);
            batcher.PopStates();
        }
    }
}
