/*
 * Holds a texture sheet's frames in a readonly array reference set by the constructor.
 */
namespace Pulse.Resource.TextureSheet
{
    public class TextureSheetResource
    {
        public readonly TextureFrameResource[] TextureFrames;

        public TextureSheetResource(TextureFrameResource[] textureFrames)
        {
            TextureFrames = textureFrames;
        }
    }
}
