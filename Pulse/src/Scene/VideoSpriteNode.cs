/*
 * A video frame node that opens a video by name and shows the frame whose index is in Frame.
 * Opening is deferred: initialization only sets a flag, and the first draw after that opens the
 * stream, gets a decoder from the game's media providers, publishes its description and wraps the
 * decoder in a VideoFrameSource. Deinitialization clears the flag, disposes the source and clears
 * the description.
 */
using Pulse.Video;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Content;
using Pulse.Components;
using Pulse.Graphics.Batching;
using Pulse.Media;

namespace Pulse.Scene
{
    public class VideoSpriteNode : VideoFrameNode
    {
        private VideoFrameSource _videoFrameSource;

        public string VideoName;
        public int Frame;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<VideoSpriteNode, int>("Frame",
                (o, v) => o.Frame = v, o => o.Frame);
            map.Register<VideoSpriteNode, string>("VideoName",
                (o, v) => o.VideoName = v, o => o.VideoName);

            // Chains straight to TextureRendererNode's registration; VideoFrameNode's code
            // registers no properties.
            return TextureRendererNode.RegisterProperties(map);
        }

        public VideoSpriteNode(Game game, IContentManager manager)
            : base(game, manager)
        {
        }

        private bool _isVideoSourceInitRequired = false;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _isVideoSourceInitRequired = true;
        }

        protected void InitVideoSourceIfRequired()
        {
            if (_isVideoSourceInitRequired)
            {
                // Cleared first, so a failed open is not retried on every draw.
                _isVideoSourceInitRequired = false;
                IVideoDecoder videoDecoder = null;
                // The content manager must be ready at the first draw; otherwise no decoder is
                // made until the node is initialized again.
                if (!string.IsNullOrEmpty(VideoName) && ContentManager != null && ContentManager.IsReady)
                {
                    var stream = ContentManager.OpenStream(VideoName);
                    if (stream != null)
                    {
                        var videoDecoderProvider = Game.MediaProviders.GetProvider<IVideoDecoderProvider>();
                        videoDecoder = videoDecoderProvider.GetVideoDecoder(stream);
                        if (videoDecoder != null)
                            VideoDescription = videoDecoder.Description;
                    }
                }

                // Created even when no decoder was found, in which case null is passed.
                _videoFrameSource = new VideoFrameSource(GraphicsDevice, videoDecoder);
            }
        }

        protected override void OnDeinitialize()
        {
            // Cleared before teardown so that a draw after deinitialization does not reopen the
            // video.
            _isVideoSourceInitRequired = false;
            base.OnDeinitialize();

            if (_videoFrameSource != null)
            {
                _videoFrameSource.Dispose();
                _videoFrameSource = null;
            }

            VideoDescription = null;
        }

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            InitVideoSourceIfRequired();

            if (_videoFrameSource != null)
            {
                // Frame is read on every draw, so changing it, for example through the property
                // map, switches the shown frame at the next draw.
                VideoFrame = _videoFrameSource.GetFrame(Frame);
            }

            base.DrawSelf(time, batcher);
        }
    }
}
