/*
 * Base scene node for multiline text. It owns a glyph map render context and a
 * MultilineTextRenderer built on that context, exposes the renderer's layout settings under string
 * property names, and draws the text with the node's world transform. It supplies no glyph map of
 * its own: subclasses assign RenderContext.GlyphMap. The constructor is protected, so only
 * subclasses create it.
 */
using Pulse.Content;
using Pulse.Graphics.Batching;
using Pulse.Renderers;
using Pulse.Text;
using Pulse.Components;

namespace Pulse.Scene
{
    public class MultilineTextRendererNode : Node
    {
        public readonly GlyphMapRenderContext RenderContext;
        public readonly MultilineTextRenderer TextRenderer;
        #region Properties

        /// <summary>
        /// Each class in this hierarchy builds its own static map, and GetPropertyMap returns the
        /// map for the runtime type.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// Each entry maps a property name to a setter and a getter that forward to TextRenderer;
        /// the node stores none of these values itself.
        /// </summary>
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // TextScaleMode and StretchMode both read and write the same renderer StretchMode, so
            // whichever is set last wins.
            map.Register<MultilineTextRendererNode, StretchMode>("TextScaleMode",
                (o, v) => o.TextRenderer.StretchMode = v,
                o => o.TextRenderer.StretchMode, StretchMode.None);
            map.Register<MultilineTextRendererNode, StretchMode>("StretchMode",
                (o, v) => o.TextRenderer.StretchMode = v,
                o => o.TextRenderer.StretchMode, StretchMode.None);
            map.Register<MultilineTextRendererNode, StretchDirection>("StretchDirection",
                (o, v) => o.TextRenderer.StretchDirection = v,
                o => o.TextRenderer.StretchDirection, StretchDirection.Both);

            map.Register<MultilineTextRendererNode, int>("LineSpacing",
                (o, v) => o.TextRenderer.LineSpacing = v,
                o => o.TextRenderer.LineSpacing);
            // The property name Spacing maps to the renderer's LetterSpacing.
            map.Register<MultilineTextRendererNode, int>("Spacing",
                (o, v) => o.TextRenderer.LetterSpacing = v,
                o => o.TextRenderer.LetterSpacing);
            map.Register<MultilineTextRendererNode, bool>("HorizontalClip",
                (o, v) => o.TextRenderer.HorizontalClip = v,
                o => o.TextRenderer.HorizontalClip);
            map.Register<MultilineTextRendererNode, bool>("VerticalClip",
                (o, v) => o.TextRenderer.VerticalClip = v,
                o => o.TextRenderer.VerticalClip);
            map.Register<MultilineTextRendererNode, bool>("UseKerning",
                (o, v) => o.TextRenderer.UseKerning = v,
                o => o.TextRenderer.UseKerning);
            map.Register<MultilineTextRendererNode, bool>("UseAdvance",
                (o, v) => o.TextRenderer.UseAdvance = v,
                o => o.TextRenderer.UseAdvance);

            map.Register<MultilineTextRendererNode, HAlignment>("HAlignment",
                (o, v) => o.TextRenderer.HorizontalAlignment = v,
                o => o.TextRenderer.HorizontalAlignment, HAlignment.None);
            map.Register<MultilineTextRendererNode, VAlignment>("VAlignment",
                (o, v) => o.TextRenderer.VerticalAlignment = v,
                o => o.TextRenderer.VerticalAlignment, VAlignment.None);
            map.Register<MultilineTextRendererNode, bool>("VerticalJustify",
                (o, v) => o.TextRenderer.VerticalJustify = v,
                o => o.TextRenderer.VerticalJustify);
            map.Register<MultilineTextRendererNode, string>("Text",
                (o, v) => o.Text = v,
                o => o.Text, null);
            // Size maps to TextBounds, not to the renderer's Size; DrawSelf copies TextBounds into
            // Size before every draw.
            map.Register<MultilineTextRendererNode, Size>("Size",
                (o, v) => o.TextRenderer.TextBounds = v,
                o => o.TextRenderer.TextBounds);
            map.Register<MultilineTextRendererNode, TextFormattingMode>("TextFormattingMode",
                (o, v) => o.TextRenderer.FormattingMode = v,
                o => o.TextRenderer.FormattingMode, TextFormattingMode.Default);
            return Node.RegisterProperties(map);
        }

        #endregion

        protected MultilineTextRendererNode(Game game, IContentManager manager)
            : base(game, manager)
        {
            RenderContext = new GlyphMapRenderContext();
            TextRenderer = new MultilineTextRenderer(RenderContext);
        }

        public string Text
        {
            get { return TextRenderer.Text; }
            set { TextRenderer.Text = value; }
        }
        
        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            // Any Size set directly on the renderer is overwritten here by TextBounds each frame.
            TextRenderer.Size = TextRenderer.TextBounds;
            // Uses the transform model's cached world position, origin, matrix and color, so those
            // values must be computed before drawing.
            TextRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform,
                TransformModel.worldColor, batcher.UseQuadBatcher());
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The render context is disposed only on explicit disposal, after the base class has
            // been disposed.
            if (disposing)
                RenderContext.Dispose();
        }
    }
}
