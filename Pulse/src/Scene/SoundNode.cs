/*
 * Sound player node that loads a sound resource by SoundName when initialized and plays it through
 * a SoundPlayer created on the game platform. Its property map adds SoundName ahead of Loop,
 * Volume and the base Node entries.
 */
using Pulse.AudioPlayers;
using Pulse.Components;
using Pulse.Content;

namespace Pulse.Scene
{
    public class SoundNode : SoundPlayerNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SoundNode, string>(
                "SoundName",
                (o, v) => o.SoundName = v,
                o => o.SoundName);

            return SoundPlayerNode.RegisterProperties(map);
        }

        public string SoundName;

        public SoundNode(Game game, IContentManager contentManager, ComponentLifeMode mode) : 
            base(game, contentManager, mode)
        {
        }

        public SoundPlayer SoundPlayer
        {
            // Yields null when Player is unset or holds a different player type.
            get { return this.Player as SoundPlayer; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Created after base initialization; assigning through Player copies the current
            // Volume and Loop onto the new player.
            this.Player = new SoundPlayer(
                            this.Game.Platform,
                            ContentManager.Load<Audio.SoundResource>(SoundName));
        }
    }
}
