/*
 * Rewrites free-spins naming on the current spin response through three state-machine handlers.
 * The constructor stores no fields; the handlers capture the state machine in closures. On
 * WaitRequest exit and on Init entry, a free-spins response gets "Super" put before its current
 * group name when a SuperSpin group is present. The group name is then copied into
 * FreeSpinsInfo.Name. The WaitRequest handler also adds a ShowAfterWinLines marker group when this
 * spin's collected positions move the collect total across a multiple of three. On EndFreeSpins
 * entry, ReSpin and Free4 popups rename the mode, and Free4 may also switch the current group.
 */
using System;
using System.Linq;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Common.Services;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    public class Game139ResponseFixer
    {
        public Game139ResponseFixer(ServiceContainer c)
        {
            var stateMachineProvider = c.GetService<IGameStateMachineProvider>();
            GameStateMachine<ISpinResponse> _stateMachine =
                stateMachineProvider.GameStateMachine;


            // Runs on every WaitRequest exit. It changes the response object in place before later
            // states read it.
            _stateMachine.WaitRequest.Exited += () =>
            {
                if (_stateMachine.CurrentResponse.IsFreeSpins)
                {
                    if (_stateMachine.CurrentResponse.IsFreeSpins &&
                        _stateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SuperSpin"))
                    {
                        // For example, a group named "Free" becomes "SuperFree". Each run of a
                        // handler adds the prefix once more.
                        _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name =
                            "Super" + _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
                    }

                    // Copied after any prefixing, so the mode name and the group name match.
                    _stateMachine.CurrentResponse.FreeSpinsInfo.Name = _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;

                    // Only later free spins that report both a LibertyPrizeSeq group and a
                    // CollectPositions group are checked.
                    if (_stateMachine.CurrentResponse.IsFreeSpins &&
                        _stateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                        _stateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "LibertyPrizeSeq") &&
                        _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "CollectPositions"))
                    {
                        var prize = _stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "LibertyPrizeSeq");
                        var collect = _stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "CollectPositions");

                        var countcoll = collect.Positions.Count;
                        // Integer division on nullable ints. With CollectCount 7 and 2 positions,
                        // the before value is 4/3... that is, (7 − 2)/3 = 1 and 7/3 = 2. They
                        // differ, so the marker is added. With CollectCount 8 and 1 position, 7/3
                        // = 2 and 8/3 = 2, so nothing is added. A null CollectCount makes both
                        // values null, and nothing is added.
                        int? prevcask = prize.CollectCount / 3;
                        int? cask = (prize.CollectCount - countcoll) / 3;

                        if (prevcask != cask)
                        {
                            if (_stateMachine.CurrentResponse.SpecialSymbolGroups == null)
                            {
                                _stateMachine.CurrentResponse.SpecialSymbolGroups = new System.Collections.Generic.List<SpecialSymbolGroup>();
                            }

                            // The marker carries only its Type; no positions or subtype are set.
                            _stateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup() { Type = "ShowAfterWinLines" });

                        }

                    }

                }
            };


            // Applies the same Super prefix and name copy when the machine enters Init, without
            // the collect check.
            _stateMachine.Init.Entering += () =>
            {
                    if (_stateMachine.CurrentResponse.IsFreeSpins)
                    {
                        if (_stateMachine.CurrentResponse.IsFreeSpins &&
                            _stateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                            _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SuperSpin"))
                        {
                            _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name =
                                "Super" + _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
                        }
                        _stateMachine.CurrentResponse.FreeSpinsInfo.Name = _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
                    }
            };
        
            _stateMachine.EndFreeSpins.Entered += () =>
            {
                // A ReSpin popup renames both the mode and the current group to "freeRespin".
                if (_stateMachine.CurrentResponse.IsFreeSpins && _stateMachine.CurrentResponse.SpecialSymbolGroups != null && _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PopUp" && g.SubType == "ReSpin"))
                {
                    _stateMachine.CurrentResponse.FreeSpinsInfo.Name = "freeRespin";
                    _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name = "freeRespin";
                }
                // Checked after ReSpin. If both popups are present, the Free4 names overwrite
                // "freeRespin".
                if (_stateMachine.CurrentResponse.IsFreeSpins && _stateMachine.CurrentResponse.SpecialSymbolGroups != null && _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PopUp" && g.SubType == "Free4"))
                {
                    _stateMachine.CurrentResponse.FreeSpinsInfo.Name = "Free4";
                    _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name = "Free4";

                    // Switches to the first group whose name contains "Free4", if there is one.
                    // Otherwise the current group is kept.
                    if (_stateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name.Contains("Free4")))
                    {
                        _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup = _stateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(g => g.Name.Contains("Free4"));
                    }

                    // Because the current group may have just been swapped, the Super prefix is
                    // applied to the mode name here and copied to the group name.
                    if (_stateMachine.CurrentResponse.IsFreeSpins &&
                           _stateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                           _stateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SuperSpin"))
                    {
                        // For example, "Free4" becomes "SuperFree4", and the current group then
                        // gets the same name.
                        _stateMachine.CurrentResponse.FreeSpinsInfo.Name =
                            "Super" + _stateMachine.CurrentResponse.FreeSpinsInfo.Name;
                        _stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name =
                            _stateMachine.CurrentResponse.FreeSpinsInfo.Name;
                    }

                }
            };
        }
    }
}
