/*
 * Multiline text node backed by a TrueType glyph map that is loaded by FontName at initialization.
 * Bold and Size are kept in fields so they can be set before the map exists. OnInitialize hands
 * them to the loaded map, later changes are forwarded to it directly, and OnDeinitialize detaches
 * and disposes it.
 */
using System.Linq.Expressions;
using Pulse.Content;
using Pulse.Text;
using Pulse.Components;

namespace Pulse.Scene
{
    public class MultilineTtfTextNode : MultilineTextRendererNode
    {
        private bool _bold;
        private TtfGlyphMap _glyphMap;
        private int _size;
        #region Properties

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public string FontName;
        public bool PremultAlpha;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MultilineTtfTextNode, string>("FontName",
                (o, v) => o.FontName = v,
                o => o.FontName, null);
            map.Register<MultilineTtfTextNode, int>("FontSize",
                (o, v) => o.Size = v,
                o => o._size);
            map.Register<MultilineTtfTextNode, bool>("PremultAlpha",
                (o, v) => o.PremultAlpha = v,
                o => o.PremultAlpha);
            map.Register<MultilineTtfTextNode, bool>("Bold",
                (o, v) => o.Bold = v,
                o => o._bold);

            return MultilineTextRendererNode.RegisterProperties(map);
        }
        #endregion

        public MultilineTtfTextNode(Game game, IContentManager manager)
            : base(game, manager)
        {
            PremultAlpha = true;
            // _size starts at 0, so this assignment passes the change check and stores 16.
            Size = 16;
        }

        public bool Bold
        {
            get{ return _bold; }
            set
            {
                // Assigning the current value does nothing, so the glyph map is left untouched.
                if (_bold != value)
                {
                    _bold = value;
                    if (_glyphMap != null)
                        _glyphMap.Bold = value;
                }
            }
        }
        
        public int Size
        {
            get { return _size; }
            set
            {
                if (_size != value)
                {
                    _size = value;
                    if(_glyphMap != null)
                        _glyphMap.Size = value;
                }
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            if (!string.IsNullOrEmpty(FontName))
            {
                _glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);

                if (_glyphMap != null)
                {
                    // Settings made before loading are applied here, so their order relative to
                    // FontName does not matter.
                    _glyphMap.Bold = _bold;
                    _glyphMap.Size = _size;
                    RenderContext.GlyphMap = _glyphMap;
                }
            }
        }
        
        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            RenderContext.GlyphMap = null;

            // Unlike the bitmap variant, which only clears the context, this node disposes its
            // glyph map on deinitialization.
            if (_glyphMap != null)
                _glyphMap.Dispose();
        }
    }
}
