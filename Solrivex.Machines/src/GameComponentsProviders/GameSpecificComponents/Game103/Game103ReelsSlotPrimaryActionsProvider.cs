/*
 * Builds the win-line presentation actions for this game. All three overrides follow the same
 * steps. First, they return an empty action for spins in the "hot" free-spin group and for the
 * spin that switches out of it. Otherwise, they convert the current reel state into win lines and
 * positions. If there is anything to show, they feed the data to the shared
 * IComplexWinLineActionProvider and return one of its prepared actions. The three overrides differ
 * only in which positions they collect and which extra conditions let the win display run.
 */
using reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions;
using System;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103ReelsSlotPrimaryActionsProvider : ReelsSlotPrimaryActionsProvider
    {
        public Game103ReelsSlotPrimaryActionsProvider(Pulse.ServiceContainer container) : base(container)
        {
        }

        public override AbstractAction GetWinLinesAction()
        {
            // Despite the names, ResponsePrev holds the current response and ResponsePrevPrev the
            // one before it.
            ISpinResponse ResponsePrev = _stateMachine.CurrentResponse;
            ISpinResponse ResponsePrevPrev = _stateMachine.PreviousResponse;
            // The win display is skipped while a "hot" free-spin group is running. The spins that
            // start or add to it still show their wins.
            if (ResponsePrev.IsFreeSpins && ResponsePrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrev.FreeSpinsInfo.Event != "started" && ResponsePrev.FreeSpinsInfo.Event != "added") {
                return new EmptyIntervalAction(0);
            }

            // The win display is also skipped on the "groupSwitched" spin that leaves a "hot"
            // group for another free-spin group. The previous response is only read when the
            // current one is a non-hot free spin, because && short-circuits.
            if (ResponsePrev.IsFreeSpins && !ResponsePrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrevPrev.IsFreeSpins && ResponsePrevPrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrev.FreeSpinsInfo.Event == "groupSwitched") {
                return new EmptyIntervalAction(0);
            }

            var complexWinLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
            ISpinResponse response = _stateMachine.CurrentResponse;
            List<ReelEngine.NetAPI.Line> winLines = _winLinesConverter.GetWinLines(response.ReelState);
            List<ReelEngine.NetAPI.ReelWinPostion> regularWinPositions = _winPositionsConverter.GetSimpleWinPositions(response.ReelState);
            // Any one of these is enough to build the display: at least one win line, at least one
            // simple win position, or substitute symbol types in the reel state. A null or empty
            // list counts as nothing.
            if ((winLines != null && winLines.Count > 0) || (regularWinPositions != null && regularWinPositions.Count > 0) || _winPositionsConverter.HasSubstituteTypes(response.ReelState))
            {
                // Update must run before the action property is read. The provider is a single
                // shared service, so the property reflects whichever method called Update last.
                complexWinLineActionProvider.Update(_regularSpinSoundModel, winLines, response.ViewReels, regularWinPositions, response.SpecialSymbolGroups, _config.RegularSpinConfig);
                return complexWinLineActionProvider.WinLineAction;
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        public override AbstractAction GetSpecialWinLinesAction()
        {
            ISpinResponse ResponsePrev = _stateMachine.CurrentResponse;
            ISpinResponse ResponsePrevPrev = _stateMachine.PreviousResponse;
            if (ResponsePrev.IsFreeSpins && ResponsePrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrev.FreeSpinsInfo.Event != "started" && ResponsePrev.FreeSpinsInfo.Event != "added") {
                return new EmptyIntervalAction(0);
            }

            if (ResponsePrev.IsFreeSpins && !ResponsePrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrevPrev.IsFreeSpins && ResponsePrevPrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrev.FreeSpinsInfo.Event == "groupSwitched") {
                return new EmptyIntervalAction(0);
            }

            var complexWinLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
            ISpinResponse response = _stateMachine.CurrentResponse;
            List<ReelEngine.NetAPI.Line> winLines = _winLinesConverter.GetWinLines(response.ReelState);
            // Special win positions are used here instead of simple ones.
            var regularWinPositions = _winPositionsConverter.GetSpecialWinPositions(response.ReelState);
            // A non-null _customWinLineSoundActionProvider lets the update run even with no lines
            // or positions. Substitute types are not checked in this method.
            if ((winLines != null && winLines.Count > 0) || (regularWinPositions != null && regularWinPositions.Count > 0) || _customWinLineSoundActionProvider != null)
            {
                complexWinLineActionProvider.Update(_regularSpinSoundModel, winLines, response.ViewReels, regularWinPositions, response.SpecialSymbolGroups, _config.RegularSpinConfig);
                // The special-line action is returned, not the regular win-line action.
                return complexWinLineActionProvider.SpecialLineAction;
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        public override AbstractAction GetShortWinLinesAction()
        {
            ISpinResponse ResponsePrev = _stateMachine.CurrentResponse;
            ISpinResponse ResponsePrevPrev = _stateMachine.PreviousResponse;
            if (ResponsePrev.IsFreeSpins && ResponsePrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrev.FreeSpinsInfo.Event != "started" && ResponsePrev.FreeSpinsInfo.Event != "added") {
                return new EmptyIntervalAction(0);
            }

            if (ResponsePrev.IsFreeSpins && !ResponsePrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrevPrev.IsFreeSpins && ResponsePrevPrev.FreeSpinsInfo.Name.Contains("hot") && ResponsePrev.FreeSpinsInfo.Event == "groupSwitched") {
                return new EmptyIntervalAction(0);
            }

            IComplexWinLineActionProvider complexWinLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
            ISpinResponse response = _stateMachine.CurrentResponse;
            List<ReelEngine.NetAPI.Line> winLines = _winLinesConverter.GetWinLines(response.ReelState);
            List<ReelEngine.NetAPI.ReelWinPostion> regularWinPositions = _winPositionsConverter.GetSimpleWinPositions(response.ReelState);
            // This is the widest condition of the three. Lines, simple positions, substitute types
            // or a custom sound provider each allow the short display.
            if ((winLines != null && winLines.Count > 0) || (regularWinPositions != null && regularWinPositions.Count > 0) || _winPositionsConverter.HasSubstituteTypes(response.ReelState) || _customWinLineSoundActionProvider != null)
            {
                complexWinLineActionProvider.Update(_regularSpinSoundModel, winLines, response.ViewReels, regularWinPositions, response.SpecialSymbolGroups, _config.RegularSpinConfig);
                return complexWinLineActionProvider.ShortWinLineAction;
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }
    }
}
