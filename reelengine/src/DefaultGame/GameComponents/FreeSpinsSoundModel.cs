/*
 * Reel sound model for free spins, where starting a spin plays the silent EmptySoundInstance, so
 * free spins start with no spin sound.
 */
using Pulse;
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class FreeSpinsSoundModel : ReelSoundModel
    {
        public FreeSpinsSoundModel(ServiceContainer container) : base(container)
        {
        }

        protected override ISoundInstance GetStartSpinSound()
        {
            return EmptySoundInstance.Instance;
        }
    }
}
