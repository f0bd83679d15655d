/*
 * Switches the footer total bet view between free-spins, respins and normal display for this game,
 * based on the current response's FreeSpinsInfo. The hooks tell a "free" group apart from a
 * "freeRespin" group. For a "freeRespin" group they also check whether a "free" group sits among
 * FreeSpinGroups; if it does, the counts shown come from that nested group instead of
 * CurrentFreeSpinsGroup. The first count passed is Count minus one on free-spins entry and on
 * recovery for a "free" group, but the full Count on begin-free-spins and for the nested group on
 * entry; the second is always Count plus UsedCount.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    public class Game94TotalBetController : TotalBetController
    {
        public Game94TotalBetController(TotalBetView view, ServiceContainer container) : base(view, container) { }

        /// <summary>
        /// Nothing changes here once Event is "finished".
        /// </summary>
        protected override void OnFreeSpinsEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "free"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished")
                {
                    // In a "free" round, respin data in AdditionalData holds the update back until
                    // every respin group has been played; with no respin data the update happens
                    // at once.
                    var info = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

                    // Example: RespinStarted true, RespinCounter 3 and three Groups updates the
                    // view; RespinCounter 2 of 3 skips it.
                    if (info == null ||
                        info.RespinStarted && info.RespinCounter == info.Groups.Count)
                    {
                        // Example: Count 5 and UsedCount 3 gives 4 and 8 (5 − 1, 5 + 3).
                        View.SetFreeSpinsMode((long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                            (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault()
                                + (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                                    _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                    }
                }
            }
            else if ((_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"))
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    // Counts are taken from the nested "free" group, and Count is passed without
                    // subtracting one: Count 5 and UsedCount 3 gives 5 and 8.
                    var freeSpinGroup = _gameStateMachine.CurrentResponse.FreeSpinsInfo?.FreeSpinGroups.FirstOrDefault(x => x.Name == "free");

                    View.SetFreeSpinsMode(freeSpinGroup.Count.GetValueOrDefault(),
                        (long)freeSpinGroup.Count.GetValueOrDefault()
                            + freeSpinGroup.UsedCount.GetValueOrDefault(),
                                _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                // Reached only by a "freeRespin" group with no nested "free" group, since the
                // branch above catches that case. Respins mode shows no counts.
                View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);                           
            }
        }

        /// <summary>
        /// Leaves free-spins mode except when a "free" group has just switched groups, so the
        /// display stays on between groups.
        /// </summary>
        protected override void OnFreeSpinsPopupExited()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "groupSwitched"
                || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "free")
            {
                View.DisableFreeSpinsMode((long)_slotSession.TotalBet, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);
            }
        }

        /// <summary>
        /// Uses the full Count, not Count − 1: Count 5 and UsedCount 3 gives 5 and 8.
        /// </summary>
        protected override void OnBeginFreeSpinsEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "free")
            {
                View.SetFreeSpinsMode((long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault(),
                    (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                // A "freeRespin" group with a nested "free" group gets no update here.
                if(_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin"
                    && !_gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
                {
                    View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);
                }
            }
        }

        /// <summary>
        /// Follows OnFreeSpinsEntered, but both free branches pass Count − 1 and skip the
        /// respin-progress and "finished" checks.
        /// </summary>
        protected override void OnBonusRecoveryEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "free")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    View.SetFreeSpinsMode((long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                        (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.Count.GetValueOrDefault()
                            + (long)_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                                _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    var freeSpinGroup = _gameStateMachine.CurrentResponse.FreeSpinsInfo?.FreeSpinGroups.FirstOrDefault(x => x.Name == "free");

                    // Count 5 and UsedCount 3 gives 4 and 8 here, unlike the 5 and 8 shown for the
                    // same group on free-spins entry.
                    View.SetFreeSpinsMode(freeSpinGroup.Count.GetValueOrDefault() - 1L,
                        (long)freeSpinGroup.Count.GetValueOrDefault()
                            + freeSpinGroup.UsedCount.GetValueOrDefault(),
                                _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                View.SetRespinsMode(_slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType);
            }
        }
    }
}
