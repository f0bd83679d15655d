/*
 * Plays a sound by streaming it from content instead of loading it whole. SoundName, which can be
 * set through the property map, names the content to open. Initialization first runs the base
 * SoundPlayerNode setup. It then opens that stream, asks the game's media providers for an audio
 * decoder for it and installs a StreamingPlayer as the node's Player.
 */
using System.IO;
using Pulse.AudioPlayers;
using Pulse.Audio;
using Pulse.Components;
using Pulse.Content;
using Pulse.Media;

namespace Pulse.Scene
{
    public class StreamingNode : SoundPlayerNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        private Stream _stream;
        public string SoundName;
        #region Overrides of Node

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        #endregion

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<StreamingNode, string>("SoundName", (o, v) => o.SoundName = v, o => o.SoundName);
            return SoundPlayerNode.RegisterProperties(map);
        }

        public StreamingNode(Game game, IContentManager contentManager, ComponentLifeMode mode) :
            base(game, contentManager, mode)
        {

        }

        /// <summary>
        /// Yields null when Player is unset or holds some other player type.
        /// </summary>
        public StreamingPlayer StreamingPlayer
        {
            get { return Player as StreamingPlayer; }
        }

        #region Overrides of SoundPlayerNode

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // SoundName must already be assigned here, because it is read only during
            // initialization.
            _stream = ContentManager.OpenStream(SoundName);
            // When no stream is returned, Player is left as the base initialization set it.
            if (_stream != null)
            {
                IAudioDecoderProvider provider = Game.MediaProviders.GetProvider<IAudioDecoderProvider>();
                IAudioDecoder decoder = provider.GetAudioDecoder(_stream);

                Player = new StreamingPlayer(Game.Platform, decoder, 3);
            }
        }

        #endregion
    }
}
