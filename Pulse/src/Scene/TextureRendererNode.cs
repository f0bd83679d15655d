/*
 * A scene node that draws one texture through its own TextureRenderer. Its named properties live
 * in a static PropertyMap whose accessors read and write the renderer directly. Drawing passes the
 * TransformModel's world position, origin, transform and color to the renderer, together with the
 * batcher's quad batcher.
 */
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Renderers;
using Pulse.Components;

namespace Pulse.Scene
{
    public class TextureRendererNode : Node
    {

        public readonly TextureRenderer TextureRenderer;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// Built once during static initialization; RegisterProperties adds this class's entries
        /// and then chains to Node's, so the map holds the base node properties too.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Only StretchMode and StretchDirection are registered with an extra value (None and
            // Both); Offset, SourceDimension and Size have none.
            map.Register<TextureRendererNode, StretchMode>("StretchMode",
                (o, v) => o.TextureRenderer.StretchMode = v, o => o.TextureRenderer.StretchMode,
                StretchMode.None);
            map.Register<TextureRendererNode, StretchDirection>("StretchDirection",
                (o, v) => o.TextureRenderer.StretchDirection = v, o => o.TextureRenderer.StretchDirection,
                StretchDirection.Both);
            map.Register<TextureRendererNode, Vector2D>("Offset",
                (o, v) => o.TextureRenderer.SourceOffset = v, o => o.TextureRenderer.SourceOffset);
            map.Register<TextureRendererNode, Size>("SourceDimension",
                (o, v) => o.TextureRenderer.SourceDimension = v, o => o.TextureRenderer.SourceDimension);
            map.Register<TextureRendererNode, Size>("Size",
                (o, v) => o.TextureRenderer.Size = v, o => o.TextureRenderer.Size);

            // Derived nodes call this method from their own RegisterProperties, so these entries
            // also land in their maps.
            return Node.RegisterProperties(map);
        }

        public TextureRendererNode(Game game, IContentManager manager)
            : base(game, manager)
        {
            TextureRenderer = new TextureRenderer();
        }

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            TextureRenderer.
                Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor,
                batcher.UseQuadBatcher());
        }

    }
}
