/*
 * Renders a single formatted line of text as a scene node. EditedLine holds the text, number and
 * format, and each formatted result is pushed into a TextLineRenderer through the
 * FormatedTextChanged event. The renderer draws with a GlyphMapRenderContext that the node creates
 * and disposes. The property map exposes the renderer's layout options and the EditedLine fields
 * by name, chained with Node's properties.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics.Batching;
using Pulse.Renderers;
using Pulse.Text;
using Pulse.Utils;

namespace Pulse.Scene
{
    public class TextRendererNode : Node
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        public readonly EditedLine EditedLine;
        public readonly TextLineRenderer TextLineRenderer;
        /// <summary>
        /// Created by the constructor and owned by this node, which disposes it in Dispose.
        /// </summary>
        public readonly GlyphMapRenderContext RenderContext;

        #region Overrides of Node

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        #endregion

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TextRendererNode, int>("Spacing",
                                                (o, v) => o.TextLineRenderer.Spacing = v,
                                                o => o.TextLineRenderer.Spacing);
            map.Register<TextRendererNode, bool>("Clip",
                                                 (o, v) => o.TextLineRenderer.Clip = v,
                                                 o => o.TextLineRenderer.Clip);
            map.Register<TextRendererNode, bool>("UseKerning",
                                                 (o, v) => o.TextLineRenderer.UseKerning = v,
                                                 o => o.TextLineRenderer.UseKerning);
            map.Register<TextRendererNode, bool>("UseAdvance",
                                                 (o, v) => o.TextLineRenderer.UseAdvance = v,
                                                 o => o.TextLineRenderer.UseAdvance);
            map.Register<TextRendererNode, StretchMode>("StretchMode",
                                                 (o, v) => o.TextLineRenderer.StretchMode = v,
                                                 o => o.TextLineRenderer.StretchMode);
            map.Register<TextRendererNode, StretchDirection>("StretchDirection",
                                                 (o, v) => o.TextLineRenderer.StretchDirection = v,
                                                 o => o.TextLineRenderer.StretchDirection,
                                                 StretchDirection.Both);
            map.Register<TextRendererNode, HAlignment>("HAlignment",
                                                 (o, v) => o.TextLineRenderer.HorizontalAlignment = v,
                                                 o => o.TextLineRenderer.HorizontalAlignment);
            map.Register<TextRendererNode, VAlignment>("VAlignment",
                                                 (o, v) => o.TextLineRenderer.VerticalAlignment = v,
                                                 o => o.TextLineRenderer.VerticalAlignment);
            // Text, Num and Format write to EditedLine, and the renderer sees the result only
            // through the FormatedTextChanged handler wired in the constructor.
            map.Register<TextRendererNode, string>("Text",
                                                 (o, v) => o.EditedLine.Text = v,
                                                 o => o.EditedLine.Text);
            map.Register<TextRendererNode, int>("Num",
                                                 (o, v) => o.EditedLine.Number = v,
                                                 o => o.EditedLine.Number);
            map.Register<TextRendererNode, string>("Format",
                                                 (o, v) => o.EditedLine.Format = v,
                                                 o => o.EditedLine.Format,
                                                 "{0}");
            map.Register<TextRendererNode, Size>("Size",
                                                 (o, v) => o.TextLineRenderer.Size = v,
                                                 o => o.TextLineRenderer.Size);
            return Node.RegisterProperties(map);
        }


        protected TextRendererNode(Game game, IContentManager manager) :
            base(game, manager)
        {
            EditedLine = new EditedLine();
            RenderContext = new GlyphMapRenderContext();
            TextLineRenderer = new TextLineRenderer(RenderContext);
            // This subscription is the only path by which edited or formatted text reaches the
            // renderer.
            EditedLine.FormatedTextChanged += t => TextLineRenderer.Text = t;
        }

        /// <summary>
        /// Returns the unformatted text held by EditedLine, not the formatted string that is drawn.
        /// </summary>
        public string Text
        {
            get { return EditedLine.Text; }
            set { EditedLine.Text = value; }
        }

        #region Overrides of Node

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            TextLineRenderer.Draw(TransformModel.worldPosition,
                                  TransformModel.origin,
                                  TransformModel.worldTransform,
                                  TransformModel.worldColor,
                                  batcher.UseQuadBatcher());
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The render context is disposed only on explicit disposal, after the base cleanup has
            // run.
            base.Dispose(disposing);
            if (disposing)
                RenderContext.Dispose();
        }
    }
}
