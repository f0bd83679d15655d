/*
 * Sizes and positions a scroll bar slider along one axis from content scroll state.
 * UpdateScrollBarParams must run first, since it stores the track, content and viewport lengths
 * for the bar's direction. UpdatePosition then derives the slider length and offset from the
 * content position. DrawSelf draws the sprite at the size that UpdatePosition wrote into
 * BoundingRect.
 */
using Pulse.Content;
using Pulse.Renderers;
using Pulse.Graphics;
using Pulse.Graphics.Batching;

namespace Pulse.Scene {
	public class ScrollBarNode : AbstractScrollBarNode {
	    /// <summary>
	    /// Static, so it is shared by every scroll bar. It is the smallest slider length in pixels.
	    /// </summary>
	    public static int    MinimalBarSize = 10;

		private int _orientedScrollSliderSize;
		private int _orientedContentSize;
		private int _orientedViewPort;

	    public readonly AbstractSpriteRenderer	SpriteRenderer;
	    public string		SpriteName;

		public ScrollBarNode (Game game, IContentManager manager, AbstractSpriteRenderer	spriteRenderer, Direction direction) : base(game, manager, direction) {
			SpriteRenderer = spriteRenderer;
		}

		protected override void OnInitialize () {
			base.OnInitialize();

			if (!string.IsNullOrEmpty(SpriteName))
				SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
		}

		protected override void UpdateScrollBarParams (Size scrollSliderSize, Size contentSize, Size viewPortSize) {
			var horizontal = Direction == Direction.Horizontal;

			_orientedScrollSliderSize = horizontal ? scrollSliderSize.Width : scrollSliderSize.Height;
			_orientedContentSize = horizontal ? contentSize.Width : contentSize.Height;
			_orientedViewPort = horizontal ? viewPortSize.Width : viewPortSize.Height;
		}

		public override void UpdatePosition (Vector2D contentPosition) {
			var horizontal = Direction == Direction.Horizontal;
			var pt = horizontal ? contentPosition.X : contentPosition.Y;
			var contentSize = (float)_orientedContentSize;

			// When the content is pulled past its start, the content is treated as longer by the
			// overshoot and pinned at 0, which shrinks the bar.
			if (pt > 0) {
				contentSize += pt;
				pt = 0;
			}

			// When the content is pulled past its end, the content is lengthened until its end
			// meets the viewport edge.
			if (pt < _orientedViewPort - contentSize) {
				contentSize = _orientedViewPort - pt;
				pt = _orientedViewPort - contentSize;
			}

			// Example: track 200, content 1000, viewport 250 gives 250/1000*200 = 50. A pt of -375
			// becomes -375*(50-200)/(1000-250) = 75.
			var scrollerSize = (int)System.Math.Max(MinimalBarSize, _orientedViewPort / contentSize * _orientedScrollSliderSize);
			pt *= scrollerSize - _orientedScrollSliderSize;

			// Skipped when the content fits the viewport, which avoids dividing by zero. In that
			// case pt is already 0.
			if (contentSize - _orientedViewPort > 0)
				pt /= contentSize - _orientedViewPort;

			if (horizontal) {
				TransformModel.Position = new Vector2D(pt, 0);
				BoundingRect = new Rectangle(0, 0, scrollerSize, BoundingRect.Height);
			} else {
				TransformModel.Position = new Vector2D(0, pt);
				BoundingRect = new Rectangle(0, 0, BoundingRect.Width, scrollerSize);
			}
		}

        protected override void DrawSelf (GameTime time, Batcher batcher) {
			// The sprite takes the slider size that UpdatePosition stored in BoundingRect.
			SpriteRenderer.Size = BoundingRect.Size;
			SpriteRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, 
				TransformModel.worldTransform, TransformModel.worldColor, batcher.UseQuadBatcher());
		}
	}
}
