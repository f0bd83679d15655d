/*
 * Adjusts two total-win hooks for a game with collecting symbols. At the end of free spins, unless
 * the response's AdditionalData is an InternalCollapsingSpecGroup, it passes the
 * "CollectSymbolsWin" group's amount (or, failing that, FreeSpinsInfo.TotalWin) with the
 * response's TotalWin to AddTotalWin. On regular spins it shows the base-game TotalWin, or the
 * free-spin total (zero when unset) once the event is "finished"; other free-spin responses leave
 * the display unchanged.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game87
{
    internal class Game87TotalWinMachineListener : TotalWinMachineListener
    {
        public Game87TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container,totalWinController)
        {
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            var collectSymbolGroup = current?.SpecialSymbolGroups?.FirstOrDefault(s => s.Type == "CollectSymbolsWin");
            var internalCollapsingSpecGroup = current.AdditionalData as InternalCollapsingSpecGroup;

            if (internalCollapsingSpecGroup == null)
            {
                if (collectSymbolGroup != null)
                {
                    _totalWinController.AddTotalWin(collectSymbolGroup.TotalJackPotWin ?? 0, current.TotalWin, 600);
                }
                else
                {
                    // Here FreeSpinsInfo and its TotalWin must both have values.
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                }
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
            else if (current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin ?? 0, 600);
            }
        }
    }
}
