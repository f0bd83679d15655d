/*
 * Builds the reel-stop sequence for this game, stopping the reels one after another with a delay
 * before each. Build takes each reel's delay from the current response. While the previous
 * response was a running "freeRespin" round with "RespinPositions", reels holding respin positions
 * are sped up before they stop; other reels stop and then play their anticipation action.
 * GenerateCoefBasedOnSpin and GenerateStopDelayBasedOnSpin map the count of respin positions to
 * speed factors and delays, and the sequence ends on a condition on the engine's stopped flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.GameConfig;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game129
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game129StopWithAnticipationAction : Game121SlotStopAction
    {
        /// <summary>
        /// Regular spin settings read in the constructor; they supply the base speed and the
        /// acceleration duration for the respin speed-up.
        /// </summary>
        protected ISpinConfig _spinConfig;
        /// <summary>
        /// While fast spins are active, the respin speed-up and the pause after it are not added.
        /// </summary>
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
        public Game129StopWithAnticipationAction(ServiceContainer container,
            ReelsEngine engine,
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds, bool useSounds,
            bool stopReelsSoundImmediately) : base(container, engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _spinConfig = container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig;
        }

        protected override List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            return null;
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();

            for (var reel = 0; reel < _engine.InternalConfig.ReelCount; reel++)
            {
                // During a "freeRespin" round other than its first spin, the delay comes from the
                // respin count; otherwise every reel after the first waits _spinStopDelay and reel
                // 0 has no delay.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin")
                {
                    actions.Add(GenerateStopDelayBasedOnSpin(reel));
                }
                else if (reel > 0)
                {
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }
                // The previous response, not the current one, decides whether this reel is handled
                // as a respin reel; its "finished" and "groupSwitched" events leave the reel on
                // the normal stop path.
                if (_gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "groupSwitched" &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
                {
                    var prewint = new List<int>();
                    var group = _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");
                    var w = group.Positions;
                    bool _fl = false;
                    if (w != null)
                    {
                        foreach (var par in w)
                        {
                            // Positions are numbered row by row, so with 5 reels position 12 is
                            // column 2, row 2; only positions in this reel's column have their row
                            // recorded.
                            var col_ = (int)(par % _engine.ReelConfig.ReelCount);
                            var lin_ = (int)(par / _engine.ReelConfig.ReelCount);
                            if (col_ == reel)
                            {
                                prewint.Add(lin_);
                                _fl = true;
                            }
                        }
                    }
                    if (_fl && !_fastSpinsProvider.IsFastSpinsActive)
                    {
                        // Copy of the loop variable for the lambda, which runs later, after the
                        // for loop has moved on.
                        var itReel = reel;
                        // Speeds the reel from SpinSpeed to SpinSpeed times the count-based factor
                        // over AccelerationDuration, passing the rows collected above, then waits
                        // 1000 before the stop.
                        actions.Add(new FuncIntervalAction(() => _reelsEngine.AccelerateSingleSpinningReel(itReel, new Vector2D(0, _spinConfig.SpinSpeed), new Vector2D(0, _spinConfig.SpinSpeed * GenerateCoefBasedOnSpin(itReel)), _spinConfig.AccelerationDuration, prewint), true));
                        actions.Add(new EmptyIntervalAction(1000));
                    }
                    // Respin reels stop without an anticipation action.
                    actions.Add(Stop(reel, _winTapes[reel]));
                }
                else
                {
                    actions.Add(Stop(reel, _winTapes[reel]));
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(reel));
                }
            }
            // Added once after all reels, so it is the last step of the sequence.
            actions.Add(new ConditionAction(() => _engine.IsSlotStoped));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Speed factor for the respin speed-up: reel 0 always gets 1, and other reels get 0.5
        /// above 21 respin positions, 0.4 above 16, 0.3 above 11 and 0.2 otherwise, so 18 positions
        /// gives 0.4. Outside a running "freeRespin" round every reel gets 1.
        /// </summary>
        protected float GenerateCoefBasedOnSpin(int reel)
        {
            if (_gameStateMachine.PreviousResponse != null && _gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                var group = _gameStateMachine.PreviousResponse.SpecialSymbolGroups.First(x => x.Type == "RespinPositions");
                if (group.Positions != null && group.Positions.Count > 0)
                {
                    var count = group.Positions.Count;
                    if (count > 21) return reel > 0 ? 0.5f : 1;
                    if (count > 16) return reel > 0 ? 0.4f : 1;
                    if (count > 11) return reel > 0 ? 0.3f : 1;
                }
                return reel > 0 ? 0.2f : 1; 
            }
            else if (reel > 0) return 1;
            else return 1; 
        }

        /// <summary>
        /// Stop delay in a "freeRespin" round, banded like the speed factor: above 21 positions
        /// reel 0 waits 0 and later reels 150; above 16, 100 and 200; above 11, 150 and 350;
        /// otherwise 250 and 450. So 14 positions gives 150 and 350. Without a running round, reel
        /// 0 waits 0 and the others 200.
        /// </summary>
        protected AbstractAction GenerateStopDelayBasedOnSpin(int reel)
        {
            if (_gameStateMachine.PreviousResponse != null && _gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.Event != "finished" &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                // The condition checks the previous response, but the count here is read from the
                // current one. If the current response has no "RespinPositions" group, the lowest
                // band is used.
                var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "RespinPositions");
                if (group?.Positions != null && group.Positions.Count > 0)
                {
                    var count = group.Positions.Count;
                    if (count > 21) return reel > 0 ? new EmptyIntervalAction(150) : new EmptyIntervalAction(0);
                    if (count > 16) return reel > 0 ? new EmptyIntervalAction(200) : new EmptyIntervalAction(100);
                    if (count > 11) return reel > 0 ? new EmptyIntervalAction(350) : new EmptyIntervalAction(150);
                }
                return reel > 0 ? new EmptyIntervalAction(450) : new EmptyIntervalAction(250);
            }
            else if (reel > 0) return new EmptyIntervalAction(200);
            else return new EmptyIntervalAction(0);
        }
    }
}
