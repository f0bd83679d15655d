/*
 * Turns game state machine events into total-win panel updates for this game by overriding the
 * base listener's handlers. Each handler reads the current spin response: the free-spins event
 * ("started", "added", "groupSwitched", "finished"), the active group name ("free" or
 * "freeRespin") and special symbol groups such as "Wheel", "Stage" and "SymbolPrice". It then
 * hides, resets, shows or adds to the total win. Several free-spin cases make no call at all. The
 * reels engine is used only to find which line a symbol group sits on during respin recovery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;

using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    internal class Game164TotalWinMachineListener : TotalWinMachineListener
    {
        protected Game164ReelsEngine _reelsEngine;
        public Game164TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController)
        {
            // Cast with as, so _reelsEngine is null when the engine is of another type.
            _reelsEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as Game164ReelsEngine;
        }

        /// <summary>
        /// Both checks can apply to one response: a started free-spins run hides the view and is
        /// also reset, since only an "added" event with a Wheel group keeps the win state.
        /// </summary>
        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
            }
            var wheelGroup = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Wheel");
            if (!current.IsFreeSpins || current.FreeSpinsInfo.Event != "added" || wheelGroup == null)
            {
                _totalWinController.ResetWinState();
            }
        }

        /// <summary>
        /// Left empty, so entering acceleration does nothing to the total win; the base handler is
        /// not called.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        /// <summary>
        /// A finished free-spins run that is not a respin hides the view, and an unfinished respin
        /// inside free spins resets it. Accelerate-bound actions are stopped in every case.
        /// </summary>
        public override void OnAccelerateExited(ISpinResponse current, ISpinResponse previous)
        {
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

        /// <summary>
        /// Mid-run free spins add to the total only without a Wheel group and when both totals are
        /// nonzero. A start that carries rebuy info hides the view, and every other case, base game
        /// included, shows the spin total.
        /// </summary>
        public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                var wheelGroup = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Wheel");
                if (wheelGroup == null && current.FreeSpinsInfo.TotalWin.Value != 0d && current.TotalWin != 0d)
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
            else
            {                
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)
                {
                    _totalWinController.HideView();
                }
                else
                {
                    // Just in case there are free spins
                    _totalWinController.ShowTotalWin(current.TotalWin);
                }
            }
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.FreeSpinsInfo.Name == "freeRespin")
            {
                //responses created by racing
                var stage = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Stage");
                var stageUpgrade = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "StageUpgrade");
                // A StageUpgrade group overrides the Stage count; with neither, no line matches.
                var collectStages = stage?.CollectCount;
                if (stageUpgrade != null)
                    collectStages = stageUpgrade.CollectCount;
                var lines = new[] { -1 };
                if (collectStages == 1)
                    lines = new[] { 8, 9 };
                if (collectStages == 2)
                    lines = new[] { 6, 7, 8, 9 };
                if (collectStages == 3 || collectStages == 4)
                    lines = new[] { 4, 5, 6, 7, 8, 9 };



                // Without special symbol groups there are no racing jackpots.
                var jackpotWinRacingSymbols = current.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice" && lines.Contains(_reelsEngine.GetLineByPosition(x.FirstPosition))).ToList() ?? new List<SpecialSymbolGroup>();
                var jackpotWinRacingSum = jackpotWinRacingSymbols.Sum(x => x.TotalJackPotWin ?? 0);
                // When a "free" group also exists, the free-spins total is added, so a total of
                // 200 with the 50 above shows 250; a missing total counts as 0.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Name == "freeRespin" &&
                    current.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
                {
                    _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.GetValueOrDefault() + jackpotWinRacingSum);
                }
                else
                {
                    _totalWinController.ShowTotalWin(jackpotWinRacingSum);
                }
                    
            }
            else _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value);

            _totalWinController.StopActionsOnAccelerate();
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Read from the state machine's current response, while the collapsing data below
            // comes from the current argument.
            var respinSpecGroup = StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinSpecGroup != null && !respinSpecGroup.RespinStarted)
            {
                if (!respinSpecGroup.RespinStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        if (respinSpecGroup.FirstWin != 0d)
                            _totalWinController.ShowTotalWin(respinSpecGroup.FirstWin);
                    }
                    else
                    {
                        // Subtracts the round wins from index RespinCounter onward: a total of 500
                        // with rounds 10, 20, 30 and counter 1 gives 500 - 50 = 450, passed
                        // together with FirstWin.
                        var differentWin = current.FreeSpinsInfo.TotalWin.Value -
                            respinSpecGroup.Groups.Skip(respinSpecGroup.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(differentWin, respinSpecGroup.FirstWin);
                    }
                }
            }

            var collapsingSpecGroup = current.AdditionalData as InternalCollapsingSpecGroup;
            if (collapsingSpecGroup != null)
            {
                // On the last collapse round the whole spin total is shown, and earlier rounds
                // show only that round's win; both happen only outside free spins or on their
                // first spin.
                if (collapsingSpecGroup.CollapsingCounter == collapsingSpecGroup.Groups.Count)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        if (current.TotalWin != 0d)
                            _totalWinController.ShowTotalWin(current.TotalWin);
                    }
                }
                else
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(collapsingSpecGroup.CurrentRound.RoundWin);
                    }
                }
            }
            else if (respinSpecGroup == null || respinSpecGroup.RespinStarted && respinSpecGroup.RespinCounter == respinSpecGroup.Groups.Count
                && _respinShowWinProvider == null)
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if (current.FreeSpinsInfo.Name == "freeRespin" && current.FreeSpinsInfo.Event == "groupSwitched" )
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                    else if (current.FreeSpinsInfo.Name == "free" && current.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        // Skip because Game164FreeSpinsPopupProvider will call `AddTotalWin`
                    }
                    else if (current.FreeSpinsInfo.Name == "freeRespin")
                    {
                        // Skip because Game164RespinShowWinProvider will call `AddTotalWin`
                    }
                    else
                    {
                        // тільки для постійного колеса під час фриспінів підсумкова виграшна лінія за виграш з нього
                        var wheelGroup = current.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Wheel").FirstOrDefault();
                        var jackPotWinGroup = current.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "JackPotWin").FirstOrDefault();
                        // With a Wheel group, the wheel jackpot is counted separately: the
                        // free-spins total minus this spin's total plus the jackpot is added along
                        // with the jackpot itself. A JackPotWin group without a wheel adds nothing
                        // here.
                        if (wheelGroup != null)
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin + (wheelGroup.TotalJackPotWin ?? 0), (wheelGroup.TotalJackPotWin ?? 0));
                        else if (jackPotWinGroup == null)
                            _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
                    }
                }
                else
                {
                    var winForMainSpin = current.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Wheel").FirstOrDefault()?.TotalJackPotWin;
                    // This test holds whenever SpecialSymbolGroups is non-null. The panel then
                    // shows the wheel jackpot if it is nonzero, otherwise the spin total.
                    if (current.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Wheel") != null)
                        _totalWinController.ShowTotalWin(winForMainSpin.GetValueOrDefault() != 0d ? winForMainSpin.GetValueOrDefault() : current.TotalWin);
                }
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A finished respin group and a switch back to "free" add nothing here; other endings
            // add the free-spins total with this spin's total when a free-spins total is present.
            if (current.FreeSpinsInfo.Name == "freeRespin" && current.FreeSpinsInfo.Event == "finished" ||
                current.FreeSpinsInfo.Name == "free" && current.FreeSpinsInfo.Event == "groupSwitched")
            {
                //For popup on endFsPopup
            }
            else if (current.FreeSpinsInfo?.TotalWin != null)
            {
                _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin);
            }
        }
    }
}
