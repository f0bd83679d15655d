/*
 * Updates the footer total-win display as the spin state machine enters the regular-spin,
 * begin-free-spins and short-win-lines states. Each handler reads the spin response and picks a
 * case. Outside free spins, or on the free-spins "started" event, it shows a single win. During
 * running free spins it passes the free-spin total and the spin's win to AddTotalWin. Respin and
 * collapsing data attached to a response as AdditionalData decide whether the first win, the
 * current round's win or the full spin win is shown.
 */
using System;
using System.Linq;
using ReelEngine.NetAPI;
using Pulse;
using TotalWinController = Solrivex.Machines.Slots.Common.Footer.Controllers.TotalWinController;
using TotalWinMachineListener = Solrivex.Machines.Slots.Common.Footer.Listeners.TotalWinMachineListener;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    class Game138TotalWinMachineListener : TotalWinMachineListener
    {
        public Game138TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) 
            : base(container, totalWinController)
        {
        }

        /// <summary>
        /// Only non-free-spin responses update the display here.
        /// </summary>
        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins)
            {
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }
        
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Both branches below make the same call, so the WinLineSumWin lookup does not change
            // the result here.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                var respinSpecGroups = current.SpecialSymbolGroups?.Where(x => x.Type == "WinLineSumWin").ToList();
                if (respinSpecGroups == null || respinSpecGroups.Count == 0)
                {
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                }
                else
                {
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                }
            }
            else if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)
            {
                // A "started" free-spin response that carries rebuy info hides the view instead of
                // showing a win.
                _totalWinController.HideView();
            }
            else
            {
                // Reached by non-free-spin responses and by "started" responses without rebuy
                // info.
                _totalWinController.ShowTotalWin(current.TotalWin);
            }
        }
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)   
        {
            // The respin data is read from the state machine's current response, not from the
            // current argument.
            var internalRespinSpecGroup = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (internalRespinSpecGroup != null && internalRespinSpecGroup.RespinStarted == false)
            {
                if (internalRespinSpecGroup.RespinStarted == false)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(internalRespinSpecGroup.FirstWin);
                    }
                    else
                    {
                        // The rounds from index RespinCounter onward are subtracted from the
                        // free-spin total. For example, a total of 500 with round wins 40, 50 and
                        // 30 and a counter of 1 gives 500 - (50 + 30) = 420.
                        var totalWin = current.FreeSpinsInfo.TotalWin.Value - internalRespinSpecGroup.Groups.Skip(internalRespinSpecGroup.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(totalWin, internalRespinSpecGroup.FirstWin);
                    }
                }
            }
            
            var internalCollapsingSpecGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (internalCollapsingSpecGroup != null)
            {
                // Collapsing is complete when the counter equals the group count, and then the
                // full spin win is shown. Otherwise the current round's win is shown. Running free
                // spins get no update in either case.
                if (internalCollapsingSpecGroup.CollapsingCounter == internalCollapsingSpecGroup.Groups.Count)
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
                        _totalWinController.ShowTotalWin(internalCollapsingSpecGroup.CurrentRound.RoundWin);
                    }
                }
            }
            else if (internalRespinSpecGroup == null || (internalRespinSpecGroup.RespinStarted && internalRespinSpecGroup.RespinCounter == internalRespinSpecGroup.Groups.Count && _respinShowWinProvider == null))
            {
                // Reached when there is no respin data, or when every respin round has played and
                // _respinShowWinProvider is null.
                var respinSpecGroups = current.SpecialSymbolGroups?.Where(x => x.Type == "WinLineSumWin").ToList();

                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if(internalRespinSpecGroup != null)
                    {
                        // The respin's first win is removed from the spin win. For example, a
                        // TotalWin of 300 with a FirstWin of 100 adds 200.
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin - internalRespinSpecGroup.FirstWin);
                    }
                    else
                    {
                        if (respinSpecGroups == null || respinSpecGroups.Count == 0)
                        {
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                        }
                        else
                        {
                            var lastStep = respinSpecGroups.FirstOrDefault().TotalJackPotWin;
                            // The win is added only if it equals the first WinLineSumWin group's
                            // TotalJackPotWin, with null counted as 0. Otherwise the display is
                            // left unchanged.
                            if(current.TotalWin - lastStep.GetValueOrDefault() == 0)
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                        }
                    }
                }
                else
                {
                    // Outside running free spins, the win is shown only when the response has no
                    // WinLineSumWin groups.
                    if (respinSpecGroups == null || respinSpecGroups.Count == 0)
                    {
                        _totalWinController.ShowTotalWin(current.TotalWin);
                    }
                }
            }
        }
    }
}
