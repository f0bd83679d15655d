/*
 * Builds one game module's share of each slot animation: spin start, stop, immediate stop and the
 * win-line displays. Each getter except immediate stop first asks the module action checker
 * whether that kind of action is allowed, and returns a zero-length EmptyIntervalAction when it is
 * not. Module data comes from ModuleReelsState, the entry for this module's GameId in the current
 * modular spin response. The win-line getters pass the module's lines, positions and view reels to
 * the complex win-line provider through Update, then return one of its actions, so Update has to
 * come before that action is read.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.DefaultGame.GameComponents;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation
{
    public class SlotModulePrimaryActionsProvider : GameComponentProvider, ISlotPrimaryActionsProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _stateMachine;
        protected readonly IGameConfig _config;

        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IWinLinesConverter _winLinesConverter;
        protected readonly IWinPositionsConverter _winPositionsConverter;
        protected readonly ISpinActionProvider _spinSlotActionProvider;
        protected readonly IStopSlotActionProvider _stopSlotActionProvider;
        protected readonly IGameParams _moduleParams;
        protected readonly IModuleActionChecker _moduleActionChecker;
        /// <summary>
        /// Returns null when the response holds no state for this module's GameId. Throws if the
        /// current response is not a ModularSpinResponse, because the result of the as-cast is
        /// dereferenced directly.
        /// </summary>
        protected ReelState ModuleReelsState
        {
            get
            {
                ReelState state;
                (_stateMachine.CurrentResponse as ModularSpinResponse).ModuleReelStates.TryGetValue(_moduleParams.GameId, out state);
                return state;
            }
        }

        public SlotModulePrimaryActionsProvider(ServiceContainer container) : base(container)
        {
            _spinSlotActionProvider = Container.GetService<ISpinActionProvider>();
            _stopSlotActionProvider = Container.GetService<IStopSlotActionProvider>();

            _stateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _config = Container.GetService<IGameConfigProvider>().GameConfig;


            _winLinesConverter = Container.GetService<IWinLinesConverter>();
            _winPositionsConverter = Container.GetService<IWinPositionsConverter>();
            _regularSpinSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // The GameId in this module's params is the key that ModuleReelsState looks up.
            _moduleParams = Container.GetService<ISlotGameModule>().ModuleParams;
            _moduleActionChecker = container.GetService<IModuleActionChecker>();
        }

        public virtual AbstractAction GetStartSlotAction()
        {
            if (_moduleActionChecker.IsSpinAllowed == false)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                var additionalData = ModuleReelsState?.AdditionalData as InternalRespinSpecGroup;
                // Spins in respin mode only while rounds remain, for example counter 2 with 3
                // groups gives ReSpin and counter 3 gives Spin.
                return _spinSlotActionProvider.GetStartSlotAction(additionalData != null && additionalData.RespinCounter < additionalData.Groups.Count ? SpinMode.ReSpin : SpinMode.Spin);
            }
        }

        public virtual AbstractAction GetStopSlotAction()
        {
            if (_moduleActionChecker.IsStopAllowed == false)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                // Stop mode depends on RespinStarted, not on the counter-versus-groups check used
                // at spin start.
                var additionalData = ModuleReelsState?.AdditionalData as InternalRespinSpecGroup;
                return _stopSlotActionProvider.GetStopSlotAction(additionalData != null && additionalData.RespinStarted ? SpinMode.ReSpin : SpinMode.Spin);
            }
        }

        public virtual AbstractAction GetImmediatelyStopSlotAction()
        {
            // A module has no immediate-stop behaviour; it returns a zero-length empty action.
            return new EmptyIntervalAction(0);
        }

        public virtual AbstractAction GetWinLinesAction()
        {
            if (_moduleActionChecker.IsWinLinesAllowed == false)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                // Update loads this call's data into the provider, so it has to run before
                // WinLineAction is read below.
                var lineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
                var moduleState = ModuleReelsState;

                if (moduleState != null)
                {
                    var winLines = _winLinesConverter.GetWinLines(moduleState);
                    var winPositions = _winPositionsConverter.GetSimpleWinPositions(moduleState);
                    // Wins are shown when there are lines, simple positions, or substitute types
                    // even with no lines or positions; otherwise the method falls through to the
                    // empty action.
                    if ((winLines != null && winLines.Count > 0)
                        || (winPositions != null && winPositions.Count > 0)
                        || _winPositionsConverter.HasSubstituteTypes(moduleState))
                    {
                        lineActionProvider.Update(_regularSpinSoundModel, winLines, moduleState.ViewReels, winPositions, moduleState.SpecialSymbolGroups, _config.RegularSpinConfig);
                      
                        return lineActionProvider.WinLineAction;
                    }
                }

                return new EmptyIntervalAction(0);
            }            
        }

        public virtual AbstractAction GetSpecialWinLinesAction()
        {
            if (_moduleActionChecker.IsWinLinesAllowed == false)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                var lineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
                var moduleState = ModuleReelsState;

                if (moduleState != null)
                {
                    var winLines = _winLinesConverter.GetWinLines(moduleState);
                    // Special positions take the place of simple ones here, and substitute types
                    // alone do not trigger the display.
                    var winPositions = _winPositionsConverter.GetSpecialWinPositions(moduleState);

                    if ((winLines != null && winLines.Count > 0) || (winPositions != null && winPositions.Count > 0))
                    {
                        lineActionProvider.Update(_regularSpinSoundModel, winLines, moduleState.ViewReels, winPositions, moduleState.SpecialSymbolGroups, _config.RegularSpinConfig);

                        return lineActionProvider.SpecialLineAction;
                    }
                }

                return new EmptyIntervalAction(0);
            }            
        }

        public virtual AbstractAction GetShortWinLinesAction()
        {
            if (_moduleActionChecker.IsWinLinesAllowed == false)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                var lineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
                var moduleState = ModuleReelsState;

                if (moduleState != null)
                {
                    var winLines = _winLinesConverter.GetWinLines(moduleState);
                    var winPositions = _winPositionsConverter.GetSimpleWinPositions(moduleState);
                    if ((winLines != null && winLines.Count > 0)
                        || (winPositions != null && winPositions.Count > 0)
                        || _winPositionsConverter.HasSubstituteTypes(moduleState))
                    {
                        lineActionProvider.Update(_regularSpinSoundModel, winLines, moduleState.ViewReels, winPositions, moduleState.SpecialSymbolGroups, _config.RegularSpinConfig);

                        return lineActionProvider.ShortWinLineAction;
                    }
                }

                return new EmptyIntervalAction(0);
            }            
        }
        
        /// <summary>
        /// Uses the same checks and data as GetShortWinLinesAction and returns the same
        /// ShortWinLineAction.
        /// </summary>
        public virtual AbstractAction GetExtraShortWinLinesAction()
        {
            if (_moduleActionChecker.IsWinLinesAllowed == false)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                var lineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
                var moduleState = ModuleReelsState;

                if (moduleState != null)
                {
                    var winLines = _winLinesConverter.GetWinLines(moduleState);
                    var winPositions = _winPositionsConverter.GetSimpleWinPositions(moduleState);
                    if ((winLines != null && winLines.Count > 0)
                        || (winPositions != null && winPositions.Count > 0)
                        || _winPositionsConverter.HasSubstituteTypes(moduleState))
                    {
                        lineActionProvider.Update(_regularSpinSoundModel, winLines, moduleState.ViewReels, winPositions, moduleState.SpecialSymbolGroups, _config.RegularSpinConfig);

                        return lineActionProvider.ShortWinLineAction;
                    }
                }

                return new EmptyIntervalAction(0);
            }           
        }

        public virtual AbstractAction GetRespinWinLinesAction()
        {
            if (_moduleActionChecker.IsWinLinesAllowed == false)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                var lineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
                // Respin wins are read from the respin group's current round, not from the module
                // reel state.
                var additionalData = ModuleReelsState?.AdditionalData as InternalRespinSpecGroup;

                // Shown only before the last group. For example, with 3 groups, counters 0 and 1
                // show wins and counter 2 gets the empty action.
                if (additionalData != null && additionalData.RespinCounter < additionalData.Groups.Count - 1)
                {
                    var currentSpecialRound = additionalData.CurrentRound;
                    var winLines = currentSpecialRound.WinLines;
                    var winPositions = currentSpecialRound.WinPositions;

                    if ((winLines != null && winLines.Count > 0) || (winPositions != null && winPositions.Count > 0))
                    {
                        // The round's NewViewReels are passed as the view, so the display matches
                        // the reels after this respin.
                        lineActionProvider.Update(_regularSpinSoundModel, winLines, currentSpecialRound.NewViewReels, winPositions, currentSpecialRound.SpecialSymbolGroups, _config.RegularSpinConfig);

                        return lineActionProvider.ShortWinLineAction;
                    }
                }

                return new EmptyIntervalAction(0);
            }            
        }
    }
}
