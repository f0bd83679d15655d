/*
 * Chooses what total win the footer shows when short win lines are entered. The choice depends on
 * internal respin or collapsing data attached to the response and on whether an ongoing free-spin
 * sequence is running. Outside free spins, and on their starting spin, the value is shown
 * directly. During ongoing free spins, it is added onto the accumulated free-spin total instead.
 * The end-of-free-spins handler is overridden with an empty body, so this listener does nothing on
 * that event.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.TotalWin
{
    class Game160TotalWinMachineListener : TotalWinMachineListener
    {
        public Game160TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }
        
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The respin data is read from the state machine's current response, while the
            // collapsing data below is read from the "current" argument.
            var internalRespinSpecGr = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (internalRespinSpecGr != null && !internalRespinSpecGr.RespinStarted)
            {
                if (!internalRespinSpecGr.RespinStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(internalRespinSpecGr.FirstWin, 600);
                    }
                    else
                    {
                        // The earlier total is the free-spin total minus the round wins from
                        // RespinCounter onward. For example, a total of 1000 with round wins [100,
                        // 200, 300] and counter 1 gives 1000 - 500 = 500, onto which FirstWin is
                        // added.
                        var prevWin = current.FreeSpinsInfo.TotalWin.Value - internalRespinSpecGr.Groups.Skip(internalRespinSpecGr.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(prevWin, internalRespinSpecGr.FirstWin, 600);
                    }
                }
                else if (internalRespinSpecGr.RespinCounter < internalRespinSpecGr.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(internalRespinSpecGr.CurrentRound.RoundWin, 600);
                    }
                }
            }
            var collapsingSpecGr = current.AdditionalData as InternalCollapsingSpecGroup;
            if (collapsingSpecGr != null)
            {
                // Once the collapsing counter reaches the group count, the whole spin's TotalWin
                // is shown; before that, only the current round's win is shown.
                if (collapsingSpecGr.CollapsingCounter == collapsingSpecGr.Groups.Count)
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
                        _totalWinController.ShowTotalWin(collapsingSpecGr.CurrentRound.RoundWin, 600);
                    }
                }
            }
            else if (internalRespinSpecGr == null || internalRespinSpecGr.RespinStarted && 
                    internalRespinSpecGr.RespinCounter == internalRespinSpecGr.Groups.Count && _respinShowWinProvider == null)
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if (internalRespinSpecGr != null)
                    {
                        // The respin's first win is subtracted so the part already shown is not
                        // counted again on top of the free-spin total.
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value,
                            current.TotalWin - internalRespinSpecGr.FirstWin, 600);
                    }
                    else
                    {
                        // Without respin data, the win is added only on "free" spins other than
                        // "groupSwitched", and on the "groupSwitched" spin of "freeRespin".
                        if ((current.FreeSpinsInfo.Name == "free" && current.FreeSpinsInfo.Event != "groupSwitched") ||
                            (current.FreeSpinsInfo.Name == "freeRespin" && current.FreeSpinsInfo.Event == "groupSwitched"))
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                    }
                }
                else
                {
                        _totalWinController.ShowTotalWin(current.TotalWin, 600);
                }
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
        }
    }
}
