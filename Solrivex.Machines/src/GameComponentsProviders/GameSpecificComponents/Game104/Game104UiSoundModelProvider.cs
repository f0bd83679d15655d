/*
 * Gives the game a UI sound model that accepts a named sound only when the node it finds is itself
 * a SoundPlayerNode, and returns EmptySoundInstance otherwise.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Pulse.Components;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    public class Game104UiSoundModelProvider : UiSoundModelProvider
    {
        /// <summary>
        /// The base always receives "featureSound", while the featureSoundName argument reaches
        /// only the replacement Game104UiSoundModel.
        /// </summary>
        public Game104UiSoundModelProvider(ServiceContainer container, string featureSoundName = "featureSound") 
            : base(container, "featureSound")
        {
            UiSoundModel = new Game104UiSoundModel(container, featureSoundName);
        }
    }

    public class Game104UiSoundModel : UiSoundModel
    {
        public Game104UiSoundModel(ServiceContainer container, string featureSoundName) : 
            base(container, featureSoundName)
        {
            
        }

        public override ISoundInstance GetSoundInstance(string soundName)
        {
            var node = _soundResourceProvider.FindSound(soundName);
            var sPlayer = node as SoundPlayerNode;

            return sPlayer == null ? EmptySoundInstance.Instance : AbstractSoundModel.GetSound(sPlayer, node);
        }

        protected override bool IsNotEmpty(string soundName)
        {
            // This is the same lookup as GetSoundInstance, so IsNotEmpty is true exactly when that
            // method would not fall back to the empty instance.
            var node = _soundResourceProvider.FindSound(soundName);
            var sPlayer = node as SoundPlayerNode;

            return sPlayer != null;
        }
    }
}
