/*
 * Drives the footer total-win display for this game from state machine events.
 * Game158TotalWinController plugs in Game158TotalWinMachineListener through
 * InitStateMachineListener. Game158TotalWinControllerProvider creates that controller lazily on
 * the first Controller read. The provider uses the view stored by Initialize, so Initialize must
 * be called before that read. The listener decides per event whether to show a single win, add to
 * the running free-spin total, hide the view or reset the win state. A recurring test counts a
 * response as running free spins when IsFreeSpins is set and the event is not "started", and
 * running free spins use AddTotalWin with the session total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using reelengine.pcl.src.GameConfig;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    public class Game158TotalWinController : TotalWinController
    {
        public Game158TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = 0,
        bool isMatch3Game = false) : base(buttonView, container, waysCount, isMatch3Game, true, true)
        {
            
        }

        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game158TotalWinMachineListener(container, this);
        }
    }

    /// <summary>
    /// Caches one controller. Later Initialize calls change _totalWinView but not the controller
    /// that has already been built.
    /// </summary>
    public class Game158TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game158TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game158TotalWinController(_totalWinView, _container, _waysCount, false);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    internal class Game158TotalWinMachineListener : TotalWinMachineListener
    {
        public Game158TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }
        
        /// <summary>
        /// Hides the view only when a free-spin session has just started, and resets the win state
        /// in every case.
        /// </summary>
        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current,
            ISpinResponse previous)
        {
            if(current.IsFreeSpins && current.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
            }
            
            _totalWinController.ResetWinState();
        }

        /// <summary>
        /// The respin group is read from the state machine's current response, but the collapsing
        /// group is read from the event's current response.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            var respinGroup = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinGroup != null && !respinGroup.RespinStarted)
            {
                if (!respinGroup.RespinStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respinGroup.FirstWin);
                    }
                    else
                    {
                        // The amount is the session total minus the round wins of the groups from
                        // RespinCounter onward. For example, a total of 100, round wins [10, 20,
                        // 30] and counter 1 give 100 - 50 = 50.
                        var freeSpinsWin = current.FreeSpinsInfo.TotalWin.Value -
                        respinGroup.Groups.Skip(respinGroup.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(freeSpinsWin, respinGroup.FirstWin);
                    }
                }
                else if (respinGroup.RespinCounter < respinGroup.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respinGroup.CurrentRound.RoundWin);
                    }
                }
            }

            // A collapsing sequence shows the full response total once the counter reaches the
            // group count, and the current round's win before that. Both are shown only outside
            // running free spins.
            var collapsingGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (collapsingGroup != null)
            {
                if (collapsingGroup.CollapsingCounter == collapsingGroup.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(current.TotalWin);
                    }
                }
                else
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(collapsingGroup.CurrentRound.RoundWin);
                    }
                }
            }
            else if(respinGroup == null || respinGroup.RespinStarted && respinGroup.RespinCounter == respinGroup.Groups.Count && _respinShowWinProvider == null)
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    // The display is left unchanged for "freeRespin" sessions and for a "free"
                    // session that has switched groups.
                    if (current.FreeSpinsInfo.Name == "freeRespin" ||
                        (current.FreeSpinsInfo.Name == "free" &&
                         current.FreeSpinsInfo.Event == "groupSwitched"))
                    {
                        return;
                    }
                    
                    // The Activated group's win is subtracted from both totals. For example, a
                    // session total of 200, a spin total of 50 and an activated win of 30 add
                    // (170, 20).
                    var activatedGroup = current.SpecialSymbolGroups?
                        .Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Activated")
                        .FirstOrDefault();

                    if (activatedGroup != null)
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value - activatedGroup.TotalJackPotWin.GetValueOrDefault(),current.TotalWin - activatedGroup.TotalJackPotWin.GetValueOrDefault());
                    else
                        _totalWinController.AddTotalWin(
                            current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                }
                else
                {
                    // Outside running free spins, the win of the WinLineSumWin group is shown, or
                    // 0 when that group or its value is missing.
                    _totalWinController.ShowTotalWin(current.SpecialSymbolGroups?
                        .Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "WinLineSumWin")
                        .FirstOrDefault()?.TotalJackPotWin.GetValueOrDefault() ?? 0);
                }
            }
        }
        /// <summary>
        /// Recovery restores the accumulated session total and then stops the accelerated actions.
        /// </summary>
        public override void OnFreeSpinRecoveryEntered(ISpinResponse current,
            ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value);
            _totalWinController.StopActionsOnAccelerate();
        }
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if(current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                var activatedGroup = current.SpecialSymbolGroups?
                    .Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Activated")
                    .FirstOrDefault();
                
                var shardGroup = current.SpecialSymbolGroups?
                    .Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "RespinsTotalWin")
                    .FirstOrDefault();

                // The accumulated total is added only when there is no RespinsTotalWin group or
                // its win is zero.
                if (shardGroup == null || shardGroup.TotalJackPotWin.GetValueOrDefault() == 0)
                {
                    if (activatedGroup != null)
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value - activatedGroup.TotalJackPotWin.GetValueOrDefault(),current.TotalWin - activatedGroup.TotalJackPotWin.GetValueOrDefault());
                    else
                        _totalWinController.AddTotalWin(
                            current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                }
            }
            else
            {
                // A session that starts with rebuy info hides the view, and every other case shows
                // the spin's total.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started"
                    && current.FreeSpinReBuyInfo != null)
                {
                    _totalWinController.HideView();
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin);
                }
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A regular spin shows its total only when it has no ActivatedWithPrizes group and is
            // not a free spin.
            var withPrizes = current.SpecialSymbolGroups?
                .Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedWithPrizes");

            if ((withPrizes == null || !withPrizes.Any()) && !current.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            var collapsingGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            // Finished "freeRespin" sessions and "free" group switches leave the display
            // unchanged.
            if ((current.FreeSpinsInfo.Name == "freeRespin" && current.FreeSpinsInfo.Event == "finished") || 
                (current.FreeSpinsInfo.Name == "free" && current.FreeSpinsInfo.Event == "groupSwitched"))
            {
                return;
            }
            
            // The session total is added only when FreeSpinsInfo carries one.
            if (current.FreeSpinsInfo?.TotalWin != null)
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ResetWinState();
        }
    }
    
}
