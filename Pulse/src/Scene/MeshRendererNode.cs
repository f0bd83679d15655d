/*
 * Node that draws a MeshRenderer at its world position, transform and color. The renderer's
 * MeshFrame is exposed as a property, and subclasses assign the mesh.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Renderers;

namespace Pulse.Scene
{
    public class MeshRendererNode : Node
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            // Registered with MeshRendererNode as the owner type, so this setter casts to
            // MeshRendererNode.
            map.Register<MeshRendererNode, MeshFrame>("MeshFrame", (o, v) => o.MeshRenderer.MeshFrame = v, o => o.MeshRenderer.MeshFrame);

            return Node.RegisterProperties(map);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public readonly MeshRenderer MeshRenderer;

        public MeshRendererNode(Game game, IContentManager manager)
            : base(game, manager)
        {
            MeshRenderer = new MeshRenderer();
        }

        /// <summary>
        /// Meshes are drawn through the primitive batcher, while the textured nodes here use the
        /// quad batcher.
        /// </summary>
        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            MeshRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, batcher.UsePrimitiveBatcher());
        }
    }
}
