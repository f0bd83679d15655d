/*
 * Supplies the footer's total-win controller and chooses what win amount it shows when short win
 * lines are entered. The provider builds its controller on the first read of Controller, passing
 * whatever view Initialize has stored by then, so Initialize must run first or the controller gets
 * a null view. The controller installs its own state listener. That listener reads respin or
 * collapsing data from the current spin response and either shows a fresh total, adds to a running
 * free-spin total, or shows nothing.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    public class Game141TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game141TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game141TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }
        
        public ITotalWinController Controller
        {
            get
            {
                // The controller is built once and reused, so a later Initialize call only
                // replaces the stored field, not the view already passed to the controller.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game141TotalWinController(_totalWinView, _container);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    internal class Game141TotalWinController : TotalWinController
    {
        public Game141TotalWinController(ITotalWinView buttonView, ServiceContainer container)
            : base(buttonView, container, 0)
        {
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            // Replaces the base listener so that the overrides below handle this controller's
            // state changes.
            StateMachineListener = new Game141TotalWinMachineListener(container, this);
        }
    }

    internal class Game141TotalWinMachineListener : TotalWinMachineListener
    {
        public Game141TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins)
            {
            }
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // While a respin has not started, the footer shows the first win. In free spins it
            // adds the first win to the free-spin total minus the round wins still to come.
            var respinSpec = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinSpec != null && !respinSpec.RespinStarted)
            {
                // This check repeats the outer condition, so the else branch below never runs.
                if (!respinSpec.RespinStarted)
                {
                    // A base-game spin, or the spin whose free-spin event is "started", shows a
                    // fresh total; later free spins add to the running free-spin total instead.
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respinSpec.FirstWin, 600);
                    }
                    else
                    {
                        // Free-spin total minus the wins of the groups from RespinCounter onward;
                        // for example, a total of 50 with round wins 10, 15 and 5 and
                        // RespinCounter 1 skips 10, subtracts 20 and adds 30.
                        var additionalWin = current.FreeSpinsInfo.TotalWin.Value - respinSpec.Groups.Skip(respinSpec.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(additionalWin, respinSpec.FirstWin, 600);
                    }
                }
                else if (respinSpec.RespinCounter < respinSpec.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respinSpec.CurrentRound.RoundWin, 600);
                    }
                }
            }

            var collapsingSpec = current.AdditionalData as InternalCollapsingSpecGroup;
            if (collapsingSpec != null)
            {
                // Once every cascade has been shown, the footer shows the full spin win; before
                // that, only the current round's win.
                if (collapsingSpec.CollapsingCounter == collapsingSpec.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(current.TotalWin, 600);
                    }
                }
                else
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(collapsingSpec.CurrentRound.RoundWin, 600);
                    }
                }
            }
            else if (respinSpec == null || respinSpec.RespinStarted && respinSpec.RespinCounter == respinSpec.Groups.Count && _respinShowWinProvider == null)
            {
                var quickHits = current.SpecialSymbolGroups?.Where(x => x.Type == "WinLineSumWin").ToList();
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if (respinSpec != null)
                    {
                        // Adds the spin win minus the respin's first win; for example, a spin win
                        // of 40 with a first win of 15 adds 25.
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, (current.TotalWin - respinSpec.FirstWin), 600);
                    }
                    else
                    {
                        // QuickHit jackpot wins are subtracted so the footer shows only line wins,
                        // and nothing is shown when the remaining win is zero.
                        var quickHitsR = current.SpecialSymbolGroups?.Where(x => x.Type == "QuickHit").ToList();
                        var quickHitWin = 0.0;
                        if (quickHitsR != null)
                            quickHitWin = quickHitsR.Sum(x => x.TotalJackPotWin) ?? 0.0;
                        if (current.TotalWin - quickHitWin != 0)
                            _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - quickHitWin,
                                (current.TotalWin - quickHitWin), 600);
                    }
                }
                else
                {
                    // The base game follows the same QuickHit rule but shows a fresh total; for
                    // example, a spin win of 45 with 30 in QuickHit shows 15.
                    var quickHitsR = current.SpecialSymbolGroups?.Where(x => x.Type == "QuickHit").ToList();
                    var quickHitWin = 0.0;
                    if (quickHitsR != null)
                        quickHitWin = quickHitsR.Sum(x => x.TotalJackPotWin) ?? 0.0;
                    if (current.TotalWin - quickHitWin != 0)
                        _totalWinController.ShowTotalWin(current.TotalWin - quickHitWin, 600);
                }
            }
        }
        
    }
}
