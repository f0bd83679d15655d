/*
 * A text edit node whose glyph map is loaded by FontName from the content manager when it
 * initializes and cleared when it deinitializes. FontName therefore has to be set before
 * initialization to take effect.
 */
using Pulse.Content;
using Pulse.Graphics.Batching;
using Pulse.Components;
using Pulse.Text;

namespace Pulse.Scene
{
    public class BitmapTextEditNode : TextRendererEditNode
    {
        public string FontName;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// Hides the base registration with new, adds FontName, then chains to
        /// TextRendererEditNode's entries in the same map.
        /// </summary>
        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<BitmapTextEditNode, string>("FontName", (o, v) => o.FontName = v, o => o.FontName);
            return TextRendererEditNode.RegisterProperties(map);
        }

        public BitmapTextEditNode(Game game, IContentManager contentManager)
            : base(game, contentManager)
        {}

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // A null or empty FontName leaves RenderContext's glyph map as it is.
            if (!string.IsNullOrEmpty(FontName)) RenderContext.GlyphMap = ContentManager.Load<BitmapGlyphMap>(FontName);
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Cleared after the base has finished deinitializing.
            RenderContext.GlyphMap = null;
        }

    }
}
