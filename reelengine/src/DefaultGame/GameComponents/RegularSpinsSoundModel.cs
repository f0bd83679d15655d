/*
 * Reel sound model for regular spins; its start-spin sound is the instance loaded under the name
 * reels_spin.
 */
using Pulse;
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class RegularSpinsSoundModel : ReelSoundModel
    {
        public RegularSpinsSoundModel(ServiceContainer container) : base(container)
        {
        }

        protected override ISoundInstance GetStartSpinSound()
        {
            return GetSoundInstance("reels_spin");
        }
    }
}
