/*
 * Text node that draws multiline text with a bitmap glyph map. The map is loaded by FontName when
 * the node initializes and cleared from the render context when it deinitializes.
 */
using System.Linq.Expressions;
using Pulse.Content;
using Pulse.Text;
using Pulse.Components;

namespace Pulse.Scene
{
    public class MultilineBitmapTextNode : MultilineTextRendererNode
    {
        #region Properties

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public string FontName;
        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MultilineBitmapTextNode, string>("FontName",
                (o, v) => o.FontName = v,
                o => o.FontName, null);
            // Chaining to the base registration puts the inherited text properties in this map
            // alongside FontName.
            return MultilineTextRendererNode.RegisterProperties(map);
        }
        #endregion

        public MultilineBitmapTextNode(Game game, IContentManager manager)
            : base(game, manager)
        {
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            // FontName is read only here, so changing it after initialization has no effect until
            // the node initializes again. An empty name leaves the glyph map unset.
            if(!string.IsNullOrEmpty(FontName))
                RenderContext.GlyphMap = ContentManager.Load<BitmapGlyphMap>(FontName);
        }
        
        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            RenderContext.GlyphMap = null;
        }
    }
}
