/*
 * Node that draws a skinned mesh. The mesh name and the current mesh frame are exposed through a
 * property map chained onto the base node's map. The mesh itself is loaded by name from the
 * content manager during initialization and drawn each frame with the node's world color through
 * the primitive batcher.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Renderers;

namespace Pulse.Scene
{
    public class SkinnerNode : Node
    {
        public readonly SkinnedMeshRenderer SkinnedMeshRenderer;

        public string MeshName;

        /// <summary>
        /// Built once per type by RegisterProperties, which adds this class's entries and then the
        /// base Node entries into the same map.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            var propertyMap = map;
            // MeshFrame is read and written straight on the renderer rather than stored on the
            // node.
            propertyMap.Register<SkinnerNode, MeshFrame>(
                 "MeshFrame",
                (o, v) => o.SkinnedMeshRenderer.MeshFrame = v,
                o => o.SkinnedMeshRenderer.MeshFrame);

            map.Register<SkinnerNode, string>(
                "MeshName",
                (node, value) => node.MeshName = value,
                node => node.MeshName);

            return Node.RegisterProperties(map);
        }

        public SkinnerNode(Game game, IContentManager manager) : 
            base(game, manager)
        {
            SkinnedMeshRenderer = new SkinnedMeshRenderer();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // A MeshName set after initialization is not loaded, since the lookup only happens
            // here; an empty name leaves the renderer's mesh unset.
            if (!string.IsNullOrEmpty(MeshName))
                SkinnedMeshRenderer.SkinnedMesh = ContentManager.Load<SkinnedMesh>(MeshName);
        }

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            SkinnedMeshRenderer.Draw(TransformModel.worldColor, batcher.UsePrimitiveBatcher());
        }
    }
}
