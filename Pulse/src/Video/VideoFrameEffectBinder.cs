/*
 * Links decoded video frames to shader effects. It picks the effect interface a video description
 * needs and copies a frame's plane textures into an effect that implements it. Only the YUV format
 * is handled.
 */
using System;

using Pulse;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Video;

namespace Pulse.Video
{
    public class VideoFrameEffectBinder: IVideoFrameEffectBinder
    {
        public static IVideoFrameEffectBinder DefaultBinder = new VideoFrameEffectBinder();

        public Type Description2EffectType(VideoDescription description)
        {
            // Null for a null description or any non-YUV format.
            Type effectType = null;

            if (description != null)
            {
                if (description.FrameFormat == VideoFrameFormat.Yuv)
                {
                    effectType = typeof(IYuvConversion);
                }
            }

            return effectType;
        }

        public void SetupEffect(Effect effect, VideoFrame frame)
        {
            VideoFrameYuv yuv = frame as VideoFrameYuv;
            // Nothing is set unless the frame is YUV and the effect implements the conversion
            // interface.
            if (yuv != null)
            {
                IYuvConversion yuvConversion = effect as IYuvConversion;
                if (yuvConversion != null)
                {
                    yuvConversion.U = yuv.UTexture;
                    yuvConversion.V = yuv.VTexture;
                    yuvConversion.A = yuv.ATexture;
                    yuvConversion.UvTexCoordScale = yuv.UvCoordinateScale;
                }
            }
        }
    }
}
