/*
 * Total-win listener for one game that overrides short win lines, regular-spin entry and
 * begin-free-spins handling. Responses carrying a special symbol group of type "WmWin" are handled
 * apart from the others. In free spins with any event other than "started", a WmWin response sends
 * the free-spin total minus this spin's win to AddCurrentWin. Other responses send the full
 * free-spin total to AddTotalWin.
 */
using System.Linq;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class Game142TotalWinMachineListener : TotalWinMachineListener
    {
        public Game142TotalWinMachineListener(ServiceContainer container,
            ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Example: FreeSpinsInfo.TotalWin 500 and TotalWin 120 with a WmWin group gives
            // AddCurrentWin(380, 120); without one it gives AddTotalWin(500, 120). This requires
            // FreeSpinsInfo and its TotalWin to be present whenever IsFreeSpins is true.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                if (current.SpecialSymbolGroups != null &&
                    current.SpecialSymbolGroups
                        .Any(g => g.Type == "WmWin"))
                {
                    _totalWinController.AddCurrentWin(
                        current.FreeSpinsInfo.TotalWin.Value -
                        current.TotalWin,
                        current.TotalWin);
                }
                else
                {
                    _totalWinController.AddTotalWin(
                        current.FreeSpinsInfo.TotalWin.Value,
                        current.TotalWin
                    );
                }
            }
            else
            {
                // Regular spins and the "started" free-spins response just replace the shown win.
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }
        
        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Shows the win only for non-free-spin responses with no WmWin group; WmWin responses
            // leave the display as it is.
            if (!current.IsFreeSpins && 
                (current.SpecialSymbolGroups == null || 
                 (current.SpecialSymbolGroups != null && !current.SpecialSymbolGroups.Any(g => g.Type == "WmWin"))))
                _totalWinController.ShowTotalWin(current.TotalWin);
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Same split as on short win lines for later free spins.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                if (current.SpecialSymbolGroups != null &&
                    current.SpecialSymbolGroups
                        .Any(g => g.Type == "WmWin"))
                {
                    _totalWinController.AddCurrentWin(
                        current.FreeSpinsInfo.TotalWin.Value -
                        current.TotalWin,
                        current.TotalWin);
                }
                else
                {
                    _totalWinController.AddTotalWin(
                        current.FreeSpinsInfo.TotalWin.Value,
                        current.TotalWin
                    );
                }
            }
            else
            {
                // On the "started" free-spins response, rebuy info hides the view; otherwise this
                // spin's win is shown.
                if (current.IsFreeSpins &&
                    current.FreeSpinsInfo.Event == "started" &&
                    current.FreeSpinReBuyInfo != null)
                {
                    _totalWinController.HideView();
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin);
                }
            }
        }
    }
}
