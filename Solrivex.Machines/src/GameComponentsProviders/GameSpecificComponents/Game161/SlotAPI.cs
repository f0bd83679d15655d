/*
 * Reads game 161 feature data from the spin response by casting AdditionalData to
 * InternalMultiSpinGroup and picking groups by Type from the current group's DefaultSpecGroups.
 * The two transform methods take the positions of an Activated or Collected group. They pair each
 * position with the SymbolPrize group whose first position equals that position's reel, and turn
 * the pair into a Game161TransformInfo whose icon id comes from Game161Constants. The other
 * methods return the FgPrizes group, the hold positions or the extra wild positions. Every method
 * returns null when its guard fails, so callers must check for null before iterating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
    public class Game161SlotAPI : ApiComponentProvider, IGame161SlotAPI
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        private SlotSession _slotSession;
        private System.Random _rnd = new System.Random();

        public Game161SlotAPI(ServiceContainer container) : base(container)
        {
            // The as cast leaves _reelEngine null when the engine is not a MultiSceneReelsEngine.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _slotSession = container.GetService<SlotSession>();
        }


        /// <summary>
        /// Gives one entry per Activated position that has a matching SymbolPrize group. For
        /// example, for position 7, the matching group is the first SymbolPrize group whose first
        /// Positions entry equals GetReelByPosition(7).
        /// </summary>
        public List<Game161TransformInfo> GetTransformPositions()
        {
            if (CurrentResponse.AdditionalData != null && (CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups != null && (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups != null &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups.Any(g => g.Type == "Activated"))
            {
                var data = (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups;
                var group = data.FirstOrDefault(g => g.Type == "Activated");

                var fInfo = new List<Game161TransformInfo>();

                foreach (var pos in group.Positions)
                {
                    var fGroup = data.FirstOrDefault(g =>
                        g.Type == "SymbolPrize" && g.Positions.FirstOrDefault() ==
                        _reelEngine.GetReelByPosition(pos.Value));
                    // Positions with no matching prize group are skipped, so the result can be
                    // shorter than the Activated positions or even empty.
                    if (fGroup != null)
                    {
                        // A SubType of "mult" gives icon id 1600. A SubType missing from
                        // ICONS_TYPES throws. The win is TotalJackPotWin converted to double.
                        fInfo.Add(new Game161TransformInfo(pos.Value,Game161Constants.ICONS_TYPES[fGroup.SubType],(double)fGroup.TotalJackPotWin, fGroup.SubType));
                    }
                }

                return fInfo;
            }

            return null;
        }

        /// <summary>
        /// Works like GetTransformPositions but takes its positions from the Collected group.
        /// </summary>
        public List<Game161TransformInfo> GetTransformInfo()
        {
            if (CurrentResponse.AdditionalData != null && (CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups != null && (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups != null &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups.Any(g => g.Type == "Collected"))
            {
                var data = (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups;
                var group = data.FirstOrDefault(g => g.Type == "Collected");

                var fInfo = new List<Game161TransformInfo>();

                foreach (var pos in group.Positions)
                {
                    var fGroup = data.FirstOrDefault(g =>
                        g.Type == "SymbolPrize" && g.Positions.FirstOrDefault() ==
                        _reelEngine.GetReelByPosition(pos.Value));
                    if (fGroup != null)
                    {
                        fInfo.Add(new Game161TransformInfo(pos.Value, Game161Constants.ICONS_TYPES[fGroup.SubType], (double)fGroup.TotalJackPotWin, fGroup.SubType));
                    }
                }

                return fInfo;
            }

            return null;
        }

        /// <summary>
        /// The guard requires a Collected group, but the method returns the FgPrizes group, which
        /// is null when no FgPrizes group exists even though the guard passed.
        /// </summary>
        public SpecialSymbolGroup GetFsTriggerInfo()
        {
            if (CurrentResponse.AdditionalData != null && (CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups != null && (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups != null &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups.Any(g => g.Type == "Collected"))
            {
                var data = (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups;
                var group = data.FirstOrDefault(x => x.Type == "FgPrizes");
                return group;
            }

            return null;
        }

        /// <summary>
        /// Returns a new list of the position values of the first HoldPositions group, or null when
        /// there is no such group with positions.
        /// </summary>
        public List<int> GetLockedPositions()
        {
            if (CurrentResponse.AdditionalData != null &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup != null &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups != null &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups.Any(g =>
                    g.Type == "HoldPositions" && g.Positions != null))
            {
                return (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups
                    .FirstOrDefault(g => g.Type == "HoldPositions").Positions
                    .Select(p => p.Value).ToList();
            }

            return null;
        }

        /// <summary>
        /// Like GetLockedPositions, but reads ExtraWilds and also requires SpinsStarted, so it
        /// returns null until the multi-spin sequence has begun.
        /// </summary>
        public List<int> GetExtraWildPositions()
        {
            if (CurrentResponse.AdditionalData != null && (CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinsStarted &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup != null &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups != null &&
                (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups.Any(g =>
                    g.Type == "ExtraWilds" && g.Positions != null))
            {
                return (CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.DefaultSpecGroups
                    .FirstOrDefault(g => g.Type == "ExtraWilds").Positions
                    .Select(p => p.Value).ToList();
            }

            return null;
        }
    }

    /// <summary>
    /// Plain data holder with public mutable fields, filled by the two transform methods of
    /// Game161SlotAPI: a board position, an icon id, its win, and the prize sub-type name used for
    /// the lookup.
    /// </summary>
    public class Game161TransformInfo
    {
        public int Position;
        public int IconId;
        public double Win;
        public string Type;

        public Game161TransformInfo(int position,int id, double win, string type)
        {
            Position = position;
            IconId = id;
            Win = win;
            Type = type;
        }
    }
}
