/*
 * A text node that renders with a TrueType glyph map loaded by font name. Size and weight are kept
 * in fields and forwarded to the map only while one exists, so properties may be set before or
 * after loading. OnInitialize loads the map, applies the stored values and gives it to the render
 * context. OnDeinitialize removes it from the context and disposes it.
 */
using Pulse.Graphics;
using Pulse.Content;
using Pulse.Text;
using Pulse.Components;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
    public class TtfTextNode : TextRendererNode
	{

		public string FontName;
		public bool PremultAlpha;

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TtfTextNode, string>("FontName", (o, v) => o.FontName = v, o => o.FontName);
            // Reads _fontSize directly; the registered 0 is not the 16 the constructor sets.
            map.Register<TtfTextNode, int>("FontSize", (o, v) => o.FontSize = v, o => o._fontSize, 0);
            map.Register<TtfTextNode, bool>("PremultAlpha", (o, v) => o.PremultAlpha = v, o => o.PremultAlpha, false);
            map.Register<TtfTextNode, bool>("Bold", (o, v) => o.Bold = v, o => o._bold, false);
            return TextRendererNode.RegisterProperties(map);
        }

        public TtfTextNode(Game game, IContentManager contentManager) 
			: base(game, contentManager)
		{
			PremultAlpha = true;
            // Runs before any glyph map is loaded, so this only sets the field.
            FontSize = 16;
        }

        private bool _bold;
        public bool Bold
        {
            get { return _bold; }
            set
            {
                if (_bold != value)
                {
                    _bold = value;
                    // Forwarded immediately only after a map has been loaded; otherwise
                    // OnInitialize applies the stored value.
                    if (_glyphMap != null)
                        _glyphMap.Bold = value;
                }
            }
        }

        private int _fontSize;
        public int FontSize
        {
            get { return _fontSize; }
            set
            {
                if (_fontSize != value)
                {
                    _fontSize = value;
                    if (_glyphMap != null)
                        _glyphMap.Size = value;
                }
            }
        }

        private TtfGlyphMap _glyphMap;

        protected override void OnInitialize()
		{
			base.OnInitialize();
			
			if (!string.IsNullOrEmpty(FontName))
			{
                // A null result skips the size and bold setup and leaves the render context's
                // glyph map as this code found it.
                _glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);
				if (_glyphMap != null)
				{
                    _glyphMap.Bold = _bold;
                    _glyphMap.Size = _fontSize;
					RenderContext.GlyphMap = _glyphMap;
				}
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			// Cleared before disposal so the context stops referring to the map being released.
			RenderContext.GlyphMap = null;

			if (_glyphMap != null)
				_glyphMap.Dispose();
			
		}
    }
}
