/*
 * A texture node that draws decoded video frames through an effect chosen from the video's
 * description. Setting VideoDescription picks the effect type through the binder, limits the
 * renderer's source frame to the frame size, and composes that type with the node's current
 * effect. EffectChanged recomposes whenever the base effect changes. Drawing happens only while
 * VideoFrame is set.
 */
using System;
using Pulse.Video;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Content;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
    public class VideoFrameNode : TextureRendererNode
    {
        private readonly IVideoFrameEffectBinder _binder;

        private VideoDescription _videoDescription;

        private Type _effectType;
        private Effect _effect;

        public VideoFrame VideoFrame;

        public VideoFrameNode(Game game, IContentManager manager)
            : base(game, manager)
        {
            _binder = VideoFrameEffectBinder.DefaultBinder;
            EffectChanged += OnEffectChanged;
        }

        public VideoDescription VideoDescription
        {
            get { return _videoDescription; }
            set
            {
                // Setting null keeps the previous effect type, source frame and composed effect.
                if (_videoDescription != value)
                {
                    _videoDescription = value;
                    if (_videoDescription != null)
                    {
                        _effectType = _binder.Description2EffectType(_videoDescription);
                        // Example: a 1920 by 1080 description gives SourceFrame (0, 0, 1920,
                        // 1080); both sizes are cast to int.
                        TextureRenderer.SourceFrame = new Rectangle(0, 0, (int)_videoDescription.FrameWidth, (int)_videoDescription.FrameHeight);

                        _effect = RenderSupport.EffectRegistrator.ComposeEffect(Effect, _effectType);
                    }
                }
            }
        }

        private void OnEffectChanged(Effect effect)
        {
            // Uses the last chosen effect type, so the composition follows a new base effect
            // without a new description.
            _effect = RenderSupport.EffectRegistrator.ComposeEffect(effect, _effectType);
        }

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            if (VideoFrame != null)
            {
                // The binder loads the frame's data into the effect before the texture is assigned
                // and drawn.
                _binder.SetupEffect(_effect, VideoFrame);
                TextureRenderer.Texture = VideoFrame.FrameTexture;

                // Per-node custom parameters are applied after the binder, so they can override
                // its values.
                if (_effect != null && ProcessedCustomModels != null)
                    ProcessedCustomModels.ApplyEffectParams(_effect);

                // The push and pop must stay paired around the base draw so that later nodes are
                // drawn with the previous states.
                batcher.PushStates(_effect);
                base.DrawSelf(time, batcher);
                batcher.PopStates();
            }

        }

    }
}
