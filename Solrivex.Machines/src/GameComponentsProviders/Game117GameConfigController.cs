/*
 * Swaps the base-game reel strips at the start of each spin's acceleration for a set chosen by the
 * session's volatility, looked up through the response post-processor.
 */
using System;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game117GameConfigController : GameConfigController
    {
        private SlotSession _slotSession;

        public Game117GameConfigController(ServiceContainer container) : base(container)
        {
        }

        /// <summary>
        /// Only this constructor sets the session and the post-processor; after the other one,
        /// base-game spins keep their strips.
        /// </summary>
        public Game117GameConfigController(ServiceContainer container, Func<string, int[][]> responsePostProcessor) : base(container, responsePostProcessor, false)
        {
            _slotSession = container.GetService<SlotSession>();
        }

        /// <summary>
        /// Free spins, and configs without externally registered named reels, leave the icon
        /// enumerator as it is.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (!currentResponse.IsFreeSpins && HasRegistredExternalReelsFromName)
            {
                // The lookup key joins "volatility_" with the session value's ToString, so a
                // volatility of 2 would request "volatility_2".
                int[][] spinedIcons = _responsePostProcessor("volatility_" + _slotSession.GetVolatility().ToString());
                _iconEnumerator.SetSpinedReels(spinedIcons);
            }
        }
    }
}
