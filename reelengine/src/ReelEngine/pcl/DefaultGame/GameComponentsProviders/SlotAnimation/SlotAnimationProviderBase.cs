/*
 * Binds the slot state machine's states to animation actions built from the current spin response.
 * The constructor resolves converters, sound model, config and the spin and stop providers, then
 * sets each state's enter action to a LazyAction over one of the methods. Each win method converts
 * the response into win lines and positions, loads them into the complex win-line provider, and
 * returns one of that provider's actions. When there is nothing to show, it returns a zero-length
 * empty action. Start and stop choose a fast-spin or respin mode from the respin group attached to
 * the response.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.GameComponents;

 namespace reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation
{
    //----------------------------
    // Base class for actions animation providing.
    //----------------------------
    public class SlotAnimationProviderBase : GameComponentProvider, ISlotAnimationProvider
    {
        /// <summary>
        /// Source of CurrentResponse for every action method; subclasses also use it to wire
        /// further states.
        /// </summary>
        protected readonly GameStateMachine<SpinResponse> _stateMachine;
        
        private readonly IGameConfig _config;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly IWinLinesConverter _winLinesConverter;
        private readonly IWinPositionsConverter _winPositionsConverter;
        private readonly ISpinActionProvider _spinSlotActionProvider;
        private readonly IStopSlotActionProvider _stopSlotActionProvider;

        public SlotAnimationProviderBase(ServiceContainer c)
            : base(c)
        {
            var reelSoundsProvider = c.GetService<IReelSoundModelProvider>();
            _spinSlotActionProvider = Container.GetService<ISpinActionProvider>();
            _stopSlotActionProvider = Container.GetService<IStopSlotActionProvider>();
            _stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config  = c.GetService<IGameConfigProvider>().GameConfig;
            _winLinesConverter = c.GetService<IWinLinesConverter>();
            _winPositionsConverter = c.GetService<IWinPositionsConverter>();
            _regularSpinSoundModel = reelSoundsProvider.RegularSpinsSoundModel;
            // Each method is passed as a delegate rather than called, so the response is read when
            // LazyAction invokes it, not in this constructor.
            _stateMachine.Accelerate.EnterAction = new LazyAction(StartSlotAction);
            _stateMachine.Stopping.EnterAction = new LazyAction(StopSlotAction);
            _stateMachine.ShortWinLines.EnterAction = new LazyAction(ShortWinLinesAction);
            _stateMachine.RegularSpins.EnterAction = new LazyAction(WinLinesAction);
            _stateMachine.Respin.EnterAction = new LazyAction(RespinWinLinesAction);
            // The end of free spins reuses the short win-line animation.
            _stateMachine.EndFreeSpins.EnterAction = new LazyAction(ShortWinLinesAction);

            // Entering free spins, a bonus or a scatter all show the special-symbol animation.
            _stateMachine.BeginFreeSpins.EnterAction = new LazyAction(SpecialWinLinesAction);

            _stateMachine.BeginBonus.EnterAction = new LazyAction(SpecialWinLinesAction);
            _stateMachine.BeginScatter.EnterAction = new LazyAction(SpecialWinLinesAction);
        }

        /// <summary>
        /// Impementing for special symbols;
        /// </summary>
        public virtual AbstractAction SpecialWinLinesAction()
        {
            // Resolved on each call; Update must run before the action property is read, since
            // that property reflects the data loaded last.
            IComplexWinLineActionProvider iconsActionProvider = Container.GetService<IComplexWinLineActionProvider>();

            SpinResponse response = _stateMachine.CurrentResponse;
            var winLines = _winLinesConverter.GetWinLines(response);
            var winpositions = _winPositionsConverter.GetSpecialWinPositions(response);
            // Because && binds tighter than ||, this is true if either the win lines or the
            // special positions are non-empty.
            if (winLines != null && winLines.Count > 0 || winpositions != null && winpositions.Count > 0)
            {
                iconsActionProvider.Update(_regularSpinSoundModel, winLines, response.ViewReels, winpositions, 
                    response.SpecialSymbolGroups, _config.RegularSpinConfig);
                return iconsActionProvider.SpecialLineAction;
            }
            return new EmptyIntervalAction(0);
        }

        public virtual AbstractAction ShortWinLinesAction()
        {
            IComplexWinLineActionProvider iconsActionProvider = Container.GetService<IComplexWinLineActionProvider>();

            SpinResponse response = _stateMachine.CurrentResponse;
            var winLines = _winLinesConverter.GetWinLines(response);
            var winpositions = _winPositionsConverter.GetSimpleWinPositions(response);
            // Substitute types alone are enough to show the animation, even with no win lines or
            // positions.
            if (winLines != null && winLines.Count > 0 || winpositions != null && winpositions.Count > 0 ||
                _winPositionsConverter.HasSubstituteTypes(response))
            {
                iconsActionProvider.Update(_regularSpinSoundModel, winLines, response.ViewReels, winpositions, 
                    response.SpecialSymbolGroups, _config.RegularSpinConfig);
                return iconsActionProvider.ShortWinLineAction;
            }
            return new EmptyIntervalAction(0);
        }

        public virtual AbstractAction RespinWinLinesAction()
        {
            var iconsActionProvider = Container.GetService<IComplexWinLineActionProvider>();

            var group = _stateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // The last round is excluded: with 3 groups, counters 0 and 1 animate, counter 2 falls
            // through to the empty action, and 0 groups never pass.
            if (group != null && group.RespinCounter < group.Groups.Count - 1)
            {
                var winLines = group.CurrentRound.WinLines;
                // The positions list is always empty here, so only the round's win lines decide
                // whether to animate.
                var winpositions = new List<ReelWinPostion>();

                if (winLines != null && winLines.Count > 0 || winpositions != null && winpositions.Count > 0)
                {
                    iconsActionProvider.Update(_regularSpinSoundModel, winLines, group.CurrentRound.NewViewReels,
                        winpositions, group.CurrentRound.SpecialSymbolGroups, _config.RegularSpinConfig);
                    return iconsActionProvider.ShortWinLineAction;
                }

            }
            return new EmptyIntervalAction(0);
        }

        public AbstractAction StartSlotAction()
        {
            var group = _stateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            
            // The threshold is Groups.Count, not Count - 1: with 3 groups, counter 2 still starts
            // a respin, and counter 3 or no group gives a fast spin.
            return _spinSlotActionProvider.GetStartSlotAction(group == null || group.RespinCounter >= group.Groups.Count ? SpinMode.FastSpin : SpinMode.Respin);
        }

        public AbstractAction StopSlotAction()
        {
            var group = _stateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // The stop mode depends only on RespinStarted, not on the counter used by the start
            // action.
            return _stopSlotActionProvider.GetStopSlotAction(group == null || !group.RespinStarted ? SpinMode.FastSpin : SpinMode.Respin);
        }

        /// <summary>
        /// Uses the same test as ShortWinLinesAction but returns the full win-line action; it is
        /// bound to the RegularSpins state.
        /// </summary>
        public AbstractAction WinLinesAction()
        {
            var iconsActionProvider = Container.GetService<IComplexWinLineActionProvider>();
            var response = _stateMachine.CurrentResponse;
            var winLines = _winLinesConverter.GetWinLines(response);
            var winpositions = _winPositionsConverter.GetSimpleWinPositions(response);
            if (winLines != null && winLines.Count > 0 || winpositions != null && winpositions.Count > 0 ||
                _winPositionsConverter.HasSubstituteTypes(response))
            {
                iconsActionProvider.Update(_regularSpinSoundModel, winLines, response.ViewReels,
                    winpositions, response.SpecialSymbolGroups, _config.RegularSpinConfig);
                return iconsActionProvider.WinLineAction;
            }

            return new EmptyIntervalAction(0);
        }
    }
}
