/*
 * Mask node that uses one decoded video frame as its mask texture. The video is opened by name at
 * initialization and wrapped in a VideoFrameSource.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics.Batching;
using Pulse.Media;
using Pulse.Video;

namespace Pulse.Scene
{
    public class MaskVideoFrameNode : MaskModelNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MaskVideoFrameNode, int>("Frame", (o, v) => o.Frame = v, o => o.Frame, 0);
            map.Register<MaskVideoFrameNode, string>("VideoName", (o, v) => o.VideoName = v, o => o.VideoName);

            return MaskModelNode.RegisterProperties(map);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        private VideoFrameSource _videoFrameSource;

        public string VideoName;
        public int Frame;

        public MaskVideoFrameNode(Game game, IContentManager manager)
            : base(game, manager)
        {
        }

        public VideoFrameSource VideoFrameSource
        {
            get { return _videoFrameSource; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The decoder stays null when no name is given or no stream opens. The frame source is
            // still created, so Draw and OnDeinitialize always have one.
            IVideoDecoder decoder = null;
            if (!string.IsNullOrEmpty(VideoName))
            {
                var stream = ContentManager.OpenStream(VideoName);
                if (stream != null)
                {
                    // The decoder is chosen by the video provider registered with the game's media
                    // providers.
                    IVideoDecoderProvider decoderProvider = Game.MediaProviders.GetProvider<IVideoDecoderProvider>();
                    decoder = decoderProvider.GetVideoDecoder(stream);
                }
            }
            _videoFrameSource = new VideoFrameSource(GraphicsDevice, decoder);
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            VideoFrameSource.Dispose();
        }

        public override void Draw(GameTime time, Batcher batcher)
        {
            // Frame is an index into the video; a null result keeps whatever mask texture was set
            // before.
            var frame = VideoFrameSource.GetFrame(Frame);
            if (frame != null)
            {
                MaskModel.MaskTexture = frame.FrameTexture;
                // The source frame covers the whole frame texture.
                MaskModel.SourceFrame = new Rectangle(0, 0, frame.FrameTexture.Width, frame.FrameTexture.Height);
            }
            base.Draw(time, batcher);
        }
    }
}
