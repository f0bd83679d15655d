/*
 * Mask node whose mask texture is loaded by name when initialized and released from the mask when
 * deinitialized.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;

namespace Pulse.Scene
{
    public class MaskTextureNode : MaskModelNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MaskTextureNode, string>("TextureName", (o, v) => o.TextureName = v, o => o.TextureName);

            return MaskModelNode.RegisterProperties(map);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public string TextureName;

        public MaskTextureNode(Game game, IContentManager manager)
            : base(game, manager)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // A null or empty name skips loading and leaves the current mask texture as it is.
            if (!string.IsNullOrEmpty(TextureName)) MaskModel.MaskTexture = ContentManager.Load<Texture2D>(TextureName, null);
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Clears only the mask's reference to the texture; the content manager still holds
            // whatever it loaded.
            MaskModel.MaskTexture = null;
        }
    }
}
