/*
 * Keeps the total-win display in step with state-machine callbacks. Outside free spins, or on the
 * free-spins response whose event is "started", it replaces the value with ShowTotalWin. On later
 * free-spins responses it calls AddTotalWin with the running free-spin total and this spin's win.
 * Collapsing (tumble) and respin groups carried in AdditionalData are shown as per-round sums.
 * Several handlers read FreeSpinsInfo.TotalWin.Value, so a free-spins response must carry that
 * total.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.RespinFeatures;
using System.Linq;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    public class TotalWinMachineListener : StateMachineListener
    {
        private readonly SlotSession _slotSession;
        protected readonly ITotalWinController _totalWinController;
        /// <summary>
        /// When this is non-null, the final-respin branch of OnShortWinLinesEntered is not taken.
        /// </summary>
        protected readonly RespinShowWinProvider _respinShowWinProvider;

        public TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container)
        {
            _totalWinController   = totalWinController;
            _respinShowWinProvider = container.GetService<RespinShowWinProvider>();
            _slotSession          = container.GetService<SlotSession>();
        }
        
        protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
            var group = current.AdditionalData as InternalCollapsingSpecGroup;
            
            // Responses without a collapsing group leave the display unchanged.
            if (group != null)
            {
                // On tumble from respin, do not add win on current respin
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {  
                    // show current rounds win (respin + tumbles)
                    var rwin = group.Groups
                        .Take(group.CollapsingCounter + 1)
                        .Sum(round => round.RoundWin);
                    // Sum of wins up to and including the current round; example: RoundWin [10, 0,
                    // 25] with CollapsingCounter 1 takes two rounds, so 10 is shown.
                    _totalWinController.ShowTotalWin(rwin);
                }
                else
                {
                    // Free-spin total minus the wins of rounds not yet played. Example: total 500,
                    // rounds [10, 0, 25], counter 1 skips two rounds and leaves 25, so totalWin is
                    // 475 and lastWin is Groups[1], which is 0. CollapsingCounter must be less
                    // than Groups.Count.
                    var totalWin = current.FreeSpinsInfo.TotalWin.Value - group.Groups
                        .Skip(group.CollapsingCounter + 1)
                        .Sum(round => round.RoundWin);
                    
                    //dont panic, if there is no win in respin round, this is normal
                    var lastWin = group.Groups[group.CollapsingCounter].RoundWin;
                    _totalWinController.AddTotalWin(totalWin, lastWin);
                }
            }
        }

        protected override void OnShiftReelsEntered(ISpinResponse current, ISpinResponse previous)
        {
            var group = current.AdditionalData as InternalCollapsingSpecGroup;
            
            if (group != null)
            {
                var rwin = group.Groups
                        .Take(group.CollapsingCounter + 1)
                        .Sum(round => round.RoundWin);
                // Same round sum as during collapse, but with no separate free-spins branch.
                _totalWinController.ShowTotalWin(rwin);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            var respin = current.AdditionalData as InternalCollapsingSpecGroup;
            
            // Adds the free-spin total only when it is present, no collapsing group is attached,
            // and the GameId is not "122".
            if (current.FreeSpinsInfo?.TotalWin != null && respin == null && _slotSession.GameId != "122")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Free-spins responses leave the display unchanged here.
            if (!current.IsFreeSpins)
            {
                // Free spins final win added on event finish only, (case: 5 lines win then free spins)
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The respin group comes from StateMachine.CurrentResponse, while the tumble group
            // below comes from the current parameter.
            var respin = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respin != null && !respin.RespinStarted)
            {
                if (respin.RespinStarted == false)
                {
                    // Example for later free spins: total 300, rounds [40, 60], RespinCounter 0
                    // gives 300 - 100 = 200, passed to AddTotalWin along with FirstWin.
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        // show current win
                        _totalWinController.ShowTotalWin(respin.FirstWin);
                    }
                    else
                    {
                        // skip respins which has been calculated already
                        var totalWin = current.FreeSpinsInfo.TotalWin.Value - respin.Groups
                            .Skip(respin.RespinCounter)
                            .Sum(round => round.RoundWin);
                        
                        _totalWinController.AddTotalWin(totalWin, respin.FirstWin);
                    }
                }
                else if (respin.RespinCounter < respin.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(respin.CurrentRound.RoundWin);
                    }
                }
            }
            
            var tumble = current.AdditionalData as InternalCollapsingSpecGroup;
            if (tumble != null)
            {
                // First line lose, no tumble count - show previous Total Win
                if (tumble.CollapsingCounter == tumble.Groups.Count)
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
                        _totalWinController.ShowTotalWin(tumble.CurrentRound.RoundWin);
                    }
                }
            }
            else if (respin == null || respin.RespinStarted && respin.RespinCounter == respin.Groups.Count && _respinShowWinProvider == null)
            {
                // Reached with no tumble group, and either no respin group or a respin that has
                // started and reached its last round while no RespinShowWinProvider is registered.
                // For such a respin, FirstWin is taken off this spin's win before it is added.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if (respin != null)
                    {
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin - respin.FirstWin);
                    }
                    else
                    {
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                    }
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin);
                }
            }
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A "finished" non-respin free-spins response hides the view, and a respin inside
            // ongoing free spins resets the win state. Pending actions are stopped in every case.
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
            
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            // Games "78" and "122" keep the view on the "started" free-spins response.
            // ResetWinState runs for every game.
            if (_slotSession.GameId != "78" && _slotSession.GameId != "122" && current.IsFreeSpins && current.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
            }
            
            _totalWinController.ResetWinState();
        }

        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.StopActionsOnAccelerate();
            
            // Non-respin regular or "started" responses hide the view; respins and later free
            // spins only reset the win state.
            if (!current.IsRespin && (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started"))
            {
                _totalWinController.HideView();
            }
            else
            {
                _totalWinController.ResetWinState();
            }
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
            else
            {
                // On the "started" response, rebuy info hides the view instead of showing the win.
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

        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Requires FreeSpinsInfo and its TotalWin to be present on recovery.
            _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value);
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }

        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }

        public override void OnBonusRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Only later free-spins responses update the display on bonus recovery.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value);
            }
        }

        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }

        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
            // freespin to freeSpin recovery
            if (StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" &&
                (StateMachine.PreviousResponse == null || !StateMachine.PreviousResponse.IsFreeSpins || StateMachine.PreviousResponse.FreeSpinsInfo.Event == "finished"))
            {
                _totalWinController.StopActionsOnAccelerate();
                _totalWinController.HideView();   
            }
        }
    }
}
