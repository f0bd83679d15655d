/*
 * An editable text node that renders with a TrueType glyph map loaded by font name. FontSize and
 * Bold are kept on the node and forwarded to the glyph map once it exists, so they can be set
 * before or after loading. Initialization copies the stored values onto the freshly loaded map and
 * hands it to the render context. Deinitialization detaches it and disposes it.
 */
using Pulse.Content;
using Pulse.Text;
using Pulse.Components;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
    public class TtfTextEditNode : TextRendererEditNode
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
            map.Register<TtfTextEditNode, string>("FontName", (o, v) => o.FontName = v, o => o.FontName);
            // The getter reads the backing field; the registered value 0 differs from the 16 the
            // constructor assigns.
            map.Register<TtfTextEditNode, int>("FontSize", (o, v) => o.FontSize = v, o => o._fontSize, 0);
            map.Register<TtfTextEditNode, bool>("PremultAlpha", (o, v) => o.PremultAlpha = v, o => o.PremultAlpha, false);
            map.Register<TtfTextEditNode, bool>("Bold", (o, v) => o.Bold = v, o => o._bold, false);
            return TextRendererEditNode.RegisterProperties(map);
        }

        public TtfTextEditNode(Game game, IContentManager contentManager)
            : base(game, contentManager)
		{
            PremultAlpha = true;
            // No glyph map exists yet, so only the field changes; OnInitialize applies it later.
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
                // If Load returns null, no size or weight is applied and this code leaves the
                // render context's glyph map unchanged.
                _glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);
				if (_glyphMap != null)
				{
                    // Values set before loading only reached the fields, so they are pushed onto
                    // the new map here.
                    _glyphMap.Bold = _bold;
                    _glyphMap.Size = _fontSize;
					RenderContext.GlyphMap = _glyphMap;
				}
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			// Detached before disposal so the render context does not keep a reference to a
			// disposed map.
			RenderContext.GlyphMap = null;

			if (_glyphMap != null)
				_glyphMap.Dispose();
			
		}
    }
}
