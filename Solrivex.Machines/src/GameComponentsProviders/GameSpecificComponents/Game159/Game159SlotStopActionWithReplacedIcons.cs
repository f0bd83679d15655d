/*
 * Builds and runs the reel-stop sequence for one slot spin while steering a long-stopping icon
 * enumerator during the stop. When the state machine enters Stopping, the current response's view
 * reels are scanned to choose the reels that get replaced icons, and entering Accelerate clears
 * that choice. Begin hooks the engine's slot-stopped event. Build queues, for each reel in turn, a
 * delay, before-stop actions, the stop call, after-stop actions and an anticipation action, then
 * adds a check on the engine's stopped flag and a sound cleanup. OnSlotStoped ends the sounds and
 * animations and detaches the handlers this instance added.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using IReelStopActionProvider = Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions.IReelStopActionProvider;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game159SlotStopActionWithReplacedIcons : StopAction
    {
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly ReelsEngine _reelsEngine;
        private readonly IList<int> _uniqueReelsSymbols;

        private IAnticipationConfig _anticipationConfig;

        private IReelStopActionProvider _reelStopActionProvider;
        private MegawaySizeStorage _megawaySizeStorage;

        public Game159SlotStopActionWithReplacedIcons(ServiceContainer container, ReelsEngine engine,
            List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions,
            int spinStopDelay, IReelSoundModel reelSounds, bool useSounds,
            bool stopReelsSoundImmediately, IList<int> uniqueReelsSymbols = null) : base(engine, winTapes,
            winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _reelStopActionProvider = container.GetService<IReelStopActionProvider>();
            _megawaySizeStorage = container.GetService<MegawaySizeStorage>();
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            // The cast gives null when the engine uses another enumerator, so no state-machine
            // handlers are attached and both handlers return at once.
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;
            if (_iconEnumerator != null)
            {
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void StoppingEntered()
        {
            if (_iconEnumerator == null) return;
            // Reels are chosen from the response about to be shown, once on each entry into
            // Stopping.
            var replaceOnReels = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels,
                _iconEnumerator.IconIds,
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            // An empty or failed scan leaves any earlier ReplaceOnReels value in place; only
            // AccelerateEntered clears it.
            if (replaceOnReels != null && replaceOnReels.Any())
            {
                _iconEnumerator.ReplaceOnReels = replaceOnReels;
            }

            _iconEnumerator.IsStopping = true;
        }

        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null) return;
            // Resets the choice made at the last Stopping, so the next spin starts with no
            // replaced reels.
            if (_iconEnumerator.ReplaceOnReels != null) _iconEnumerator.ReplaceOnReels = null;
            _iconEnumerator.IsStopping = false;
        }

        /// <summary>
        /// Returns the indexes of reels to replace, or null. A reel is kept when its top or bottom
        /// symbol is in highSymbols, when its top id is 400 or more, or when it holds any symbol
        /// from _uniqueReelsSymbols. Example: with highSymbols {7}, LineCount 3 and no unique
        /// symbols, reel [7,2,4] is kept and reel [3,2,5] is not.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols,IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            try
            {
                var res = new List<int>();
                for (int i = 0; i < viewReels.Count; i++)
                {
                    var topSymbolId = viewReels[i][0];
                    // The bottom row index comes from the configured line count, so LineCount 5
                    // reads row 4. A reel shorter than that throws, and the catch turns the throw
                    // into null.
                    var bottomSymbolId = viewReels[i][(int)_reelsEngine.ReelConfig.LineCount - 1];
                    var addReel = true;
                    // The inner if applies only inside this condition. When a high symbol sits at
                    // the top or bottom, or the top id is 400 or more, addReel stays true.
                    if (highSymbols == null ||
                        (!highSymbols.Contains(topSymbolId) && !highSymbols.Contains(bottomSymbolId)))
                        if (topSymbolId < 400)
                        {
                            addReel = _uniqueReelsSymbols != null && _uniqueReelsSymbols.Any() &&
                                      _uniqueReelsSymbols.Any(arg => viewReels[i].Contains(arg));
                        }

                    if (addReel)
                    {
                        res.Add(i);
                    }
                }

                // Gives null instead of an empty list, and StoppingEntered checks for both.
                return res.Any() ? res : null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        protected override AbstractAction Build()
        {
            var buildList = new List<AbstractAction>();
            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                if (i > 0)
                {
                    // Delays go only between reels, so reel 0 stops without waiting. With 5 reels
                    // there are 4 delays.
                    buildList.Add(new EmptyIntervalAction(_spinStopDelay));
                }
                if (_reelStopActionProvider != null)
                {
                    // The hook lists are indexed by reel and need at least ReelCount entries, as
                    // does _winTapes.
                    buildList.Add(_reelStopActionProvider.BeforeReelStopActions[i]);
                }
                buildList.Add(Stop(i, _winTapes[i]));
                if (_reelStopActionProvider != null)
                {
                    buildList.Add(_reelStopActionProvider.AfterReelStopActions[i]);
                }

                if (_anticipationAnimationProvider != null)
                {
                    buildList.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }

            // Added after every per-reel step, so this condition on IsSlotStoped follows the last
            // queued stop.
            buildList.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            if (_useSounds)
            {
                buildList.Add(new FuncIntervalAction(() =>
                {
                    // AnticipationIcons and AnticipationReels are parallel by index: the sound for
                    // icon i is stopped on each reel listed in AnticipationReels[i].
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        var symbolId = _anticipationConfig.AnticipationIcons[i];
                        foreach (var reel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(symbolId, reel).Stop("default");
                        }
                    }
                }, true));
            }

            return new SequenceAction(buildList);
        }

        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // The lambda holds off the engine call, so the reel stops when the sequence reaches
            // this step and not when Build runs.
            return new FuncIntervalAction(() =>
            {
                _reelsEngine.StopReel(reel, winTapes);
            }, true);
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // Any win line, any win position or the immediate flag cuts the spin sound with
                // "stop_sound"; a spin with none of these lets it fade out.
                if (_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))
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

            // Unsubscribing ties these handlers to this one stop, so a later action instance
            // relies on its own subscriptions.
            _reelsEngine.SlotStoped -= OnSlotStoped;
            if (_gameStateMachine != null)
            {
                _gameStateMachine.Stopping.Entered -= StoppingEntered;
                _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
            }
        }

        public override void Begin()
        {
            // Subscribes before base.Begin so the handler is in place before the stop sequence
            // starts.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
