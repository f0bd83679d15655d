/*
 * Draws only those drawable children whose world-space bounds intersect WorldCullRect. Each
 * child's bounding rectangle is computed from its transform model's world position, origin and
 * world transform, together with its own BoundingRect, and is then tested against a float copy of
 * the cull rectangle.
 */
using Pulse.Components;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
    public class CullingNode : BaseNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// Set through the property map under the same name; no default value is registered for it.
        /// </summary>
        public Rectangle WorldCullRect;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<CullingNode, Rectangle>("WorldCullRect", (o, r) => o.WorldCullRect = r,
                o => o.WorldCullRect);

            return BaseNode.RegisterProperties(map);
        }

        public CullingNode(Pulse.Game game) : base(game)
        {
        }

        public override void Draw(GameTime time, Batcher batcher)
        {
            // draw children in culling rect
            Components<BaseNode> components = DrawableCollection.Components;

            // The backing array is read directly; only its first count entries are visited, and
            // nothing is drawn when there are no children.
            int count = components.Count;
            if (count > 0)
            {
                BaseNode[] nodes = components.Collection;

                // Converted to a float rectangle once per draw, outside the loop, because the
                // intersection test takes RectangleF by reference.
                RectangleF cullRect = new RectangleF(WorldCullRect.X, WorldCullRect.Y, WorldCullRect.Width, WorldCullRect.Height);
                for (int i = 0; i < count; i++)
                {
                    BaseNode node = nodes[i];

                    RectangleF rect;
                    RectangleF.BoundingRectangle(node.TransformModel.worldPosition, node.TransformModel.origin,
                        node.BoundingRect, node.TransformModel.worldTransform, out rect);

                    // A child that fails the test does not get its Draw call from here at all, so
                    // nothing below it is drawn through this node either.
                    if (RectangleF.Intersecting(ref cullRect, ref rect))
                        node.Draw(time, batcher);
                }
            }
        }
    }
}
