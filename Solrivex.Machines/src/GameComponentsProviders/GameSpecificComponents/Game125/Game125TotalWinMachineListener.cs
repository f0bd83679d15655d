/*
 * Decides, per game state, how the footer total win behaves during free spins. It calls
 * AddTotalWin, ShowTotalWin, HideView, ResetWinState or StopActionsOnAccelerate on the controller.
 * The choice depends on the free spins name ("Free3", "SuperFree3", "free", "freeRespin") and
 * event ("started", "groupSwitched", "finished") of the current and previous responses. The value
 * 600 is passed unchanged to every add and show call.
 */
using System;
using Solrivex.Common;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.Common;
using Pulse.Entities;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    class Game125TotalWinMachineListener : TotalWinMachineListener
    {
        public Game125TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Responses whose AdditionalData is an InternalCollapsingSpecGroup leave the total win
            // as it is.
            var endingGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (endingGroup != null)
            {
                return;
            }
            // Adds the accumulated free spins win unless the current response is a "free" group
            // switch. It also skips when the previous free spins name contains "Free3" or
            // "SuperFree3" and the current event is "finished". Example: previous "SuperFree3",
            // current "finished" adds nothing.
            if ((current.FreeSpinsInfo.Name != "free") || (current.FreeSpinsInfo.Event != "groupSwitched"))
            {
	            if ((!(previous.IsFreeSpins && (previous.FreeSpinsInfo.Name.Contains("Free3") || previous.FreeSpinsInfo.Name.Contains("SuperFree3"))))
                    || (current.FreeSpinsInfo.Event != "finished"))
                {
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                }
            }
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
	        // Does nothing while Free3 or SuperFree3 is running (event not "groupSwitched"), or
	        // when such a round has just switched group.
	        if (!(current.IsFreeSpins && (
			        (current.FreeSpinsInfo.Name == "Free3" || current.FreeSpinsInfo.Name == "SuperFree3") && current.FreeSpinsInfo.Event != "groupSwitched" ||
			        previous.IsFreeSpins && (previous.FreeSpinsInfo.Name == "Free3" || previous.FreeSpinsInfo.Name == "SuperFree3") && current.FreeSpinsInfo.Event == "groupSwitched")))
	        {
		        // Ongoing free spins past "started" add to the accumulated win. Three cases show
		        // only the current spin's win instead: right after a freeRespin group switch, or
		        // after a Free3/SuperFree3 switch or finish. Base spins also show only the current
		        // win.
		        if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started" && 
		            !(previous.IsFreeSpins && previous.FreeSpinsInfo.Name == "freeRespin" && current.FreeSpinsInfo.Event == "groupSwitched") && 
		            !(previous.IsFreeSpins && (previous.FreeSpinsInfo.Name == "Free3" || previous.FreeSpinsInfo.Name == "SuperFree3") && current.FreeSpinsInfo.Event == "groupSwitched") &&
		            !(previous.IsFreeSpins && (previous.FreeSpinsInfo.Name == "Free3" || previous.FreeSpinsInfo.Name == "SuperFree3") && current.FreeSpinsInfo.Event == "finished"))
		        {
			        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
		        }
		        else
		        {
			        _totalWinController.ShowTotalWin(current.TotalWin, 600);
		        }
	        }
            
        }
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A non-respin free spins "finished" hides the view, and a respin inside unfinished
            // free spins resets it. Pending actions are stopped in every case.
            if (current.IsFreeSpins && current.IsRespin == false && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.StopActionsOnAccelerate();
            // Hides for a non-respin base spin or the "started" free spins response, and resets
            // the win state otherwise. In both cases running actions are stopped first.
            if (current.IsRespin == false &&  (current.IsFreeSpins == false || current.FreeSpinsInfo.Event == "started"))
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
            // After "started", free spins add to the accumulated win. A "started" response with
            // rebuy info hides the view. Everything else, including base spins, shows the current
            // total win.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
            }
	        else if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)
	        {
		        _totalWinController.HideView();
	        }
	        else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }
    }
}
