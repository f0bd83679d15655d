/*
 * A scroll-bar thumb that moves linearly with the content's scroll position along one direction.
 * UpdateScrollBarParams caches how far the thumb can travel and a factor that maps content offset
 * to thumb offset. UpdatePosition negates the content position, scales it, clamps it to that
 * travel and sets the thumb's local position. Drawing sizes the sprite renderer to the bounding
 * rect and draws through the quad batcher. When SpriteName is set, the sprite sheet is loaded at
 * initialization.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Renderers;

namespace Pulse.Scene
{
    public class FixedScrollBarNode : AbstractScrollBarNode
    {
        /// <summary>
        /// Thumb offset per unit of content offset; stays 0 until UpdateScrollBarParams has run.
        /// </summary>
        private float _factor;
        /// <summary>
        /// Travel length available to the thumb: the slider length minus the thumb length.
        /// </summary>
        private float _distance;

        public readonly AbstractSpriteRenderer SpriteRenderer;
        public string SpriteName;

        public FixedScrollBarNode(Game game, IContentManager manager, AbstractSpriteRenderer spriteRenderer,
            Direction direction) :
            base(game, manager, direction)
        {
            SpriteRenderer = spriteRenderer;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (!string.IsNullOrEmpty(SpriteName))
                SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
        }

        protected override void UpdateScrollBarParams(Size scrollSliderSize, Size contentSize, Size viewPortSize)
        {
            bool horizontal = (Direction == Direction.Horizontal);
            int sliderSize = horizontal ? scrollSliderSize.Width : scrollSliderSize.Height;
            int content = horizontal ? contentSize.Width : contentSize.Height;
            int thumbSize = horizontal ? BoundingRect.Width : BoundingRect.Height;
            int viewPort = horizontal ? viewPortSize.Width : viewPortSize.Height;

            // Example: slider 200 and thumb 40 give a distance of 160; content 1000 and viewport
            // 200 give a factor of 160 / 800 = 0.2.
            _distance = sliderSize - thumbSize;
            // When content equals the viewport the divisor is zero, so the factor is zero and
            // the thumb stays at the start.
            _factor = (content == viewPort) ? 0f : _distance / (content - viewPort);
        }

        public override void UpdatePosition(Vector2D contentPosition)
        {
            bool horizontal = (Direction == Direction.Horizontal);

            // Content is offset negatively as it scrolls, so the sign is flipped. Continuing the
            // example, a content position of -400 becomes 400, which scales to 80.
            float pos = horizontal ? -contentPosition.X : -contentPosition.Y;
            pos *= _factor;
            // The clamp keeps the thumb inside its track when the content is pulled beyond its
            // ends.
            pos = MathHelper.Clamp(pos, 0f, _distance);

            TransformModel.Position = horizontal ? new Vector2D(pos, 0) : new Vector2D(0, pos);
        }

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            // Resized on every draw, so the sprite follows any change to BoundingRect.
            SpriteRenderer.Size = BoundingRect.Size;
            SpriteRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor,
                batcher.UseQuadBatcher());
        }
    }
}
