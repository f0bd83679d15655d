/*
 * Exposes a sprite renderer as a scene node. A subclass supplies the concrete
 * AbstractSpriteRenderer through the protected constructor, and the node keeps it for its whole
 * life. The class's static PropertyMap maps the names Frame, HAlignment, VAlignment and Size onto
 * that renderer and also carries every property Node registers. Drawing hands the node's world
 * position, origin, transform and color from TransformModel to the renderer, together with the
 * batcher's quad batcher.
 */
using Pulse.Components;
using Pulse.Graphics.Batching;
using Pulse.Renderers;

namespace Pulse.Scene
{
    public class SpriteRendererNode : Node
    {
        /// <summary>
        /// Built once per class by the static RegisterProperties below, so this map holds this
        /// class's entries plus the base Node entries.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        public readonly AbstractSpriteRenderer SpriteRenderer;


        #region Overrides of Node

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        #endregion

        /// <summary>
        /// Each entry pairs a setter lambda with a getter lambda that forward to the wrapped
        /// renderer; the chained Node.RegisterProperties call adds the inherited properties to the
        /// same map.
        /// </summary>
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SpriteRendererNode, int>("Frame",
                                                 (o, v) => o.SpriteRenderer.Frame = v,
                                                 o => o.SpriteRenderer.Frame);
            map.Register<SpriteRendererNode, HAlignment>("HAlignment",
                                                 (o, v) => o.SpriteRenderer.HorizontalAlignment = v,
                                                 o => o.SpriteRenderer.HorizontalAlignment);
            map.Register<SpriteRendererNode, VAlignment>("VAlignment",
                                                 (o, v) => o.SpriteRenderer.VerticalAlignment = v,
                                                 o => o.SpriteRenderer.VerticalAlignment);
            map.Register<SpriteRendererNode, Size>("Size",
                                                 (o, v) => o.SpriteRenderer.Size = v,
                                                 o => o.SpriteRenderer.Size);
            return Node.RegisterProperties(map);
        }


        protected SpriteRendererNode(Game game,
                                  Content.IContentManager manager,
                                  AbstractSpriteRenderer spriteRenderer) :
            base(game, manager)
        {
            // The setter lambdas above dereference this field, so it must not be null when a
            // property is applied.
            SpriteRenderer = spriteRenderer;
        }


        #region Overrides of Node

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            SpriteRenderer.Draw(TransformModel.worldPosition,
                                TransformModel.origin,
                                TransformModel.worldTransform,
                                TransformModel.worldColor,
                                batcher.UseQuadBatcher());
        }

        #endregion
    }
}
