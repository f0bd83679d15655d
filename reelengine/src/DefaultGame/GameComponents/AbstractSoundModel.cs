/*
 * Looks up sounds by name through the game resources provider and wraps them for playback. A found
 * node counts as playable only when its first child is a SoundPlayerNode. Otherwise
 * GetSoundInstance returns the shared EmptySoundInstance, so callers can call Play and Stop
 * without null checks.
 */
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Scene;

namespace ReelEngine.DefaultGame.GameComponents
{
    public abstract class AbstractSoundModel : ISoundModel
    {
        protected readonly IGameResourcesProvider _soundResourceProvider;

        protected AbstractSoundModel(ServiceContainer container)
        {
            _soundResourceProvider = container.GetService<IGameResourcesProvider>();
        }

        public virtual ISoundInstance GetSoundInstance(string soundName)
        {
            Node sound = _soundResourceProvider.FindSound(soundName);
            SoundPlayerNode soundNode = sound != null && sound.Children.Count > 0 ? sound.Children[0] as SoundPlayerNode : null;

            return soundNode != null ? GetSound(soundNode, sound) : EmptySoundInstance.Instance;

        }

        /// <summary>
        /// Returns the wrapper node as found, which the other methods treat as possibly null.
        /// </summary>
        public Node GetSoundNode(string soundName)
        {
            Node sound = _soundResourceProvider.FindSound(soundName);
            return sound;
        }

        /// <summary>
        /// Repeats the lookup of GetSoundInstance, so both agree on which names count as empty.
        /// </summary>
        protected virtual bool IsNotEmpty(string soundName)
        {
            Node sound = _soundResourceProvider.FindSound(soundName);
            SoundPlayerNode soundNode = sound != null && sound.Children.Count > 0 ? sound.Children[0] as SoundPlayerNode : null;

            return soundNode != null;
        }

        protected static SoundInstance GetSound(SoundPlayerNode soundNode, Node wrapSound)
        {
            return new SoundInstance(soundNode, wrapSound);
        }
    }
}
