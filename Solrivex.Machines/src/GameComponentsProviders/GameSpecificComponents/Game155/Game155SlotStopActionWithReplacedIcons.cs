/*
 * Builds and runs the reel-stop sequence for Game155, adding anticipation and prize handling on
 * reels where the sticky-prize controller reports a line. Build lays out per-reel delays,
 * anticipation steps, reel stops and final-icon actions, then waits for the whole slot to stop.
 * The handlers for the Stopping and Accelerate states switch the long-stopping icon enumerator's
 * replacement on and off. DeinitScene runs on each reel stop and plays a per-reel activator
 * sequence. That sequence tears down anticipation and shows prize scenes and frames. Begin
 * subscribes OnSlotStoped, which stops sounds and removes every event handler this instance added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game155SlotStopActionWithReplacedIcons: StopAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly ReelsEngine _reelsEngine;
        private readonly IList<int> _uniqueReelsSymbols;
        private IAnticipationConfig _anticipationConfig;
        private Game155AnticipationFeatureController _anticipationFeatureController;
        private readonly Node _gameNode;
        private List<ActionActivator> _reelActivators;
        private readonly IGame155StickyPrize _stickyWildsController;
        private readonly Game155PrizeFeatureHelper _prizeController;
        private readonly Game155FrameFeatureController _frameController;
        private readonly SpinViewMachineListener _spinController;
        public Game155SlotStopActionWithReplacedIcons(ServiceContainer container, ReelsEngine engine, 
            List<List<int>> winTapes, List<Line> winLines, 
            IList<ReelWinPostion> winPositions, int spinStopDelay, 
            IReelSoundModel reelSounds,
            bool useSounds, bool stopReelsSoundImmediately, IList<int> uniqueReelsSymbols = null) 
            : base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _spinController = container.GetService<SpinViewMachineListener>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            // The as-cast leaves this null when the engine uses another enumerator type. In that
            // case the Stopping and Accelerate handlers are never attached.
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;
            _anticipationFeatureController = container.GetService<Game155AnticipationFeatureController>();
            _stickyWildsController = container.GetService<IGame155StickyPrize>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _reelActivators = new List<ActionActivator>((int)_reelsEngine.ReelConfig.ReelCount);
            _prizeController = container.GetService<Game155PrizeFeatureHelper>();
            _frameController = container.GetService<Game155FrameFeatureController>();
            
            
            // One activator is created per reel, so DeinitScene can index _reelActivators by reel
            // number.
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                _reelActivators.Add(new ActionActivator(_gameNode.Game));
            }

            if (_iconEnumerator != null)
            {
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }

            // This is attached for every instance and detached only in OnSlotStoped.
            _reelsEngine.ReelStoped += DeinitScene;
        }

        /// <summary>
        /// Runs after each reel stops. It is skipped during free spins except on the spin whose
        /// event is "started". It is also skipped when no anticipation line exists for the reel
        /// (-1) or when the response is fake.
        /// </summary>
        private void DeinitScene(int reel)
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") return;
            var ret = _stickyWildsController.IsNeedToAnticipateReel(reel);
            if (ret != -1 && !_gameStateMachine.CurrentResponse.IsFakeResponse)
            {
                // Both lists are empty when SpecialSymbolGroups is null.
                var groupsPrize = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(x => x.Type == "PrizeSymbol")
                    .ToList() ?? new List<SpecialSymbolGroup>();
                var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "HoldPositions")
                    .ToList() ?? new List<SpecialSymbolGroup>();
                // A fresh activator replaces the reel's previous one before its sequence is
                // assigned and started.
                _reelActivators[reel] = new ActionActivator(_gameNode.Game);
                _reelActivators[reel].Action = new SequenceAction(
                    _anticipationFeatureController.DeinitializeAction(reel, ret),
                    new FuncIntervalAction(() =>
                    {
                        var positions = new List<int>();
                        foreach (var group in groupsPrize)
                        {
                            // Null positions become -1. GetReelByPosition(-1) then decides whether
                            // they count for this reel.
                            positions.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
                        }

                        var counter = positions.Count(pos => _reelsEngine.GetReelByPosition(pos) == reel);
                        var groupsList = new List<int>();
                        foreach (var group in groups)
                        {
                            groupsList.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
                        }

                        // Prize handling runs only when exactly four prize positions fall on this
                        // reel. Then every row of the reel outside the hold positions has its
                        // sticky wild removed, and prize scenes and frames are shown for the reel.
                        if (counter == 4)
                        {
                            var mainPositions = new List<int>();
                            foreach (var group in groups)
                            {
                                mainPositions.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
                            }

                            for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                                if (!mainPositions.Contains(_reelsEngine.GetPosition(reel, i)))
                                    _stickyWildsController.RemoveStickyWild(_reelsEngine.GetPosition(reel, i));

                            _prizeController.CreatePrizeScenesForCollect(reel, _gameStateMachine.CurrentResponse);
                            _frameController.ShowFrames(reel, groupsList, true);
                        }
                    }, true),
                    new EmptyIntervalAction(300),
                    new FuncIntervalAction(() =>
                    {
                        var positions = new List<int>();
                        foreach (var group in groupsPrize)
                        {
                            positions.AddRange(group.Positions.Select(arg => arg ?? -1).ToList());
                        }

                        var counter = positions.Count(pos => _reelsEngine.GetReelByPosition(pos) == reel);
                        
                        if (counter == 4)
                        {
                            _frameController.ShowCollectFrame(reel);
                        }
                    }, true)
                );
                _reelActivators[reel].Start();
            }
        }

        /// <summary>
        /// Selects which reels the enumerator replaces symbols on while stopping. ReplaceOnReels is
        /// only set when at least one reel qualifies, so a null result leaves any earlier value in
        /// place.
        /// </summary>
        protected void StoppingEntered()
        {
            if (_iconEnumerator == null) return;
            var reels = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds,
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            if (reels != null && reels.Any())
            {
                _iconEnumerator.ReplaceOnReels = reels;
            }

            // Replace id 12 is used during free spins that are not the "started" spin, and on a
            // fake response right after a free-spins response. Otherwise the default id is
            // restored.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                _iconEnumerator.SetCustomReplaceId(12);
            }
            else if (_gameStateMachine.CurrentResponse.IsFakeResponse
                     && _gameStateMachine.PreviousResponse != null
                     && _gameStateMachine.PreviousResponse.IsFreeSpins)
            {
                _iconEnumerator.SetCustomReplaceId(12);
            }
            else
            {
                _iconEnumerator.ResetReplaceIdToDefault();
            }

            _iconEnumerator.IsStopping = true;
        }

        /// <summary>
        /// Undoes StoppingEntered when the machine enters Accelerate, so replacement is off while
        /// the reels spin up.
        /// </summary>
        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null) return;
            if (_iconEnumerator.ReplaceOnReels != null) _iconEnumerator.ReplaceOnReels = null;
            _iconEnumerator.ResetReplaceIdToDefault();
            _iconEnumerator.IsStopping = false;
        }

        /// <summary>
        /// A reel qualifies if its top or bottom row holds a listed high symbol, or its top symbol
        /// is 400 or more, or any unique reel symbol appears anywhere on it. For example, with
        /// LineCount 3 and reel [5, 7, 9], highSymbols [9] matches on the bottom row. An empty
        /// result, or any exception such as a reel shorter than LineCount or null viewReels, gives
        /// null.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols,
            IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                var reels = new List<int>();
                for (int reel = 0; reel < viewReels.Count; reel++)
                {
                    var topSymbol = viewReels[reel][0];
                    var botSymbol = viewReels[reel][(int) _reelsEngine.ReelConfig.LineCount - 1];
                    if ((highSymbols != null && (highSymbols.Contains(topSymbol) || highSymbols.Contains(botSymbol))) ||
                        (topSymbol >= 400) || (_uniqueReelsSymbols != null && _uniqueReelsSymbols.Any() &&
                                               _uniqueReelsSymbols.Any(arg => viewReels[reel].Contains(arg))))
                    {
                        reels.Add(reel);
                    }
                }

                return reels.Any() ? reels : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one flat sequence. For each reel it holds an inter-reel delay (skipped before
        /// reel 0), optional anticipation, the reel stop, optional final icons, and the provider's
        /// anticipation action. It then waits until the slot is stopped and, if sounds are on,
        /// stops anticipation sounds.
        /// </summary>
        protected override AbstractAction Build()
        {
            var list = new List<AbstractAction>();
            for (int reel = 0; reel < (int) _reelsEngine.InternalConfig.ReelCount; reel++)
            {
                if (reel > 0)
                {
                    list.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                int line = _stickyWildsController.IsNeedToAnticipateReel(reel);
                // This is the same eligibility rule as in DeinitScene. The reel needs an
                // anticipation line, must not be in free spins unless the event is "started", and
                // the response must not be fake.
                if (line != -1 && (
                        !_gameStateMachine.CurrentResponse.IsFreeSpins ||
                        _gameStateMachine.CurrentResponse.IsFreeSpins &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") &&
                    !_gameStateMachine.CurrentResponse.IsFakeResponse)
                {
                    // The stop button is disabled while the sequence is being built, not when this
                    // step plays.
                    _spinController.ViewController.DisableStopButton();
                    // An eligible reel waits 500 ms, runs InitAction, then waits 2000 ms before
                    // its stop begins.
                    list.Add(new EmptyIntervalAction(
                        500));

                    list.Add(_anticipationFeatureController.InitAction(reel, line));
                    list.Add(new EmptyIntervalAction(2000));
                }

                list.Add(Stop(reel, _winTapes[reel]));
                if (line != -1 && (
                        !_gameStateMachine.CurrentResponse.IsFreeSpins ||
                        _gameStateMachine.CurrentResponse.IsFreeSpins &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") &&
                    !_gameStateMachine.CurrentResponse.IsFakeResponse)
                {
                    // The prize is matched by its first position being the grid position of this
                    // reel and line.
                    var prize = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x =>
                        x.Type == "PrizeSymbol" && x.Positions.FirstOrDefault() == _reelsEngine.GetPosition(reel, line));
                    if (prize != null)
                    {
                        // An "FG" prize shows its raw win number. Other prizes use the 1K coin
                        // format. A missing win counts as 0, and no matching prize gives an empty
                        // label.
                        list.Add(prize.SubType == "FG"
                            ? _anticipationFeatureController.SetFinalIcons(_winTapes[reel][line], reel, line,
                                prize.TotalJackPotWin.GetValueOrDefault().ToString())
                            : _anticipationFeatureController.SetFinalIcons(_winTapes[reel][line], reel, line,
                                NumberFormatter.FormatLongCoins1K(prize.TotalJackPotWin.GetValueOrDefault())));
                    }
                    else list.Add(_anticipationFeatureController.SetFinalIcons(_winTapes[reel][line], reel, line, ""));
                }

                if (_anticipationAnimationProvider != null)
                {
                    list.Add(_anticipationAnimationProvider.AnticipationAction(reel));
                }
            }
            
            // Blocks the sequence until the engine reports the whole slot stopped, so the sounds
            // are stopped only afterwards.
            list.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            if (_useSounds)
            {
                list.Add(new FuncIntervalAction(() =>
                {
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        var id = _anticipationConfig.AnticipationIcons[i];
                        // AnticipationReels is indexed in parallel with AnticipationIcons, so it
                        // needs at least as many entries.
                        foreach (var reel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(id, reel).Stop("default");
                        }

                    }
                }, true));
            }
            return new SequenceAction(list);
        }


        /// <summary>
        /// The reel stop is deferred into an action, so StopReel runs when the sequence reaches it
        /// rather than during Build.
        /// </summary>
        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes), true);
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // && binds tighter than ||. "stop_sound" is used when there are win positions, or
                // when no win lines exist and sounds are not set to stop immediately. Otherwise
                // the spin sound fades out.
                if (!_stopReelsSoundImmediately && !_winLines.Any() ||
                    _winPositions != null && _winPositions.Any())
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            if (_anticipationAnimationProvider != null)
            {
                _anticipationAnimationProvider.ClearSymbols();
                _anticipationAnimationProvider.StopAccelerationSound();
            }
            
            // OnSlotStoped detaches itself and the other handlers, so one instance handles a
            // single stop.
            _reelsEngine.SlotStoped -= OnSlotStoped;
            if (_gameStateMachine != null)
            {
                _gameStateMachine.Stopping.Entered -= StoppingEntered;
                _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
                _reelsEngine.ReelStoped -= DeinitScene;
            }
        }

        /// <summary>
        /// OnSlotStoped is attached before the base starts the stop sequence.
        /// </summary>
        public override void Begin()
        {
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
