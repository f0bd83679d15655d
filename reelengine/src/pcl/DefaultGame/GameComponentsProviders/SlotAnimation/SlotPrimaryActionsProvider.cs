/*
 * Picks the animation actions a slot game plays to start and stop the reels and to show wins,
 * judged from the response the game state machine currently holds. The constructor pulls every
 * collaborator from the service container once. Start and stop read the response's AdditionalData
 * to choose a spin mode for the spin and stop providers. Each win method fetches the complex
 * win-line provider and hands it win lines, win positions, view reels, special symbol groups and
 * the regular spin config through Update. It then returns one of the provider's action properties,
 * or a zero-length empty interval action when there is nothing to show.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.GameComponents;

namespace reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation
{
    public class SlotPrimaryActionsProvider :  
        GameComponentProvider, 
        ISlotPrimaryActionsProvider
    {
        /// <summary>
        /// Read on every call for CurrentResponse, so each method works on the latest response
        /// rather than one captured earlier.
        /// </summary>
        protected readonly GameStateMachine<ISpinResponse> _stateMachine; 
        protected readonly IGameConfig _config;
        /// <summary>
        /// Passed to every Update call, including the respin one, alongside RegularSpinConfig.
        /// </summary>
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IWinLinesConverter _winLinesConverter;
        protected readonly IWinPositionsConverter _winPositionsConverter;
        protected readonly ISpinActionProvider _spinSlotActionProvider;
        protected readonly IStopSlotActionProvider _stopSlotActionProvider;
        /// <summary>
        /// Only its presence matters here: when it is non-null, the special, short and extra-short
        /// actions are built even with no wins.
        /// </summary>
        protected readonly ICustomWinLinesSoundActionProvider _customWinLineSoundActionProvider;

        public SlotPrimaryActionsProvider(ServiceContainer c) : base(c)
        {
            _spinSlotActionProvider = Container.GetService<ISpinActionProvider>();
            _stopSlotActionProvider = Container.GetService<IStopSlotActionProvider>();
            _stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = c.GetService<IGameConfigProvider>().GameConfig;
            _winLinesConverter = c.GetService<IWinLinesConverter>();
            _winPositionsConverter = c.GetService<IWinPositionsConverter>();
            _regularSpinSoundModel = c.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _customWinLineSoundActionProvider = c.GetService<ICustomWinLinesSoundActionProvider>();
        }


        /// <summary>
        /// A respin group wins over a multi-spin group; a multi-spin group counts only once its
        /// spins have started and rounds remain. For example, RespinCounter 2 with 3 groups gives
        /// ReSpin, while 3 of 3 falls back to the other checks.
        /// </summary>
        public virtual AbstractAction GetStartSlotAction()
        {
            var group = _stateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            var group2 = _stateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            SpinMode mode = group != null && group.RespinCounter < group.Groups.Count
                ? SpinMode.ReSpin
                : group2 != null && group2.SpinsStarted && group2.SpinCounter < group2.Groups.Count
                    ? SpinMode.MultiSpin
                    : SpinMode.Spin;

            return _spinSlotActionProvider.GetStartSlotAction(mode);
        }

        public virtual AbstractAction GetStopSlotAction()
        {
            var group = _stateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            var group2 = _stateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;

            // Unlike the start check, no round count is compared. Once a group has started, its
            // mode is used even after its last round, so RespinStarted with RespinCounter 3 of 3
            // still stops in ReSpin mode.
            SpinMode mode = group != null && group.RespinStarted
                ? SpinMode.ReSpin
                : group2 != null && group2.SpinsStarted
                    ? SpinMode.MultiSpin
                    : SpinMode.Spin;
            return _stopSlotActionProvider.GetStopSlotAction(mode);
        }

        public virtual AbstractAction GetImmediatelyStopSlotAction()
        {
            // Immediate stop plays nothing here: a zero-length empty action completes at once, and
            // subclasses may override it.
            return new EmptyIntervalAction(0);
        }

        public virtual AbstractAction GetWinLinesAction()
        {
            // The provider is looked up on each call and given this response's data through Update
            // before its action property is read.
            IComplexWinLineActionProvider provider = Container.GetService<IComplexWinLineActionProvider>();
            ISpinResponse currentResponse = _stateMachine.CurrentResponse;
            List<Line> winLines = _winLinesConverter.GetWinLines(currentResponse.ReelState);
            List<ReelWinPostion> wnPositions = _winPositionsConverter.GetSimpleWinPositions(currentResponse.ReelState);
            // Wins exist when there are win lines, simple win positions, or substitute symbol
            // types in the reel state; null lists count as empty.
            if ((winLines != null && 0 < winLines.Count)
                || (wnPositions != null && 0 < wnPositions.Count)
                || _winPositionsConverter.HasSubstituteTypes(currentResponse.ReelState))
            {
                provider.Update(_regularSpinSoundModel, winLines, currentResponse.ViewReels, wnPositions,
                    currentResponse.SpecialSymbolGroups, _config.RegularSpinConfig);
                return provider.WinLineAction;
            }

            return new EmptyIntervalAction(0);
        }

        public virtual AbstractAction GetSpecialWinLinesAction()
        {
            IComplexWinLineActionProvider provider = Container.GetService<IComplexWinLineActionProvider>();
            ISpinResponse currentResponse = _stateMachine.CurrentResponse;
            List<Line> winLines = _winLinesConverter.GetWinLines(currentResponse.ReelState);
            List<ReelWinPostion> wnPositions = _winPositionsConverter.GetSpecialWinPositions(currentResponse.ReelState);
            // Uses special instead of simple win positions and has no substitute check; with a
            // custom win-line sound provider registered, Update runs even when both lists are
            // empty or null.
            if ((winLines != null && 0 < winLines.Count) || (wnPositions != null && 0 < wnPositions.Count)
                                                          || _customWinLineSoundActionProvider != null)
            {
                provider.Update(_regularSpinSoundModel, winLines, currentResponse.ViewReels, wnPositions,
                    currentResponse.SpecialSymbolGroups,
                    _config.RegularSpinConfig);
                return provider.SpecialLineAction;
            }

            return new EmptyIntervalAction(0);
        }

        public virtual AbstractAction GetShortWinLinesAction()
        {
            IComplexWinLineActionProvider provider = Container.GetService<IComplexWinLineActionProvider>();
            ISpinResponse currentResponse = _stateMachine.CurrentResponse;
            List<Line> winLines = _winLinesConverter.GetWinLines(currentResponse.ReelState);
            List<ReelWinPostion> wnPositions = _winPositionsConverter.GetSimpleWinPositions(currentResponse.ReelState);
            // Same test as GetWinLinesAction plus the custom sound provider check, so with such a
            // provider a spin without wins still returns ShortWinLineAction.
            if ((winLines != null && 0 < winLines.Count)
                || (wnPositions != null && 0 < wnPositions.Count)
                || _winPositionsConverter.HasSubstituteTypes(currentResponse.ReelState)
                || _customWinLineSoundActionProvider != null)
            {
                provider.Update(_regularSpinSoundModel, winLines, currentResponse.ViewReels, wnPositions,
                    currentResponse.SpecialSymbolGroups, _config.RegularSpinConfig);
                return provider.ShortWinLineAction;
            }

            return new EmptyIntervalAction(0);
        }

        public virtual AbstractAction GetExtraShortWinLinesAction()
        {
            IComplexWinLineActionProvider provider = Container.GetService<IComplexWinLineActionProvider>();
            ISpinResponse currentResponse = _stateMachine.CurrentResponse;
            List<Line> winLines = _winLinesConverter.GetWinLines(currentResponse.ReelState);
            List<ReelWinPostion> wnPositions = _winPositionsConverter.GetSimpleWinPositions(currentResponse.ReelState);
            // Same test as the short variant; only the returned property differs.
            if ((winLines != null && 0 < winLines.Count)
                || (wnPositions != null && 0 < wnPositions.Count)
                || _winPositionsConverter.HasSubstituteTypes(currentResponse.ReelState)
                || _customWinLineSoundActionProvider != null)
            {
                provider.Update(_regularSpinSoundModel, winLines, currentResponse.ViewReels, wnPositions,
                    currentResponse.SpecialSymbolGroups, _config.RegularSpinConfig);
                return provider.ExtraShortWinLineAction;
            }

            return new EmptyIntervalAction(0);
        }

        public virtual AbstractAction GetRespinWinLinesAction()
        {
            IComplexWinLineActionProvider provider = Container.GetService<IComplexWinLineActionProvider>();
            InternalRespinSpecGroup group = _stateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // Stricter than the start check because the last round is excluded: with 3 groups,
            // counters 0 and 1 pass, while 2 returns the empty action.
            if (group != null && group.RespinCounter < group.Groups.Count - 1)
            {
                // Win data comes from the group's current round instead of the reel state, so
                // neither converter is used.
                List<Line> winLines = group.CurrentRound.WinLines;
                List<ReelWinPostion> wnPositions = group.CurrentRound.WinPositions;
                // Substitute types and the custom sound provider play no part here; only non-empty
                // lines or positions build the action.
                if ((winLines != null && 0 < winLines.Count) || (wnPositions != null && 0 < wnPositions.Count))
                {
                    // The round's NewViewReels and SpecialSymbolGroups replace the response's, and
                    // the short win-line action is reused for respin wins.
                    provider.Update(_regularSpinSoundModel, winLines, group.CurrentRound.NewViewReels, wnPositions,
                        group.CurrentRound.SpecialSymbolGroups, _config.RegularSpinConfig);
                    return provider.ShortWinLineAction;
                }
            }

            return new EmptyIntervalAction(0);
        }
    }
}
