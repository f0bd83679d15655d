/*
 * Updates the footer total win from state machine events, working out the amounts from the cascade
 * (collapsing) or respin data carried in the response's AdditionalData. During cascades the shown
 * win grows round by round, and at the animation stage it jumps to the whole spin's win. In free
 * spins after the starting one, the running free spin total is used instead of the spin's own win.
 * Every show or add call passes 600 as its last argument, and entering the plain collapse state
 * produces no update.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    internal class Game159TotalWinMachineListener : TotalWinMachineListener
    {
        public Game159TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
        }
        
        protected override void OnCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
            
        }

        protected override void OnExplosionCollapseStateEntered(ISpinResponse current, ISpinResponse previous)
        {
            InternalCollapsingSpecGroup internalCollapsingSpecGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (internalCollapsingSpecGroup != null)
            {
                // In the base game and on the free spin that starts the feature, only this spin's
                // wins count. Later free spins fold in the feature's running total.
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {
                    // Wins up to and including the current round; the win outside the cascade
                    // rounds is added at the animation stage. With rounds of 10 and 15 and counter
                    // 0 this is 10.
                    double collapsingWin =
                        internalCollapsingSpecGroup.Groups.Take(internalCollapsingSpecGroup.CollapsingCounter + 1)
                            .Sum(round => round.RoundWin);

                    // The second argument is the current round's win alone. With rounds of 10 and
                    // 15 and counter 1, the first argument is 25 and this one is 15.
                    double multiplierWin =
                        internalCollapsingSpecGroup.Groups[internalCollapsingSpecGroup.CollapsingCounter].RoundWin;

                    _totalWinController.AddTotalWin(collapsingWin, multiplierWin, 600);
                }
                else
                {
                    // Take(Count) covers every round, so this is the part of TotalWin that lies
                    // outside the cascade. With TotalWin 40 and rounds of 10 and 15, it is 15.
                    double previousCollapsingWin = current.TotalWin - internalCollapsingSpecGroup.Groups.Take(internalCollapsingSpecGroup.Groups.Count).Sum(round => round.RoundWin);
                    // The free spin total is reduced by the rounds still to come and by the
                    // non-cascade win. With a total of 100, rounds of 10 and 15, counter 0 and
                    // TotalWin 40, this gives 100 - 15 - 15 = 70.
                    double freeSpinWin = current.FreeSpinsInfo.TotalWin.Value - internalCollapsingSpecGroup.Groups.Skip(internalCollapsingSpecGroup.CollapsingCounter + 1).Sum(round => round.RoundWin) - previousCollapsingWin;

                    double multiplierWin =
                        internalCollapsingSpecGroup.Groups[internalCollapsingSpecGroup.CollapsingCounter].RoundWin;

                    _totalWinController.AddTotalWin(freeSpinWin, multiplierWin, 600);
                }
            }
        }

        protected override void OnAnimationEntered(ISpinResponse current, ISpinResponse previous)
        {
            InternalCollapsingSpecGroup internalCollapsingSpecGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (internalCollapsingSpecGroup != null)
            {
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {
                    // At the animation stage the whole spin win is shown, and the second argument
                    // is the win outside the cascade. With TotalWin 40 and rounds summing to 25,
                    // the arguments are 40 and 15.
                    double previousCollapsingWin = current.TotalWin - internalCollapsingSpecGroup.Groups.Take(internalCollapsingSpecGroup.Groups.Count).Sum(round => round.RoundWin);
                    double collapsingWin = current.TotalWin;
                    double multiplierWin = previousCollapsingWin;

                    _totalWinController.AddTotalWin(collapsingWin, multiplierWin, 600);
                }
                else
                {
                    double previousCollapsingWin = current.TotalWin - internalCollapsingSpecGroup.Groups.Take(internalCollapsingSpecGroup.Groups.Count).Sum(round => round.RoundWin);
                    // The free spin total is used as it is, since all cascade rounds have now
                    // played.
                    double freeSpinWin = current.FreeSpinsInfo.TotalWin.Value;

                    double multiplierWin = previousCollapsingWin;
                    
                    _totalWinController.AddTotalWin(freeSpinWin, multiplierWin, 600);
                }
            }
        }
        
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Respin data is read from the state machine's current response rather than from the
            // current argument.
            InternalRespinSpecGroup internalRespinSpecGroup = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (internalRespinSpecGroup != null && !internalRespinSpecGroup.RespinStarted)
            {
                if (!internalRespinSpecGroup.RespinStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        // Before respins begin, the base game shows only the first win of the
                        // respin sequence.
                        _totalWinController.ShowTotalWin(internalRespinSpecGroup.FirstWin, 600);
                    }
                    else
                    {
                        // The rounds from RespinCounter onward have not been shown yet, so they
                        // are taken off the free spin total.
                        double freeSpinWin = current.FreeSpinsInfo.TotalWin.Value - internalRespinSpecGroup.Groups.Skip(internalRespinSpecGroup.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(freeSpinWin, internalRespinSpecGroup.FirstWin, 600);
                    }
                }
                else if (internalRespinSpecGroup.RespinCounter < internalRespinSpecGroup.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(internalRespinSpecGroup.CurrentRound.RoundWin, 600);
                    }
                }
            }

            // Cascade responses get no update here, because the explosion and animation handlers
            // cover them. Because && binds tighter than ||, the next branch runs when there is no
            // respin data, or when every respin round has played and no respin show-win provider
            // is set.
            InternalCollapsingSpecGroup internalCollapsingSpecGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (internalCollapsingSpecGroup != null)
            {
                
            }
            else if (internalRespinSpecGroup == null
                     || (internalRespinSpecGroup.RespinStarted && internalRespinSpecGroup.RespinCounter == internalRespinSpecGroup.Groups.Count)
                     && _respinShowWinProvider == null)
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if (internalRespinSpecGroup != null) // for subsequent FS within lines respin
                    {
                        // The first win of the respin sequence is left out of the second argument.
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin - internalRespinSpecGroup.FirstWin, 600);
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

        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Any win actions still running are stopped once acceleration ends.
            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A null SpecialSymbolGroups counts as having no "FSInfoRemoved" group, so the win is
            // shown in that case.
            if (!current.IsFreeSpins && (current.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any(arg => arg.Type == "FSInfoRemoved")))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            double FSwin = currentResponse.TotalWin;
            // The end of a free respin, or a response without free spin info, adds nothing.
            if (currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Name != "freeRespin") _totalWinController.AddTotalWin(currentResponse.FreeSpinsInfo.TotalWin.Value, FSwin, 600);
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The final free spin (not a respin) hides the footer. A respin inside free spins that
            // have not finished resets the win state instead.
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                // Entering the starting free spin clears both the view and the win state, so the
                // feature total begins from nothing.
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
    }
}
