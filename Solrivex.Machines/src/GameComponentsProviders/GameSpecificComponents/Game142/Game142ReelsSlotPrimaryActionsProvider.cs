/*
 * Builds the reel win-line animations for this game, with a skip for certain free-spin rounds.
 * Each of the three getters first tests the same free-spin condition against the current and
 * previous spin responses and returns a zero-length action when it matches. Otherwise the getter
 * reads win lines from the reel state. It then updates the shared complex win-line provider from
 * the service container and returns one of that provider's actions: full, special or short.
 * Because Update runs before the property is read, the returned action reflects the current
 * response.
 */
using System.Collections.Generic;
using reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation;
using Pulse.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game142
{
    public class Game142ReelsSlotPrimaryActionsProvider : ReelsSlotPrimaryActionsProvider
    {
        public Game142ReelsSlotPrimaryActionsProvider(ServiceContainer container) 
            : base(container)
        {
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so two cases skip the lines. The first is a "hot"
        /// free-spin round whose event is neither "started" nor "added". The second is a switch
        /// from "hot" to other free spins, with event "groupSwitched". For example, the spin that
        /// starts hot free spins still shows its lines.
        /// </summary>
        public override AbstractAction GetWinLinesAction()
        {
            var currentResponse = _stateMachine.CurrentResponse;
            var previousResponse = _stateMachine.PreviousResponse;

            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name.Contains("hot") 
                && currentResponse.FreeSpinsInfo.Event != "started" && currentResponse.FreeSpinsInfo.Event != "added"
                || currentResponse.IsFreeSpins && !currentResponse.FreeSpinsInfo.Name.Contains("hot") 
                && previousResponse.IsFreeSpins && previousResponse.FreeSpinsInfo.Name.Contains("hot")
                && currentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                return new EmptyIntervalAction(0);
            }
            
            var complexWinLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();

            var spinResponse = _stateMachine.CurrentResponse;
            var winLines = _winLinesConverter.GetWinLines(spinResponse.ReelState);
            // This list is always empty, so only the win lines or substitute symbol types can
            // enable the action.
            IList<ReelWinPostion> substituteWinPositions = new List<ReelWinPostion>();

            if ((winLines != null && winLines.Count > 0) || (substituteWinPositions != null && substituteWinPositions.Count > 0) ||
                    _winPositionsConverter.HasSubstituteTypes(spinResponse.ReelState))
            {
                complexWinLineActionProvider.Update(_regularSpinSoundModel, winLines, spinResponse.ViewReels, substituteWinPositions,
                    spinResponse.SpecialSymbolGroups, _config.RegularSpinConfig);
                return complexWinLineActionProvider.WinLineAction;
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The same skip test applies here. Unlike the other two getters, this one uses the special
        /// win positions from the reel state.
        /// </summary>
        public override AbstractAction GetSpecialWinLinesAction()
        {
            var currentResponse = _stateMachine.CurrentResponse;
            var previousResponse = _stateMachine.PreviousResponse;

            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name.Contains("hot")
                && currentResponse.FreeSpinsInfo.Event != "started" && currentResponse.FreeSpinsInfo.Event != "added"
                || currentResponse.IsFreeSpins && !currentResponse.FreeSpinsInfo.Name.Contains("hot")
                && previousResponse.IsFreeSpins && previousResponse.FreeSpinsInfo.Name.Contains("hot")
                && currentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                return new EmptyIntervalAction(0);
            }

            var complexWinLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();

            var spinResponse = _stateMachine.CurrentResponse;
            var winLines = _winLinesConverter.GetWinLines(spinResponse.ReelState);
            var substituteWinPositions = _winPositionsConverter.GetSpecialWinPositions(spinResponse.ReelState);

            // A non-null custom sound provider alone is enough to build the action, even when
            // there are no lines or positions.
            if ((winLines != null && winLines.Count > 0) || (substituteWinPositions != null && substituteWinPositions.Count > 0) || _customWinLineSoundActionProvider != null)
            {
                complexWinLineActionProvider.Update(_regularSpinSoundModel, winLines, spinResponse.ViewReels, substituteWinPositions,
                    spinResponse.SpecialSymbolGroups, _config.RegularSpinConfig);
                return complexWinLineActionProvider.SpecialLineAction;
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Like GetWinLinesAction, it passes an empty substitute list. A custom sound provider also
        /// enables the short action.
        /// </summary>
        public override AbstractAction GetShortWinLinesAction()
        {
            var currentResponse = _stateMachine.CurrentResponse;
            var previousResponse = _stateMachine.PreviousResponse;

            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name.Contains("hot")
                && currentResponse.FreeSpinsInfo.Event != "started" && currentResponse.FreeSpinsInfo.Event != "added"
                || currentResponse.IsFreeSpins && !currentResponse.FreeSpinsInfo.Name.Contains("hot")
                && previousResponse.IsFreeSpins && previousResponse.FreeSpinsInfo.Name.Contains("hot")
                && currentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                return new EmptyIntervalAction(0);
            }

            var complexWinLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();

            var spinResponse = _stateMachine.CurrentResponse;
            var winLines = _winLinesConverter.GetWinLines(spinResponse.ReelState);
            IList<ReelWinPostion> substituteWinPositions = new List<ReelWinPostion>();

            if ((winLines != null && winLines.Count > 0) || (substituteWinPositions != null && substituteWinPositions.Count > 0) || _winPositionsConverter.HasSubstituteTypes(spinResponse.ReelState) || _customWinLineSoundActionProvider != null)
            {
                complexWinLineActionProvider.Update(_regularSpinSoundModel, winLines, spinResponse.ViewReels, substituteWinPositions,
                    spinResponse.SpecialSymbolGroups, _config.RegularSpinConfig);
                return complexWinLineActionProvider.ShortWinLineAction;
            }

            return new EmptyIntervalAction(0);
        }
    }
}
