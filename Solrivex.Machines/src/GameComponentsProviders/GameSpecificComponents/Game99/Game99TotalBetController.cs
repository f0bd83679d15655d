/*
 * Drives the footer total-bet view into and out of free-spins mode for this game's free-spin
 * groups. Each state-machine hook inspects the current response's FreeSpinsInfo: the group name
 * ("free", "freeSpinsMermaidMap" or "freeRespin"), its Event, and, for respins, the enclosing
 * group found in FreeSpinGroups. Whichever group applies, SetFreeSpinsMode receives counts built
 * from that group's Count and UsedCount, plus the session's max-bet flag, extreme-bet flag, total
 * bet and calculation type. Leaving the free-spins popup turns the mode off unless the response
 * reports a group switch on one of the two main groups.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using System;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using System.Collections.Generic;
using System.Linq;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    public class Game99TotalBetController : TotalBetController
    {
        List<string> freeSpinNames = new List<string>() { "free", "freeSpinsMermaidMap" };

        public Game99TotalBetController(TotalBetView view, ServiceContainer container) : base(view, container)
        {
        }
        /// <summary>
        /// A respin is detected two ways: by a "free" or mermaid response whose AdditionalData is
        /// an InternalRespinSpecGroup, or by a response named "freeRespin". No branch runs once
        /// Event is "finished".
        /// </summary>
        protected override void OnFreeSpinsEntered()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "free" || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeSpinsMermaidMap") 
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    var respinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

                    // The view updates only outside a respin sequence, or once the sequence has
                    // gone through all its groups (RespinStarted with RespinCounter equal to
                    // Groups.Count). For example, 3 of 3 updates the view, while 2 of 3 leaves it
                    // as is.
                    if (respinGroup == null ||
                        (respinGroup.RespinStarted && respinGroup.RespinCounter == respinGroup.Groups.Count))
                    {
                        // Passes Count − 1 and Count + UsedCount: Count 8 and UsedCount 2 give 7
                        // and 10. A null Count reads as 0, which gives −1 and UsedCount.
                        View.SetFreeSpinsMode(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                            _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                    }
                }
                
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    // During "freeRespin" the counters come from the enclosing "free" group in
                    // FreeSpinGroups, not from the respin group itself. The Any check in the
                    // condition guarantees that FirstOrDefault finds it.
                    FreeSpinsGroup freeSpinGroup = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free");
                    View.SetFreeSpinsMode(freeSpinGroup.Count.GetValueOrDefault() - 1,
                        freeSpinGroup.Count.GetValueOrDefault() +
                        freeSpinGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "freeSpinsMermaidMap")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    // Same as the branch above, for a respin inside the mermaid-map group. A
                    // response listing both groups takes the "free" branch first.
                    FreeSpinsGroup freeSpinGroup = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeSpinsMermaidMap");
                    View.SetFreeSpinsMode(freeSpinGroup.Count.GetValueOrDefault() - 1,
                        freeSpinGroup.Count.GetValueOrDefault() +
                        freeSpinGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
        }

        protected override void OnFreeSpinsPopupExited()
        {
            // Free-spins mode stays on only when Event is "groupSwitched" and the name is "free"
            // or "freeSpinsMermaidMap". Any other event, or a switch reported under another name
            // such as "freeRespin", disables it.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" ||
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "free" && 
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeSpinsMermaidMap"))
            {
                // The (long) cast drops any fraction of TotalBet, so 2.5 becomes 2.
                View.DisableFreeSpinsMode((long)_slotSession.TotalBet, _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow);
            }
        }

        protected override void OnBeginFreeSpinsEntered()
        {
            // Unlike the other hooks, this passes the full Count with no − 1: Count 8 and
            // UsedCount 0 give 8 and 8. Responses named "freeRespin" match neither branch here.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                    View.SetFreeSpinsMode(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault(),
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
            }
            else if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
            {
                View.SetFreeSpinsMode(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault(),
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                    _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
            }
           
        }

        protected override void OnBonusRecoveryEntered()
        {
            // Recovery uses the same Count − 1 arithmetic and enclosing-group lookup for
            // "freeRespin" as OnFreeSpinsEntered, but applies no "finished" check and no
            // respin-progress check.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    View.SetFreeSpinsMode(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    View.SetFreeSpinsMode(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() - 1,
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() +
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    // The Any in the condition guarantees a match, so freeSpinGroup is not null
                    // here.
                    FreeSpinsGroup freeSpinGroup = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "free");
                    View.SetFreeSpinsMode(freeSpinGroup.Count.GetValueOrDefault() - 1,
                        freeSpinGroup.Count.GetValueOrDefault() +
                        freeSpinGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
            else if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "freeSpinsMermaidMap"))
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
                {
                    FreeSpinsGroup freeSpinGroup = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeSpinsMermaidMap");
                    View.SetFreeSpinsMode(freeSpinGroup.Count.GetValueOrDefault() - 1,
                        freeSpinGroup.Count.GetValueOrDefault() +
                        freeSpinGroup.UsedCount.GetValueOrDefault(),
                        _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long)_slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
                }
            }
        }
    }
}
