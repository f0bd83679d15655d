/*
 * Supplies a sound model that counts only SoundPlayerNode resources as playable. The provider
 * creates it with the same maxIconId (60 by default) and assigns it after the base constructor
 * runs.
 */
using ReelEngine.Utils;
using Pulse.Scene;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameConfig;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    public class Game104IconsSoundModelProvider : IconsSoundModelProvider, IIconsSoundModelProvider
    {
        public Game104IconsSoundModelProvider(
            ServiceContainer container,
            int maxIconId = 60)
            : base(container, maxIconId)

        {
            IconsSoundModel = new Game104IconsSoundModel(container, maxIconId);
        }
    }

    public class Game104IconsSoundModel : IconSoundModel
    {

        public Game104IconsSoundModel(ServiceContainer container, int maxIconId)
            : base(container, maxIconId)
        {
        }

        /// <summary>
        /// A missing node, or a node of another type, gives EmptySoundInstance.Instance rather than
        /// null.
        /// </summary>
        public override ISoundInstance GetSoundInstance(string soundName)
        {
            var node = _soundResourceProvider.FindSound(soundName);
            var soundPlayerNode = node as SoundPlayerNode;
            return soundPlayerNode == null ? EmptySoundInstance.Instance : AbstractSoundModel.GetSound(soundPlayerNode, node);
        }

        /// <summary>
        /// Uses the same SoundPlayerNode test as GetSoundInstance, so it is true exactly when that
        /// method returns a real sound.
        /// </summary>
        protected override bool IsNotEmpty(string soundName)
        {
            var node = _soundResourceProvider.FindSound(soundName);
            var soundPlayerNode = node as SoundPlayerNode;
            return soundPlayerNode != null;
        }
    }
}
