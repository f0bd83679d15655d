/*
 * Changes how reels start during respins. When the current response is an unfinished free-spin
 * round in the "freeRespin" or "Boxing" group and carries a "RespinPositions" symbol group, only
 * the listed cells spin, each on its own. Their speed shrinks as fewer positions remain. Otherwise
 * every reel accelerates as a whole, after a start delay for each reel but the first. The check
 * reads the state machine's current response each time Spin builds a reel's action.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using System.Collections.Generic;
using System.Linq;

namespace ReelEngine.Actions
{
    public class Game129SpinAction : Game94SpinAction
    {        
        private GameStateMachine<ISpinResponse> _gameStateMachine;      

        public Game129SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds)
            : base(engine, gameStateMachine, regularSpinConfig, freeSpinConfig, reelSounds, useSounds, 0.8f, 1.0f, false)
        {  
            _gameStateMachine = gameStateMachine;          
        }

        protected override AbstractIntervalAction Spin(int reel)
        {
            List<AbstractIntervalAction> actions = new List<AbstractIntervalAction>();
            // All parts must hold, and SpecialSymbolGroups is null-checked before Any is called on
            // it.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" &&
                 (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Boxing")
                && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                var respinPositionsGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");
                var positions = respinPositionsGroup.Positions;
                if (positions != null)
                {
                    // Each position is a flat cell index laid out row by row across the reels.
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
                        // Only positions on the reel being built get an action. Positions on other
                        // reels are handled when Spin runs for those reels.
                        if (reelIndex == reel)
                        {
                            // reelIndex and lineIndex are declared inside the loop, so each lambda
                            // keeps its own cell. Positions.Count sets the slowdown. For example,
                            // 14 positions give 0.6, so the speed is SingleEntitySpinSpeed × 0.48
                            // × direction.
                            actions.Add(new FuncIntervalAction(() => _engine.AccelerateSpinningEntity(reelIndex, lineIndex,
                                new Vector2D(0f, 0f),
                                new Vector2D(0f, SpinConfig.SingleEntitySpinSpeed * 0.8f * GetSpinDecreaseValue(positions.Count) * SpinConfig.Directions[reel]),
                                SpinConfig.AccelerationDuration), true));
                        }
                    }
                }
                // A reel with no respin cells still gets a zero-length action, so the sequence is
                // never empty. Respin cells get no staggering delay.
                if (!(actions.Count > 0))
                {
                    actions.Add(new EmptyIntervalAction(0));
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

        /// <summary>
        /// Maps the number of respin positions to a speed factor: more than 21 gives 1.0, 17 to 21
        /// gives 0.8, 12 to 16 gives 0.6, and 11 or fewer gives 0.5.
        /// </summary>
        protected float GetSpinDecreaseValue(int countOfPositionsRemaining)
        {
            if (countOfPositionsRemaining > 21)
            {
                return 1.0f;
            }
            else if(countOfPositionsRemaining > 16)
            {
                return 0.8f;
            }
            else if (countOfPositionsRemaining > 11)
            {
                return 0.6f;
            }
            else
            {
                return 0.5f;
            }
        }
    }
}
