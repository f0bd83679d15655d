/*
 * Decides, per stopped icon, whether it may be part of a win. Cells occupied by a placed partial
 * reel are never eligible, and partial-reel cells are mapped to their placement reel before the
 * position is computed. Respins icons use the respin positions from the previous response while a
 * FreeRespin group is still running; all other cases depend on whether the current
 * ConnectedSymbols group contains the position.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184
{
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers;
    using Pulse;
    using ReelEngine.NetAPI;

    using Constants;
    using GameComponentsProviders.IconStopbehaviors;

    internal class Game184SingleSceneIconStopBehaviourWithFsSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        /// <summary>
        /// Connected-symbol group of the current response; the class owns it and disposes it in
        /// Deinitialize.
        /// </summary>
        public ResponseDependentSpecialSymbolGroup ConnectedSymbols { get; set; }

        public Game184SingleSceneIconStopBehaviourWithFsSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false)
            : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
            ConnectedSymbols = new ResponseDependentSpecialSymbolGroup(GameStateMachine, SpecialSymbolGroupType.ConnectedSymbols);
        }

        protected override bool IsWinPossible(int symbolId, int reel, int line)
        {
            // A cell covered by a placed partial reel cannot win, whatever symbol stopped there.
            if (Game184ReelsConfig.PartialReelsByPlacementReel.TryGetValue(reel, out var partialReels) 
            && partialReels.Any(partialReel => partialReel.Lines.Contains(line)))
            {
                return false;
            }

            if (Game184ReelsConfig.PartialReelsByReel.TryGetValue(reel, out var placementReel) 
            && placementReel.Lines.Contains(line))
            {
                // Only the reel index is remapped; the line index is kept, so the position is
                // looked up on the placement reel at the same line.
                reel = placementReel.PartialReelPlacementIndex;
            }
            var position = _reelsEngine.GetPosition(reel, line);
            var prevResponse = GameStateMachine.PreviousResponse;
            if (symbolId == Game184IconsId.Respins)
            {
                // Applies only when the previous response was a FreeRespin group that had not
                // finished and carried a RespinPositions group.
                if(prevResponse.IsFreeSpins 
                && prevResponse.FreeSpinsInfo.Event != FreeSpinsEvent.Finished
                && prevResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == FreeSpinsGroupTypeAdditional.FreeRespin
                && prevResponse.SpecialSymbolGroups != null
                && prevResponse.SpecialSymbolGroups.Any(x=> x.Type == SpecialSymbolGroupType.RespinPositions))
                {
                    var positions = prevResponse.SpecialSymbolGroups.First(group => group.Type == SpecialSymbolGroupType.RespinPositions).Positions;
                    // Returns here even when the position is missing, so in this case a respins
                    // icon never falls back to the connected-symbol check.
                    return positions.Contains(position);
                }
            }
            // Without a ConnectedSymbols group in the response, the result is false.
            return ConnectedSymbols.HasValue && ConnectedSymbols.Value.Positions.Contains(position);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            ConnectedSymbols.Dispose();
        }
    }
}
