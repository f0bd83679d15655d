/*
 * Mesh renderer node that loads its mesh by name when it is initialized.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Video;

namespace Pulse.Scene
{
    public class MeshNode : MeshRendererNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MeshNode, string>("MeshName", (o, v) => o.MeshName = v, o => o.MeshName);

            return MeshRendererNode.RegisterProperties(map);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public string MeshName;

        public MeshNode(Game game, IContentManager manager)
            : base(game, manager)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // A null or empty name skips loading and leaves the renderer's current mesh unchanged.
            if (!string.IsNullOrEmpty(MeshName)) MeshRenderer.Mesh = ContentManager.Load<Mesh>(MeshName);
        }
    }
}
