/*
 * Spin-view listener that enables the stop button on entering stopping only when no reel needs
 * anticipation. The sticky-prize component is asked once for each of reels 0 to 4.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155;
using Pulse;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class Game155SpinViewMachineListener : SpinViewMachineListener
    {
        private readonly IGame155StickyPrize _stickyWildsController;

        public Game155SpinViewMachineListener(ServiceContainer container) : base(container)
        {
            _stickyWildsController = container.GetService<IGame155StickyPrize>();
        }

        public override void OnStoppingEntered(ISpinResponse current, ISpinResponse previous)
        {
            var needToAnticipate = new List<int>();
            // Checks a fixed five reels, indices 0 to 4.
            for (var i = 0; i < 5; i++)
            {
                needToAnticipate.Add(_stickyWildsController.IsNeedToAnticipateReel(i));
            }

            // Enabled only if all five calls return -1; for example, [-1, -1, 3, -1, -1] keeps the
            // stop button as it was.
            if (needToAnticipate.TrueForAll(x => x == -1))
                ViewController.EnableStopButton();
        }
    }
}
