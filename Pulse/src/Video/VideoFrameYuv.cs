/*
 * A decoded YUV frame with separate U, V and optional alpha textures, plus the chroma texture
 * coordinate scale.
 */
using Pulse.Graphics;
using Pulse.Video;

namespace Pulse.Video
{
    public class VideoFrameYuv: VideoFrame
    {
        public Texture2D UTexture { get; set; }

        public Texture2D VTexture { get; set; }

        public Texture2D ATexture { get; set; }

        public Vector2D UvCoordinateScale { get; set; }
    }

}
