/*
 * Shows a texture that is loaded by content name through the node's content manager. TextureName
 * is registered in a static property map alongside the inherited properties; OnInitialize loads
 * the texture after the base initialization has run, and OnDeinitialize releases it again.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
    public class TextureNode : TextureRendererNode
    {
        /// <summary>
        /// Built once for the type and returned by GetPropertyMap for every instance.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        /// <summary>
        /// Within this class it is read only in OnInitialize, so a change takes effect at the next
        /// initialization.
        /// </summary>
        public string TextureName;

        #region Overrides of Node

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        #endregion

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Adds TextureName with setter and getter lambdas, then passes the same map on to the
            // base registration and returns its result.
            map.Register<TextureNode, string>("TextureName",
                                  (o, v) => o.TextureName = v,
                                  o => o.TextureName);
            return TextureRendererNode.RegisterProperties(map);
        }

        public TextureNode(Game game, IContentManager manager) :
            base(game, manager)
        {

        }

        #region Overrides of Node

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Without a name, the texture is left untouched.
            if (!string.IsNullOrEmpty(TextureName))
                TextureRenderer.Texture = ContentManager.Load<Texture2D>(TextureName, null);
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Cleared after the base deinitialization, so this node stops referencing the texture
            // and a later initialization loads it again.
            TextureRenderer.Texture = null;
        }

        #endregion
    }
}
