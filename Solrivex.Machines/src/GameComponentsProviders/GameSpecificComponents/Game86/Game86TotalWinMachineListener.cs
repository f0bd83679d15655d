/*
 * Drives the footer's total-win display from the game state machine's hooks for a slot with free
 * spins, using a duration of 600 on every call. During free spins, most entry hooks look for a
 * "FreeSpinWin" special symbol group. If it is found, they pass the "FreeSpinTotalWin" amount
 * (zero when that group is absent) and the "FreeSpinWin" amount to AddTotalWin; otherwise they
 * show the response's TotalWin. OnStoppingEntered writes those group amounts back into the
 * response, so hooks that read TotalWin or FreeSpinsInfo.TotalWin afterwards get them.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game86
{
    internal class Game86TotalWinMachineListener : TotalWinMachineListener
    {
        /// <summary>
        /// Holds the same controller instance that is passed to the base constructor.
        /// </summary>
        private readonly ITotalWinController _totalWinController;

        public Game86TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _totalWinController = totalWinController;
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // SpecialSymbolGroups is not null-checked here, so every free-spin response reaching
            // this hook must carry the list. Non-free-spin responses never evaluate it, because &&
            // stops early.
            if (current.IsFreeSpins && current.SpecialSymbolGroups.Any(x => x.Type == "FreeSpinWin"))
            {
                var groupWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinWin");
                var totalWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinTotalWin");
                // Reads groupWin.TotalJackPotWin with .Value, so a FreeSpinWin group must carry a
                // value; a missing FreeSpinTotalWin group counts as a zero total.
                _totalWinController.AddTotalWin(totalWin?.TotalJackPotWin ?? 0, groupWin.TotalJackPotWin.Value, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // For a free-spin response whose event is anything but "started",
            // FreeSpinsInfo.TotalWin must have a value; it goes to AddTotalWin together with the
            // response's TotalWin. A "started" event hides the view instead.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
            }
            else if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.SpecialSymbolGroups.Any(x => x.Type == "FreeSpinWin"))
            {
                var groupWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinWin");
                var totalWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinTotalWin");
                _totalWinController.AddTotalWin(totalWin?.TotalJackPotWin ?? 0, groupWin.TotalJackPotWin.Value, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndOfFreeSpinsExited(ISpinResponse current, ISpinResponse previous)
        {
            // Win lines are cleared on the response itself, and reel fading is switched off, as
            // the end-of-free-spins state is left.
            current.ClearWinLines();
            Container.GetService<IFadeReelsProvider>().EnableFade(false);
        }

        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
            // The view stays up only for a free-spin response with an "added" or "started" event
            // and a "FreeSpinTotalWin" group; every other case falls through to HideView. For
            // example, a FreeSpinTotalWin of 500 with no FreeSpinWin group shows 500, while adding
            // a FreeSpinWin of 50 calls AddTotalWin(500, 50, 600).
            if (current.IsFreeSpins && current.FreeSpinsInfo != null && (current.FreeSpinsInfo.Event=="added"||current.FreeSpinsInfo.Event=="started"))
            {
                if (current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(x => x.Type == "FreeSpinTotalWin"))
                {
                    var groupWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinWin");
                    var totalWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinTotalWin");
                    if (groupWin==null)
                    {
                        _totalWinController.ShowTotalWin(totalWin.TotalJackPotWin??0,600);
                        return;
                    }
                    _totalWinController.AddTotalWin(totalWin.TotalJackPotWin ?? 0, groupWin ?.TotalJackPotWin.Value??0, 600);
                    return;
                }
            }
            _totalWinController.HideView();
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The view changes only for a free-spin response that carries a "FreeSpinTotalWin"
            // group; in every other case the display is left as it was.
            if (current.IsFreeSpins && current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(x => x.Type == "FreeSpinTotalWin"))
            {
                var totalWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinTotalWin");
                _totalWinController.ShowTotalWin(totalWin.TotalJackPotWin ?? 0, 600);
            }
        }

        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.SpecialSymbolGroups.Any(x => x.Type == "FreeSpinWin"))
            {
                var groupWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinWin");
                var totalWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinTotalWin");
                _totalWinController.AddTotalWin(totalWin?.TotalJackPotWin ?? 0, groupWin.TotalJackPotWin.Value, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.SpecialSymbolGroups.Any(x => x.Type == "FreeSpinWin"))
            {
                var groupWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinWin");
                var totalWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinTotalWin");
                _totalWinController.AddTotalWin(totalWin?.TotalJackPotWin ?? 0, groupWin.TotalJackPotWin.Value, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Free-spin responses hide the view. The base handling is not called in either branch.
            if (current.IsFreeSpins)
            {
                _totalWinController.HideView();
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnStoppingEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.SpecialSymbolGroups.Any(x => x.Type == "FreeSpinWin"))
            {
                var groupWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinWin");
                var totalWin = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "FreeSpinTotalWin");
                // The response is changed in place. With a FreeSpinWin of 40 and a
                // FreeSpinTotalWin of 240, TotalWin becomes 40 and FreeSpinsInfo.TotalWin becomes
                // 240. A later OnBeginFreeSpinsEntered with a non-"started" event would then call
                // AddTotalWin(240, 40, 600).
                current.TotalWin = groupWin.TotalJackPotWin.Value;
                // Without a FreeSpinTotalWin group, FreeSpinsInfo.TotalWin keeps its previous
                // value; with one, FreeSpinsInfo must be non-null.
                if (totalWin != null) current.FreeSpinsInfo.TotalWin = totalWin.TotalJackPotWin;
            }

        }
    }
}
