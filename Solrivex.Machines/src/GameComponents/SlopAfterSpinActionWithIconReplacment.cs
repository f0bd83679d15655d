/*
 * A stop-after-respin action that works with the reel engine's icon enumerator when it is a
 * LongStoppingIconEnumerator. It tells the enumerator which reels should get icon replacement
 * while the reels stop. Entering the Stopping state computes those reels from the current
 * response's view reels and marks the enumerator as stopping. Entering Accelerate clears the
 * replacement, resets that flag and unhooks both handlers, so each instance handles one stop
 * cycle. Begin hooks the engine's SlotStoped event before the base action starts.
 */
namespace Solrivex.Machines.Slots.GameComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Solrivex.Machines.Slots.GameComponentsProviders;

    using Pulse;

    using reelengine.pcl.src.Actions;
    using reelengine.pcl.src.GameComponentsProviders;

    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    public class SlopAfterSpinActionWithIconReplacment : StopAfterRespinAction
    {
        private readonly IList<int> _uniqueReelsSymbols;
        private readonly ReelsEngine _reelsEngine;

        private readonly LongStoppingIconEnumerator _iconEnumerator;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public SlopAfterSpinActionWithIconReplacment(ServiceContainer container, ReelsEngine engine, ISpinResponse currentResponse,
            int spinStopDelay, 
            IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately,
            IList<int> uniqueReelsSymbols = null)
            : base(container, engine, currentResponse, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _uniqueReelsSymbols = uniqueReelsSymbols;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // The as-cast gives null for any other enumerator type; then no handlers are attached,
            // and both handlers return at once.
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;
            if (_iconEnumerator != null)
            {
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void StoppingEntered()
        {
            if (_iconEnumerator == null)
                return;
            var replacmentReels = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels,
                    _iconEnumerator.IconIds,
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
                
            
            // When no reel qualifies, ReplaceOnReels keeps whatever value it already had.
            if (replacmentReels != null && replacmentReels.Any())
            {
                _iconEnumerator.ReplaceOnReels = replacmentReels;
            }   
            _iconEnumerator.IsStopping = true;
        }

        protected void AccelerateEntered() 
        {
            if (_iconEnumerator == null)
                return;
            if (_iconEnumerator.ReplaceOnReels != null)
                _iconEnumerator.ReplaceOnReels = null;
            _iconEnumerator.IsStopping = false;
            // After this unhooking, later Stopping or Accelerate entries no longer reach this
            // instance.
            _gameStateMachine.Stopping.Entered -= StoppingEntered;
            _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
        }

        public override void Begin()
        {
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        /// <summary>
        /// A reel qualifies if its top or bottom visible symbol is in highSymbols, or its top
        /// symbol is 400 or more. It also qualifies if uniqueReelsSymbols is non-empty and any of
        /// those symbols appears anywhere on the reel. Example: with LineCount 3 and no matching
        /// high or unique symbols, reel [402, 1, 2] qualifies and [1, 2, 402] does not.
        /// </summary>
        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<SpecialSymbolGroup> specialSymbolGroups) {
            try {
                var fewReels = new List<int>();

                for (var i = 0; i < viewReels.Count; i++) {
                    var firstSymbol = viewReels[i][0];
                    // The bottom visible row is index LineCount minus 1; a shorter reel throws
                    // here, and the catch below turns the whole result into null.
                    var lastSymbol = viewReels[i][(int)_reelsEngine.ReelConfig.LineCount - 1];
                    if (highSymbols.Contains(firstSymbol) ||
                        highSymbols.Contains(lastSymbol) ||
                        firstSymbol >= 400 ||
                        _uniqueReelsSymbols != null && _uniqueReelsSymbols.Any() && _uniqueReelsSymbols.Any(viewReels[i].Contains)) {
                        fewReels.Add(i);
                    }
                }

                return fewReels.Any() ? fewReels : null;
            } catch (Exception) {
                return null;
            }
        }
    }
}
