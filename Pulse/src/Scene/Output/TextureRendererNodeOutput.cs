/*
 * Routes a texture arriving through IOutput into a TextureRendererNode's renderer, so later draws
 * of that node use it.
 */
using Pulse.Graphics;

namespace Pulse.Scene.Output
{
    public class TextureRendererNodeOutput : IOutput<Texture2D>
    {
        private readonly TextureRendererNode _node;

        public TextureRendererNodeOutput(TextureRendererNode node)
        {
            _node = node;
        }

        public void SetData(Texture2D data)
        {
            _node.TextureRenderer.Texture = data;
        }
    }
}
