/*
 * Maps game state-machine phases onto the footer total-win display. Each handler reads a spin
 * response and calls the shared ITotalWinController, mostly with a 600 duration argument.
 * Collapsing spins show a running sum of round wins, respin spins show only the first win until
 * the respin starts, and free-spin phases hide, reset or refresh the view. The listener keeps no
 * state beyond the controller reference, so each call depends only on the responses it receives.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Fsm;
using System;
using Object = System.Object;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    class Game59TotalWinMachineListener : StateMachineListener
    {
        /// <summary>
        /// Every handler writes to this controller; it is set once in the constructor.
        /// </summary>
        private readonly ITotalWinController _totalWinController;

        public Game59TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container)
        {
            _totalWinController = totalWinController;
        }

        /// <summary>
        /// Take(counter + 1) treats the counter as a zero-based round index. Take stops at the end
        /// of the list, so a counter past the last round sums all groups.
        /// </summary>
        protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.AdditionalData is InternalCollapsingSpecGroup collapsingSpecGroup)
            {
                // Sums the rounds up to and including the current one; with counter 1 and round
                // wins 5 and 10 it shows 15.
                var totalWinByCollapse = collapsingSpecGroup.Groups
                    .Take(collapsingSpecGroup.CollapsingCounter + 1)
                    .Sum(round => round.RoundWin);
                _totalWinController.ShowTotalWin(totalWinByCollapse, 600);
            }
        }

        /// <summary>
        /// Repeats the collapse sum, so the display keeps showing the rounds played so far while
        /// the reels shift.
        /// </summary>
        protected override void OnShiftReelsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.AdditionalData is InternalCollapsingSpecGroup collapsingSpecGroup)
            {
                var totalWinByCollapse = collapsingSpecGroup.Groups
                    .Take(collapsingSpecGroup.CollapsingCounter + 1)
                    .Sum(round => round.RoundWin);
                _totalWinController.ShowTotalWin(totalWinByCollapse, 600);
            }
        }

        /// <summary>
        /// The end of free spins and regular spins both show the response's full TotalWin.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.TotalWin, 600);
        }
        
        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.TotalWin, 600);
        }
        
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Reads the machine's current response, not the current argument.
            var respinInfo = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinInfo != null && 
                !respinInfo.RespinStarted)
            {
                // Before a respin starts, only the first win is shown.
                _totalWinController.ShowTotalWin(respinInfo.FirstWin, 600);
            }

            if (current.AdditionalData is InternalCollapsingSpecGroup collapsingSpecGroup)
            {
                // When the counter equals the group count all collapses are done, so the full
                // total is shown instead of the round win.
                if (collapsingSpecGroup.CollapsingCounter == collapsingSpecGroup.Groups.Count)
                {
                    _totalWinController.ShowTotalWin(current.TotalWin, 600);
                }
                else
                {
                    // While collapses are still running, only the current round's win is shown,
                    // not the running sum used on collapse entry.
                    _totalWinController.ShowTotalWin(collapsingSpecGroup.CurrentRound.RoundWin, 600);    
                }
            }
            else if (respinInfo == null || respinInfo.RespinStarted && respinInfo.RespinCounter == respinInfo.Groups.Count)
            {
                // Reached with no respin data, or when a started respin's counter equals its group
                // count. A respin that has not started already showed its first win above, and a
                // respin still in progress shows nothing here.
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }
        
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Assumes FreeSpinsInfo is set whenever IsFreeSpins is true.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            } 
            else if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                // Ongoing free spins clear the win state. Outside free spins neither branch runs,
                // and only the stop call below takes effect.
                _totalWinController.ResetWinState();
            }
            
            // Runs in every case, after the hide or reset.
            _totalWinController.StopActionsOnAccelerate();
        }
        
        /// <summary>
        /// Clears the win state once the begin-free-spins popup is exited.
        /// </summary>
        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ResetWinState();
        }
        
        /// <summary>
        /// Hides the view whenever the wait for acceleration ends, with no check on the response.
        /// </summary>
        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.HideView();
        }
        
        /// <summary>
        /// Free-spin and bonus starts both show the entering response's total.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.TotalWin, 600);
        }
        
        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ShowTotalWin(current.TotalWin,600);
        }

        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Only madhatter special symbols show the total at scatter start.
            if (StateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                StateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "madhatter"))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }
    }
}
