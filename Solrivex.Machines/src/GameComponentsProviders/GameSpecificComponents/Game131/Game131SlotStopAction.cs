/*
 * Drives the reel stop sequence for one game and tells the long-stopping icon enumerator which
 * reels to treat specially while they stop. The constructor attaches StoppingEntered and
 * AccelerateEntered to the state machine only when the engine's icon enumerator is a
 * LongStoppingIconEnumerator. On Stopping, the current response's visible reels are scanned for
 * high or trident symbols, and the resulting reel list, trimmed in later free spins, is handed to
 * the enumerator. On Accelerate, that list and the stopping flag are reset. Build chains per-reel
 * stops spaced by the stop delay, waits for the slot to stop and then stops anticipation sounds,
 * while Begin hooks OnSlotStoped, which ends the spin sound, clears anticipation visuals and
 * unhooks itself.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameConfig;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game131SlotStopAction : StopAction
    {
        /// <summary>
        /// Reel indices removed from the slowdown list during free spins that are not the first of
        /// their series.
        /// </summary>
        private const int INDEX_SPECIAL_SYMBOL_AFTER_STOP = 2;
        private const int INDEX_BANANA_AFTER_STOP = 5;
        /// <summary>
        /// Symbol id that puts a reel into the slowdown list wherever it appears in that reel's
        /// visible column, not only at its top or bottom.
        /// </summary>
        private const int TRIDENT_SYMBOL_ID = 1;
        
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly ReelsEngine _reelsEngine;
        private IAnticipationConfig _anticipationConfig;

        public Game131SlotStopAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately) : base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The provider's engine is cast directly, so an engine that is not a ReelsEngine makes
            // the constructor throw InvalidCastException.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            // This is null when the enumerator is of another type; then no state handlers are
            // attached, and both handlers return at once.
            _iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;

            if (_iconEnumerator != null)
            {
                // These handlers stay subscribed until the next Accelerate state is entered,
                // where AccelerateEntered clears the marks and removes both of them.
                _gameStateMachine.Stopping.Entered += StoppingEntered;
                _gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void StoppingEntered()
        {
            if (_iconEnumerator == null) return;

            // Null means no reel qualified or the scan threw; ReplaceOnReels is then left as
            // AccelerateEntered last reset it.
            var increaseReels = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels,
                _iconEnumerator.IconIds, _gameStateMachine.CurrentResponse.SpecialSymbolGroups);
            if (increaseReels != null && increaseReels.Any())
            {
                // A respin free spin after the series start gets an empty list, so the enumerator
                // is handed no reels to replace.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"       // Не первый фриспин в серии
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")    // Это FS в режиме RESPIN

                {
                    increaseReels.Clear();
                }

                // For other free spins past the start, reel indices 2 and 5 are dropped; for
                // example, a scan result of [0, 2, 3] becomes [0, 3].
                if (_gameStateMachine.CurrentResponse.IsFreeSpins           // это FS в бонуске               (текущий ресбин -  базовая игра)
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"   // не начало серии  (предыдущие ресбины - на RESPIN)
                    && increaseReels.Contains(INDEX_SPECIAL_SYMBOL_AFTER_STOP))
                {
                    increaseReels.Remove(INDEX_SPECIAL_SYMBOL_AFTER_STOP);
                }
                
                if (_gameStateMachine.CurrentResponse.IsFreeSpins           // это FS в бонуске               (текущий ресбин -  базовая игра)
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"   // не начало серии  (предыдущие ресбины - на RESPIN)
                    && increaseReels.Contains(INDEX_BANANA_AFTER_STOP))
                {
                    increaseReels.Remove(INDEX_BANANA_AFTER_STOP);
                }

                _iconEnumerator.ReplaceOnReels = increaseReels;
            }

            // This is set on every Stopping entry, even when no reel qualified, and is cleared
            // only in AccelerateEntered.
            _iconEnumerator.IsStopping = true;
        }

        protected void AccelerateEntered()
        {
            if (_iconEnumerator == null) return;

            if (_iconEnumerator.ReplaceOnReels != null)
                _iconEnumerator.ReplaceOnReels = null;

            _iconEnumerator.IsStopping = false;
            // Removing both handlers limits them to a single Stopping/Accelerate cycle of this
            // action instance.
            _gameStateMachine.Stopping.Entered -= StoppingEntered;
            _gameStateMachine.Accelerate.Entered -= AccelerateEntered;
        }

        protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            /*----------------------------
            * Считает индексы релов, которые необходимо замедлить (на которых присутствуют элемнты, попадающие в ожидание выигрыша).
            * Условия:
            * 1. Первый или последний видимый символ рела входит в highSymbols
            * 2. Трайдент на реле
            *----------------------------*/

            try
            {
                var slowdownReels = new List<int>();

                //-------- Условие для Трайдента --------
                for (int i = 0; i < viewReels.Count - 1; i++)
                {
                    // The loop stops at index viewReels.Count - 2, so with five columns it checks
                    // reels 0 to 3. With LineCount 3, the column [4, 1, 9] is added because of the
                    // trident, even when neither 4 nor 9 is a high symbol.
                    int viewReelsFirst = viewReels[i][0];  
                    // Each checked column must hold at least LineCount symbols; a shorter one
                    // throws, and the catch turns that into null.
                    int viewReelsLast = viewReels[i][(int) _reelsEngine.ReelConfig.LineCount - 1];
                    if (highSymbols.Contains(viewReelsFirst) || highSymbols.Contains(viewReelsLast) || viewReels[i].Contains(TRIDENT_SYMBOL_ID))
                    {
                        slowdownReels.Add(i);
                    }
                }
                
                // An empty result becomes null, the same value as the error path.
                return slowdownReels.Any() ? slowdownReels : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            // With five reels this gives stop 0, anticipation 0, then delay, stop and anticipation
            // for each of reels 1 to 4, so there are four delays of _spinStopDelay.
            for (var i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                if (i > 0)
                {
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }

                actions.Add(Stop(i, _winTapes[i]));

                if (_anticipationAnimationProvider != null)
                {
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }

            // This holds the sequence until the engine reports the slot stopped, so the sound
            // cleanup below runs only after the last reel lands.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(() => {
                    // AnticipationIcons[i] pairs with AnticipationReels[i], so the reels array
                    // needs an entry for every icon; each icon/reel pair's anticipator sound is
                    // stopped with "default".
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        int anticipationIcon = _anticipationConfig.AnticipationIcons[i];
                        foreach (int reel in _anticipationConfig.AnticipationReels[i])
                            {
                                _reelSounds.AnticipatorSound(anticipationIcon, reel).Stop("default");
                            }
                    }
                }
                    ));
            }

            return new SequenceAction(actions);
        }

        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // The lambda captures reel and winTapes, so each action stops its own reel on its own
            // tape when the sequence reaches it.
            return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes));
        }

        protected void OnSlotStoped()
        {

            if (_useSounds)
            {
                // Any win line, any win position or the immediate-stop flag cuts the spin sound
                // with "stop_sound"; a spin with none of these lets it "fade_out".
                if (((_stopReelsSoundImmediately) || (_winLines.Any()) ||
                     (_winPositions != null && _winPositions.Any())))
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

            // Removing the handler makes it run once per Begin call.
            _reelsEngine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // The handler is attached before base.Begin starts the stop sequence, so a SlotStoped
            // raised during that run reaches OnSlotStoped.
            _reelsEngine.SlotStoped += OnSlotStoped;

            base.Begin();
        }
    }
}
