/*
 * Wires this slot's respin, free-spin wild and rocket features into the shared game state machine.
 * The constructor resolves the helper features, putting some together here and taking others from
 * the service container, sets the UI to its regular 3x5 layout and then hooks the states. An extra
 * action is placed before a state's existing EnterAction when it must run first, and after it when
 * it must follow. Several hooks inspect the current spin response and yield an empty action unless
 * the response belongs to the "freeRespin" round, so regular spins pass through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Respins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Toolbar;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    class Game170SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private readonly Game170AreaSwitcher _uiSwitcher;
        private readonly Game170RespinArenaSwitcher _respinArenaSwitcher;
        private readonly Game170RespinSpinRocketFeature _respinRocketFeature;
        private readonly Game170ResponsePreprocessor _responsePreprocessor;
        private readonly Game170StartFreeSpinsPopupChanger _startRespinPopupChanger;
        
        private readonly Game170FreeSpinWildFeature _freeSpinWildFeature;
        private readonly Game170ProgressToolbar _progressToolbar;
        private readonly Game170RegularSpinRocketFeature _regularSpinRocketFeature;
        
        private readonly Node _fadeNode;

        public Game170SlotController(ServiceContainer container, Pulse.Content.IHierarchicContentManager contentManager)
            : base(container)
        {
            // The cast throws InvalidCastException unless the engine provider yields a
            // MultiSceneReelsEngineV2; the extension registers MultiSceneReelsEngineProviderV2 for
            // this service.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _uiSwitcher = new Game170AreaSwitcher(Container);
            // The arena switcher receives the same UI switcher instance, so both share one layout
            // state.
            _respinArenaSwitcher = new Game170RespinArenaSwitcher(Container, _uiSwitcher);
            // The respin rocket feature is built here from the machine content package, while the
            // regular-spin rocket feature comes from the container.
            _respinRocketFeature = new Game170RespinSpinRocketFeature (Container, contentManager.GetByPath("slot/machine.zip"));
            _startRespinPopupChanger = new Game170StartFreeSpinsPopupChanger(Container);
            _responsePreprocessor = Container.GetService<Game170ResponsePreprocessor>();
            _freeSpinWildFeature = Container.GetService<Game170FreeSpinWildFeature>();
            _progressToolbar = Container.GetService<Game170ProgressToolbar>();
            _regularSpinRocketFeature = Container.GetService<Game170RegularSpinRocketFeature>();
            
            // The UI starts in the regular layout before any state hook runs; the free-spin and
            // recovery hooks switch it later.
            _uiSwitcher.SwitchUi(Game170RespinUiState.Regular3x5);

            // The fade node is looked up once here and reused by EndShortWinLinesActions to return
            // the static icons to their "default" state.
            _fadeNode = Container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons");
            
            // Subscriptions go last because the hooks close over the fields assigned above.
            InitSubscriptions();
        }
        
        private void InitSubscriptions()
        {
            // The factory method is passed rather than called, so its response checks are not
            // evaluated at subscription time.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(new LazyAction(WaitAccelerationCompleteActions), _gameStateMachine.WaitAccelerationComplete.EnterAction);
            _gameStateMachine.Init.EnterAction = new SequenceAction(new LazyAction(InitActions), _gameStateMachine.Init.EnterAction);
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(BeginFreeSpinsPopupActions), _gameStateMachine.BeginFreeSpinsPopup.EnterAction);
            
            InitStopActions();
            InitFreeSpinsRecoveryActions();
            InitFreeSpinsActions();

            // Counters are decreased before the base Accelerate action runs.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(_respinArenaSwitcher.DecreaseCounters), _gameStateMachine.Accelerate.EnterAction);
            // The progress reset is appended, so it runs after the base RegularSpins entry action.
            _gameStateMachine.RegularSpins.EnterAction = new SequenceAction(_gameStateMachine.RegularSpins.EnterAction, new LazyAction(() => new FuncIntervalAction(() => _regularSpinRocketFeature.ResetProgress(), true)));
            _gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.EndShortWinLines.EnterAction, new LazyAction(EndShortWinLinesActions));
            // The arena switcher and the toolbar (below) both return to regular-spin mode when the
            // end-of-free-spins popup exits.
            _gameStateMachine.EndFreeSpinsPopup.Exited += _respinArenaSwitcher.SwitchToRegularSpin;

            // Runs as WaitRequest exits, so the free-spin wild feature can act on the request
            // before the next stage.
            _gameStateMachine.WaitRequest.Exited += _freeSpinWildFeature.ChangeRequest;
            _gameStateMachine.EndFreeSpinsPopup.Exited += _progressToolbar.SwitchToRegularspin;
        }

        /// <summary>
        /// Runs only when a free respin round has just started ("started" event). It blanks the
        /// respin positions and then replaces the prize icons and the invisible entities in the
        /// response.
        /// </summary>
        private AbstractAction BeginFreeSpinsPopupActions()
        {
            var actions = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started")
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    var specialSymbolGroup = GetSpecialSymbolsByMarker(CurrentResponse, "RespinPositions")?.FirstOrDefault();
                    _responsePreprocessor.SetBlankIcons(specialSymbolGroup.Positions, 12, null);
                    _responsePreprocessor.ReplacePrizeIconsForRespinStart(CurrentResponse);
                    _responsePreprocessor.ReplaceInvisibleEntities(new List<int>() {12});
                }, true));
            }
            
            // When the checks fail, a zero-length empty action keeps the prepended sequence valid.
            return actions.Count == 0 ? new EmptyIntervalAction(0) : new SequenceAction(actions);
        }
        
        /// <summary>
        /// Rebuilds the blank cells of a restored free respin round from the view reels. Unlike the
        /// other hooks it does not check the event, so it applies whether or not the round has just
        /// started.
        /// </summary>
        private AbstractAction FreeSpinsRecoveryPostprocessor()
        {
            var actions = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    var blankPositions = new List<int?>();
                    // The loops visit every reel and row, so each -1 cell is collected.
                    for (var reelIndex = 0; reelIndex < _gameStateMachine.CurrentResponse.ViewReels.Count; reelIndex++)
                    {
                        for (var icnoIndex = 0; icnoIndex < _gameStateMachine.CurrentResponse.ViewReels[reelIndex].Count; icnoIndex++)
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels[reelIndex][icnoIndex] == -1)
                            {
                                // A cell becomes an engine position here; for example, a -1 at
                                // reel 2, row 1 adds GetPosition(2, 1).
                                blankPositions.Add(_reelsEngine.GetPosition(reelIndex, icnoIndex));
                            }
                        }
                    }
                    
                    _responsePreprocessor.SetBlankIcons(blankPositions, 12, null);
                    _responsePreprocessor.ReplaceInvisibleEntities(new List<int>() {12});
                }, true));
            }

            return actions.Count == 0 ? new EmptyIntervalAction(0) : new SequenceAction(actions);
        }

        /// <summary>
        /// Applies only to respins already in progress (event other than "started"), so the view
        /// reels are prepared for shifting icons before the reels stop.
        /// </summary>
        private AbstractAction WaitAccelerationCompleteActions()
        {
            var actions = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _responsePreprocessor.PreprocessResponseForShiftingIcons(CurrentResponse.ViewReels);
                }, true));
            }

            return actions.Count == 0 ? new EmptyIntervalAction(0) : new SequenceAction(actions);
        }
        
        /// <summary>
        /// Prepended to Init, so a restored respin round that is already running has its view reels
        /// rebuilt from the "SymbolPrize" special symbols before the base init action.
        /// </summary>
        private AbstractAction InitActions()
        {
            var actions = new List<AbstractAction>();
            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
            {
                actions.Add(_responsePreprocessor.PreprocessViewReelsOnRespinRecovery(GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrize").ToList()));
            }

            return actions.Count == 0 ? new EmptyIntervalAction(0) : new SequenceAction(actions);
        }
        
        /// <summary>
        /// The fade is reset first and the prepared rockets fire afterwards; both run after the
        /// base EndShortWinLines action.
        /// </summary>
        private AbstractAction EndShortWinLinesActions()
        {
            var fireRocketsAction = _regularSpinRocketFeature.FirePreparedRockets();
            var fadeEndAction = new FuncIntervalAction(() => _fadeNode.StateMachine.SwitchToState("default"), true);
            return new SequenceAction(fadeEndAction, fireRocketsAction);
        }
        
        /// <summary>
        /// The respin counter update goes in front of the base Stop action. The remaining features
        /// run after it in a fixed order: respin rockets, wild collection, wild firing, the
        /// regular-spin rocket stop and then prize collection.
        /// </summary>
        private void InitStopActions()
        {
            var respinStop = new SequenceAction(new LazyAction(_respinArenaSwitcher.UpdateCounterValue));
            var stopAction = new SequenceAction(
                new LazyAction(_respinRocketFeature.FireRockets),
                new LazyAction(_freeSpinWildFeature.CollectWilds),
                new LazyAction(_freeSpinWildFeature.FireWilds),
                new LazyAction(_regularSpinRocketFeature.SpinStop),
                new LazyAction(_respinArenaSwitcher.CollectPrizesAction));

            // These two assignments must stay in this order: the second wraps the result of the
            // first, giving counter update, base stop and then the feature actions.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(respinStop, _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, stopAction);
        }
        
        /// <summary>
        /// On recovery the blank cells are rebuilt first, so the arena, rocket and toolbar switches
        /// that follow see the restored reels. Collected wilds are initialised only after the base
        /// recovery action.
        /// </summary>
        private void InitFreeSpinsRecoveryActions()
        {
            var initAction = new SequenceAction(
                new LazyAction(FreeSpinsRecoveryPostprocessor),
                new LazyAction(_respinArenaSwitcher.SwitchToFreeSpinRecovery),
                new LazyAction(_respinRocketFeature.SwitchToRespin),
                new LazyAction(_progressToolbar.SwitchToFreespin));

            var freeSpinWildFeatureInit = new SequenceAction(new LazyAction(_freeSpinWildFeature.InitCollectedWilds));
            
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(initAction, _gameStateMachine.FreeSpinsRecovery.EnterAction);
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction (_gameStateMachine.FreeSpinsRecovery.EnterAction, freeSpinWildFeatureInit);
        }

        /// <summary>
        /// Mirrors the recovery hook without the blank-cell rebuild, and it calls SwitchToFreeSpin
        /// instead of SwitchToFreeSpinRecovery.
        /// </summary>
        private void InitFreeSpinsActions()
        {
            var initAction = new SequenceAction(
                new LazyAction(_respinArenaSwitcher.SwitchToFreeSpin),
                new LazyAction(_respinRocketFeature.SwitchToRespin),
                new LazyAction(_progressToolbar.SwitchToFreespin));
            
            var freeSpinWildFeatureInit = new SequenceAction(new LazyAction(_freeSpinWildFeature.InitCollectedWilds));
            
            // The feature switches run before the base FreeSpins entry action, and the wild
            // initialisation is appended after it on the next line.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(initAction, _gameStateMachine.FreeSpins.EnterAction);
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.FreeSpins.EnterAction, freeSpinWildFeatureInit);
        }
    }
}
