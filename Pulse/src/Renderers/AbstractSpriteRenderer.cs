/*
 * Abstract base for sprite drawing: holds a frame sheet, frame index, alignment and size, and
 * leaves subclasses to emit geometry through Draw into an IQuadBatcher.
 */
using Pulse.Graphics.Batching;
using Pulse.Graphics;
namespace Pulse.Renderers
{
    public abstract class AbstractSpriteRenderer
    {
        public SpriteFrameSheet SpriteFrameSheet;
        public int Frame;
        public VAlignment VerticalAlignment;
        public HAlignment HorizontalAlignment;
        public Size Size;

        public abstract void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color,
          IQuadBatcher batcher);
    }
}
