/*
 * Routes a texture arriving through IOutput into the mask texture of a MaskTextureNode's mask
 * model, replacing the previous one.
 */
using Pulse.Graphics;

namespace Pulse.Scene.Output
{
    public class MaskNodeOutput : IOutput<Texture2D>
    {
        private readonly MaskTextureNode _node;

        public MaskNodeOutput(MaskTextureNode node)
        {
            _node = node;
        }

        public void SetData(Texture2D data)
        {
            _node.MaskModel.MaskTexture = data;
        }
    }
}
