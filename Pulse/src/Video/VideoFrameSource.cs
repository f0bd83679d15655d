/*
 * Turns frames from a video decoder into texture-backed frames for drawing. GetFrame asks the
 * decoder for raw plane pointers, then Convert2YuvFrame uploads them through a buffered texture
 * manager. That manager is built on first use from the decoder's YUV description. The last raw
 * frame and the last converted frame are cached, so repeated requests for the same number neither
 * decode nor upload again. The constructor adds a reference to the decoder and Dispose releases
 * it.
 */
using System;
using System.Text;

using Pulse.Graphics;
using Pulse.Utils;
using Pulse.Content;

namespace Pulse.Video
{
    public class VideoFrameSource: GraphicsObject
    {
        /// <summary>
        /// Read only when the texture manager is created, so changing it later does not affect
        /// sources that already have one.
        /// </summary>
        public static int DefaultVideoBufferLevel = 2;

        private VideoFrameRaw _lastRawFrame;
        private VideoFrame _lastVideoFrame;
        private BufferedTexturesManager _textureManager;

        public readonly IGraphicsDevice Device;
        public readonly IVideoDecoder Decoder;

        public VideoFrameSource(IGraphicsDevice device, IVideoDecoder decoder)
            :base(device)
        {
            Decoder = decoder;
            Decoder.AddReference();
            Device = device;
        }

        /// <summary>
        /// Returns null for a frame number outside 0..TotalFrames-1 (only negative numbers when
        /// TotalFrames is 0, meaning unknown length) or when no decoder is set.
        /// </summary>
        public VideoFrame GetFrame(int frame)
        {
            VideoFrame videoFrame = null;

            if (Decoder != null)
            {
                if (_textureManager == null)
                    _textureManager = CreateTextureManager(Device, Decoder);

                if (frame >= 0 && (Decoder.Description.TotalFrames == 0 || frame < Decoder.Description.TotalFrames))
                {
                    // Decodes only when the requested number differs from the cached raw frame.
                    if (_lastRawFrame == null || _lastRawFrame.FrameNumber != frame)
                    {
                        _lastRawFrame = Decoder.DecodeFrame(frame);
                    }

                    VideoFrameRaw rawFrame = _lastRawFrame;
                    if (rawFrame != null)
                    {
                        // Rebuilds textures when the cache is empty, for instance after a lost
                        // context, or when it holds a different frame number.
                        if (_lastVideoFrame == null || _lastVideoFrame.FrameNumber != rawFrame.FrameNumber)
                        {
                            _lastVideoFrame = Convert2VideoFrame(_lastRawFrame);
                        }
                    }

                    videoFrame = _lastVideoFrame;
                }
            }

            return videoFrame;
        }

        private VideoFrame Convert2VideoFrame(VideoFrameRaw rawFrame)
        {
            VideoFrame targetFrame;

            VideoFrameYuvRaw rawYuvFrame = rawFrame as VideoFrameYuvRaw;

            if (rawYuvFrame != null)
            {
                targetFrame = Convert2YuvFrame(rawYuvFrame);
            }
            else
            {
                // Only raw YUV frames can be converted; any other raw frame type throws.
                throw new NotImplementedException();
            }

            return targetFrame;
        }

        private VideoFrameYuv Convert2YuvFrame(VideoFrameYuvRaw rawYuvFrame)
        {
            VideoFrameYuv videoFrame = new VideoFrameYuv();

            videoFrame.FrameNumber = rawYuvFrame.FrameNumber;
            
            // The pointer order Y, U, V, A must match the order of sizes passed to the texture
            // manager.
            _textureManager.SetTextureData(new IntPtr[]
            {
                rawYuvFrame.FrameBuffer,
                rawYuvFrame.UBuffer,
                rawYuvFrame.VBuffer,
                rawYuvFrame.ABuffer
            });

            Texture2D[] textures = _textureManager.GetTextures();

            videoFrame.FrameTexture = textures[0];
            videoFrame.UTexture = textures[1];
            videoFrame.VTexture = textures[2];

            // Without alpha the manager holds three textures, so ATexture stays null.
            if(textures.Length==4)
                videoFrame.ATexture = textures[3];

            // The cast throws an InvalidCastException if the description is not a YUV description.
            VideoDescriptionYuv videoDesc = (VideoDescriptionYuv)(Decoder.Description);

            videoFrame.UvCoordinateScale = videoDesc.UvTexCoordScale;

            return videoFrame;
        }

        private static BufferedTexturesManager CreateTextureManager(IGraphicsDevice device, IVideoDecoder decoder)
        {
            BufferedTexturesManager textureManager = null;

            // Returns null when the description is not YUV; the alpha plane gets a texture only
            // when the description reports alpha.
            if (decoder != null)
            {
                VideoDescriptionYuv videoDesc = decoder.Description as VideoDescriptionYuv;
                if (videoDesc != null)
                {
                    if(videoDesc.Alpha)
                        textureManager = new BufferedTexturesManager(device,
                            DefaultVideoBufferLevel,
                            SurfaceFormat.Luminance, videoDesc.PremultAlpha,
                            new Size[]{
                                videoDesc.FrameBufferSize,
                                videoDesc.UBufferSize,
                                videoDesc.VBufferSize,
                                videoDesc.ABufferSize
                            });
                    else
                        textureManager = new BufferedTexturesManager(device,
                            DefaultVideoBufferLevel,
                            SurfaceFormat.Luminance, videoDesc.PremultAlpha,
                            new Size[]{
                                videoDesc.FrameBufferSize,
                                videoDesc.UBufferSize,
                                videoDesc.VBufferSize
                            });

                }
            }

            return textureManager;
        }

        protected override void OnContextLost()
        {
            // Dropping the converted frame makes the next GetFrame rebuild textures from the
            // cached raw frame.
            _lastVideoFrame = null;
        }

        protected override void OnContextReady()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing; base disposal always runs last.
            if (disposing)
            {
                if (_textureManager != null)
                {
                    _textureManager.Dispose();
                    _textureManager = null;
                }

                // Releases the reference taken in the constructor.
                Decoder.Release();
            }

            base.Dispose(disposing);
        }
    }
}
