/*
 * Supplies this game's reel sound models: the provider replaces the base regular-spin and
 * free-spin models with the two subclasses below, which share Game104ReelSoundModel. That shared
 * class resolves a named sound only when the node it finds is itself a SoundPlayerNode, and
 * otherwise falls back to EmptySoundInstance. The start-spin sound comes from the first child of
 * the "reels_spin" node in regular spins and is silent in free spins.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    public class Game104ReelSoundModelProvider : ReelSoundModelProvider, IReelSoundModelProvider
    {
        public Game104ReelSoundModelProvider(ServiceContainer container) : base(container)
        {
            RegularSpinsSoundModel = new Game104RegularSpinsSoundModel(container);
            FreeSpinsSoundModel = new Game104FreeSpinsSoundModel(container);
        }
    }

    public class Game104RegularSpinsSoundModel : Game104ReelSoundModel
    {
        public Game104RegularSpinsSoundModel(ServiceContainer container) : base(container)
        {

        }

        protected override ISoundInstance GetStartSpinSound()
        {
            var node = _soundResourceProvider.FindSound("reels_spin");
            // If node is null, node?.Children.Count is null and the comparison with 0 is false. A
            // missing node, a node without children, or a first child that is not a
            // SoundPlayerNode therefore all give null and then the empty sound.
            var sPlayer = node?.Children.Count > 0 ? node.Children[0] as SoundPlayerNode : null;

            return sPlayer == null ? EmptySoundInstance.Instance : AbstractSoundModel.GetSound(sPlayer, node);
        }
    }

    public class Game104FreeSpinsSoundModel : Game104ReelSoundModel
    {
        public Game104FreeSpinsSoundModel(ServiceContainer container) : base(container)
        {

        }

        protected override ISoundInstance GetStartSpinSound()
        {
            // Free spins start without a spin sound, whatever "reels_spin" holds.
            return EmptySoundInstance.Instance;
        }
    }

    public class Game104ReelSoundModel : ReelSoundModel
    {
        protected Game104ReelSoundModel(ServiceContainer container) : base(container)
        {
        }

        protected override ISoundInstance GetStartSpinSound()
        {
            var node = _soundResourceProvider.FindSound("reels_spin");
            var sPlayer = node?.Children.Count > 0 ? node.Children[0] as SoundPlayerNode : null;

            return sPlayer == null ? EmptySoundInstance.Instance : AbstractSoundModel.GetSound(sPlayer, node);
        }

        public override ISoundInstance GetSoundInstance(string soundName)
        {
            var node = _soundResourceProvider.FindSound(soundName);
            var sPlayer = node as SoundPlayerNode;

            return sPlayer == null ? EmptySoundInstance.Instance : AbstractSoundModel.GetSound(sPlayer, node);
        }

        /// <summary>
        /// This uses the same test as GetSoundInstance, so a sound counts as present exactly when
        /// GetSoundInstance would not return EmptySoundInstance.
        /// </summary>
        protected override bool IsNotEmpty(string soundName)
        {
            var node = _soundResourceProvider.FindSound(soundName);
            var sPlayer = node as SoundPlayerNode;

            return sPlayer != null;
        }
    }
}
