/*
 * Changes when the footer total win is shown or hidden for this game by overriding hooks of the
 * shared total-win listener. Each hook inspects the current spin response and drives the injected
 * total-win controller.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    internal class Game128TotalWinMachineListener : TotalWinMachineListener
    {
        public Game128TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Shows the win with the argument 600 only outside free spins and when no group has
            // type "FeatureActivated".
            if (!current.IsFreeSpins &&
                (current.SpecialSymbolGroups == null ||
                 !current.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated")))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }

        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.HideView();

        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Hides the view only when free spins have just started and the response carries rebuy
            // info.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" &&
                current.FreeSpinReBuyInfo != null)
            {
                _totalWinController.HideView();
            }

        }

        /// <summary>
        /// The empty body means entering a scatter does nothing here, replacing whatever the base
        /// class does there.
        /// </summary>
        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {


        }
    }

}
