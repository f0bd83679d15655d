/*
 * Drives the Game143 footer total win from spin state changes. Each handler reads the respin
 * group, the free-spin info or the collapsing group on the response. It then hides the view,
 * resets it, shows a single win, or adds a round win on top of a running total. In free spins, the
 * round win shown is reduced by the slot controller's multiplier win.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides
{
    internal class Game143TotalWinMachineListener : TotalWinMachineListener
    {
        private Game143SlotController _slotController;

        public Game143TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _slotController = container.GetService<Game143SlotController>();
        }

        /// <summary>
        /// Actions are stopped in every case; outside respins, a base spin or a free-spin start
        /// hides the view, and any other free spin only resets the win state.
        /// </summary>
        public override void OnWaitAccelerationCompleteExited(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            _totalWinController.StopActionsOnAccelerate();
            var respinGroup = StateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalRespinSpecGroup;
            if (respinGroup?.RespinStarted == true) //respine is started
            {
                _totalWinController.StopActionsOnAccelerate();
            }
            else if (current.IsRespin == false && (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started"))
            {
                _totalWinController.HideView();
            }
            else
            {
                _totalWinController.ResetWinState();
            }
        }
        
        public override void OnAccelerateExited(ReelEngine.NetAPI.ISpinResponse currentResponse, ReelEngine.NetAPI.ISpinResponse previousResponse)
         {
             _totalWinController.StopActionsOnAccelerate();
         }
         
         /// <summary>
         /// Hides the view when a free-spin session ends on a spin that is not a respin.
         /// </summary>
         public override void OnAccelerateEntered(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
         {
             if (current.IsFreeSpins && current.IsRespin == false && current.FreeSpinsInfo.Event == "finished")
             {
                 _totalWinController.HideView();
             }
         }
        
         protected override void OnRespinEntered(ISpinResponse current,
             ISpinResponse previous)
         {
             var respinGroup = current.AdditionalData as InternalRespinSpecGroup;

             if (respinGroup != null)
             {
                 if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                 {
                     // The total is FirstWin plus every round played so far, and the current round
                     // is the last of those, so RespinCounter must be at least 1. For example,
                     // FirstWin 10, rounds [5, 0] and counter 2 give a total of 15 and a current
                     // win of 0.
                     var totalWin = respinGroup.FirstWin;
                     var currentRoundWin = respinGroup.Groups[respinGroup.RespinCounter - 1].RoundWin;
                     for (int i = 0; i < respinGroup.RespinCounter; i++)
                     {
                         totalWin += respinGroup.Groups[i].RoundWin;
                     }

                     // Nothing has been won yet, so the view is hidden rather than showing zero.
                     if (totalWin == 0 && currentRoundWin == 0)
                     {
                         _totalWinController.HideView();
                     }
                     else
                     {
                         _totalWinController.AddTotalWin(totalWin, currentRoundWin, 600);
                     }
                 }
                 else if(respinGroup.RespinCounter < respinGroup.Groups.Count)
                 {
                     // Subtracting every round of the group from the free-spin total leaves the
                     // free-spin win before this group. For example, with a free-spin total of
                     // 100, FirstWin 10, rounds [5, 7] and counter 1, the prior win is 78 and the
                     // round win so far is 15, shown less the multiplier win.
                     var freeSpinsTotalWin = respinGroup.FirstWin;
                     for (int i = 0; i < respinGroup.Groups.Count; i++)
                     {
                         freeSpinsTotalWin += respinGroup.Groups[i].RoundWin;
                     }

                     var freespinsCurrentRoundWin = current.FreeSpinsInfo.TotalWin.GetValueOrDefault() - freeSpinsTotalWin;
                     var roundWin = respinGroup.FirstWin;
                     for (int i = 0; i < respinGroup.RespinCounter; i++)
                     {
                         roundWin += respinGroup.Groups[i].RoundWin;
                     }

                     _totalWinController.AddCurrentWin(freespinsCurrentRoundWin, roundWin - _slotController.GetMultiplierWin(), 600);
                 }
             }
         }
 
         public override void OnShortWinLinesEntered(ISpinResponse current,
             ISpinResponse previous)
         {               
             // Reads the respin group from the state machine's current response rather than from
             // the current parameter.
             var respinGroup = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
             if (respinGroup != null && respinGroup.RespinStarted == false)
             {
                 if (respinGroup.RespinStarted == false)
                 {
                     if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                     {
                         _totalWinController.ShowTotalWin(respinGroup.FirstWin, 600);
                     }
                     else
                     {
                         // Subtracts the RoundWin of the groups from RespinCounter onward from the
                         // free-spin total; the group's FirstWin, less the multiplier win, is then
                         // added on top.
                         var freeSpinsTotalWin = current.FreeSpinsInfo.TotalWin.Value -
                                                 respinGroup.Groups.Skip(respinGroup.RespinCounter).Sum(round => round.RoundWin);
                         
                         var freespinsCurrentRoundWin = respinGroup.FirstWin;
                         _totalWinController.AddCurrentWin(freeSpinsTotalWin, freespinsCurrentRoundWin - _slotController.GetMultiplierWin(), 600);
                     }
                 }
                 else if(respinGroup.RespinCounter < respinGroup.Groups.Count)
                 {
                     if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                     {
                         _totalWinController.ShowTotalWin(respinGroup.CurrentRound.RoundWin, 600);
                     }
                 }
             }
             
             // Checked independently of the respin branch above; on the last collapse the whole
             // spin win is shown, otherwise only the current collapse round's win.
             var collapseGroup = current.AdditionalData as InternalCollapsingSpecGroup;
             if (collapseGroup != null)
             {
                 if (collapseGroup.CollapsingCounter == collapseGroup.Groups.Count)
                 {
                     if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                     {
                         _totalWinController.ShowTotalWin(current.TotalWin, 600);
                     }
                 }
                 else
                 {
                     if (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started")
                     {
                         _totalWinController.ShowTotalWin(collapseGroup.CurrentRound.RoundWin, 600);
                     }
                 }
             }
             else if (respinGroup == null || (respinGroup.RespinStarted && respinGroup.RespinCounter == respinGroup.Groups.Count && _respinShowWinProvider == null))
             {
                 // Reached with no respin group, or when all respin rounds are done and no respin
                 // win provider is set. In free spins past the start, the spin win is added to the
                 // free-spin total. When there is a multiplier win, it is added to the total minus
                 // this spin's win instead, and shown less the multiplier win.
                 if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                 {
                     if (respinGroup != null)
                     {
                         var multiplierWin = _slotController.GetMultiplierWin();
                         if (multiplierWin == 0)
                         {
                             _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                         }
                         else
                         {
                             _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, current.TotalWin - _slotController.GetMultiplierWin(), 600);
                         }
                     }
                     else
                     {
                         _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                     }
                 }
                 else
                 {
                     _totalWinController.ShowTotalWin(current.TotalWin, 600);
                 }
             }
         }
         
         public override void OnRegularSpinsEntered(ISpinResponse current,
             ISpinResponse previous)
         {
             // Shows the spin win only for base-game spins that carry no respin group.
             if (current.IsFreeSpins == false && (current.AdditionalData as InternalRespinSpecGroup) == null)
             {
                 _totalWinController.ShowTotalWin(current.TotalWin, 600);
             }
         }
        
        public override void OnAutoSpinsEntered(ISpinResponse currentResponse,
            ISpinResponse previousResponse)
        {
            base.OnAutoSpinsEntered(currentResponse, previousResponse);
        }
    }
}
