/*
 * Builds a spin-start action with a respin mode. In an unfinished free-spin round of the
 * "freeRespin" group whose response carries a "RespinPositions" symbol group, Spin accelerates
 * only the listed cells of each reel at 0.8 of SingleEntitySpinSpeed. It then adds a fixed 100
 * pause for every reel after the first. Build appends an extra 400 wait in that same state.
 * Outside respins each reel accelerates whole after SpinStartDelay. Build and Spin repeat the same
 * state check on the current response, so the mode is fixed when the action is built. The sound
 * flag, sound method, engine and config come from the base.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using System.Collections.Generic;
using System.Linq;
using System;

namespace ReelEngine.Actions
{
    class Game170SpinAction : SpinAction
    {
        
        private GameStateMachine<ISpinResponse> _gameStateMachine; 

        public Game170SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds) : base(engine, gameStateMachine, regularSpinConfig, freeSpinConfig, reelSounds, useSounds)
        {
            _gameStateMachine = gameStateMachine;
        }

        protected override AbstractAction Build()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            if (_useSounds)
            {
                actions.Add(new PlaySoundAction(playSpinSound));       
            }
            
           
            // Reels are added in index order; Spin picks the mode for each reel.
            for (int j = 0; j < _engine.InternalConfig.ReelCount; j++)
            {
                actions.Add(Spin(j));
            }   
           
            // This check must match the one in Spin, so the extra 400 wait only follows
            // respin-mode reels.
            if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                actions.Add(new EmptyIntervalAction(400));
            }
            
            // The closing wait on IsSlotAccelerated gets a duration of 4000.
            actions.Add(new ConditionIntervalAction(() => _engine.IsSlotAccelerated).WithDuration(4000));

            return new SequenceAction(actions);
        }

        protected override AbstractIntervalAction Spin(int reel)
        {
            List<AbstractIntervalAction> actions = new List<AbstractIntervalAction>();

            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                var respinPositionsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");
                var positions = respinPositionsGroup.Positions;
                if (positions != null)
                {
                    foreach (var position in positions)
                    {
                        long? totalNumberOfSymbols = position;
                        long reelsCount = _engine.ReelConfig.ReelCount;
                        long? reelNumber = totalNumberOfSymbols % reelsCount;
                        int reelIndex = (int)reelNumber;
                        totalNumberOfSymbols = position;
                        reelsCount = _engine.ReelConfig.ReelCount;
                        long? lineNumber = totalNumberOfSymbols / reelsCount;
                        int lineIndex = (int)lineNumber;
                        if (reelIndex == reel)
                        {
                            // Unlike the whole-reel path there is no slowdown by remaining count;
                            // the speed is always 0.8 × SingleEntitySpinSpeed × direction.
                            actions.Add(new FuncIntervalAction(() => _engine.AccelerateSpinningEntity(reelIndex, lineIndex,
                                new Vector2D(0f, 0f),
                                new Vector2D(0f, SpinConfig.SingleEntitySpinSpeed * 0.8f * SpinConfig.Directions[reel]),
                                SpinConfig.AccelerationDuration), true));
                        }
                    }
                }
                // A zero-length action keeps the sequence non-empty when this reel has no respin
                // cells.
                if (!(actions.Count > 0))
                {
                    actions.Add(new EmptyIntervalAction(0));
                }
                // In respin mode the 100 pause comes after this reel's cells start, not before.
                if (reel > 0)
                {
                    actions.Add(new EmptyIntervalAction(100));
                }
            }
            else
            {
                if (reel > 0)
                {
                    actions.Add(new EmptyIntervalAction(SpinConfig.SpinStartDelay));
                }
                actions.Add(new FuncIntervalAction(() => _engine.AccelerateReel(reel, new Vector2D(0f, 0f), new Vector2D(0f, (SpinConfig.SpinSpeed * SpinConfig.Directions[reel])), SpinConfig.AccelerationDuration), true));
            }
            
            AbstractIntervalAction abstractIntervalAction = new SequenceIntervalAction(actions);
            return abstractIntervalAction;
        }
    }
}
