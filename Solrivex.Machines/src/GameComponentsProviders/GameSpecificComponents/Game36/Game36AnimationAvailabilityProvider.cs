using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game36
{
    /// <summary>
    /// AnimationAvailabilityProvider for game36
    /// </summary>
    public class Game36AnimationAvailabilityProvider : AnimationAvailabilityProvider
    {
        private FastSpinsController _fastSpinController;

        /// <summary>
        /// Resolved on first use rather than in the constructor; a failed lookup is retried on each
        /// access.
        /// </summary>
        private FastSpinsController FastSpinController
            => _fastSpinController ?? (_fastSpinController = Container.GetService<FastSpinsController>());

        /// <summary>
        /// consructor for AnimationAvailabilityProvider
        /// </summary>
        /// <param name="container"></param>
        public Game36AnimationAvailabilityProvider(ServiceContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Define is animations is availabele for this game
        /// </summary>
        /// <returns></returns>
        public override bool IsAnimationAvailable()
        {
            // Animations are allowed when fast spins are unavailable or turned off.
            return FastSpinController == null || !FastSpinController.IsFastSpinsEnable;
        }
    }
}
