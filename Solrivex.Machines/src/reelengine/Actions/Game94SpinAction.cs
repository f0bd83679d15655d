/*
 * Extends SpinAction to start the reels either as a regular spin or as a respin. During a
 * "freeRespin" free-spin group, it accelerates only the cells listed in the response's
 * "RespinPositions" group. Build combines the optional start sound, the per-reel spins wrapped by
 * WrapPerReelActions, an extra 400 wait in the respin case, and a wait on IsSlotAccelerated, all
 * in one SequenceAction. For each reel, Spin picks the path from the state machine's current
 * response. Speeds and delays come from overridable methods that apply the configured multipliers,
 * so subclasses can change timing or wrapping without rewriting Build.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace ReelEngine.Actions
{
    /// <summary>
    /// A more customizable version of SpinAction which allows us to support multiple games
    ///
    ///  * Speeds are parameterized. regularSpeedMultiplier defaults to 1 (same spinConfig speed as original SpinAction),
    ///       respinSpeedMultiplier defaults to 0.8 (20% slower respins)
    ///  * If useRegularSpeedForRespins is set to true, only start delay is used to distinguish respins from regular spins
    ///  * Virtual methods can be overriden in subclasses
    ///  * Custom delay between reels spinning
    /// </summary>
    public class Game94SpinAction : SpinAction
    {
        /// <summary>
        /// The state machine whose CurrentResponse is read on every Build and Spin call to detect
        /// the respin case.
        /// </summary>
        protected GameStateMachine<ISpinResponse> GameStateMachine;
        private readonly float _respinSpeedMultiplier;
        private readonly float _regularSpeedMultiplier;
        private readonly bool _useRegularSpeedForRespins;

        public Game94SpinAction(ReelsEngine engine,
            GameStateMachine<ISpinResponse> gameStateMachine,
            ISpinConfig regularSpinConfig,
            ISpinConfig freeSpinConfig,
            IReelSoundModel reelSounds,
            bool useSounds,
            float respinSpeedMultiplier = 0.8f,
            float regularSpeedMultiplier = 1.0f,
            bool useRegularSpeedForRespins = false
        ) : base(engine, gameStateMachine, regularSpinConfig, freeSpinConfig, reelSounds, useSounds)
        {
            GameStateMachine = gameStateMachine;
            _respinSpeedMultiplier = respinSpeedMultiplier;
            _regularSpeedMultiplier = regularSpeedMultiplier;
            _useRegularSpeedForRespins = useRegularSpeedForRespins;
        }

        protected override AbstractAction Build()
        {
            List<AbstractAction> spinActions = new List<AbstractAction>();

            if (_useSounds)
            {
                spinActions.Add(new PlaySoundAction(playSpinSound));
            }

            // The per-reel actions are collected separately so WrapPerReelActions decides how they
            // are combined; in the default sequence, each reel's delay and start come after the
            // previous reel's action.
            List<AbstractAction> perReelActions = new List<AbstractAction>();
            for (int reel = 0; reel < _engine.InternalConfig.ReelCount; ++reel)
            {
                perReelActions.Add(Spin(reel));
            }

            spinActions.Add(WrapPerReelActions(perReelActions));
            // This is the same respin test used in Spin. It requires IsFreeSpins, an event other
            // than "finished", a current group named "freeRespin", and at least one
            // "RespinPositions" group. FreeSpinsInfo and its CurrentFreeSpinsGroup must be
            // non-null whenever IsFreeSpins is true.
            if (GameStateMachine.CurrentResponse.IsFreeSpins && GameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && GameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" && GameStateMachine.CurrentResponse.SpecialSymbolGroups != null && GameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                spinActions.Add(new EmptyIntervalAction(400));
            }


            // This wait on the accelerated flag gets 4000 as its duration and runs last in the
            // sequence.
            spinActions.Add(new ConditionIntervalAction(() => _engine.IsSlotAccelerated)
                .WithDuration(4000));

            return new SequenceAction(spinActions);
        }

        protected virtual AbstractAction WrapPerReelActions(List<AbstractAction> perReelActions)
        {
            return new SequenceAction(perReelActions);
        }

        protected virtual float GetRegularSpinSpeed(int reel)
        {
            // Example: SpinSpeed 20, a multiplier of 1.0 and direction -1 give -20.
            return SpinConfig.SpinSpeed * _regularSpeedMultiplier * SpinConfig.Directions[reel];
        }

        /// <summary>
        /// Subclasses can override this to set custom gaps between reels; the default gives reel 0
        /// no delay and every later reel one SpinStartDelay.
        /// </summary>
        protected virtual int GetDelayForRegularSpin(int reel)
        {
            // Wait spinStartDelay before each reel after the first
            if (reel > 0)
            {
                return SpinConfig.SpinStartDelay;
            }

            return 0;
        }

        protected virtual AbstractIntervalAction SpinRegular(int reel)
        {
            FuncIntervalAction spinAction = new FuncIntervalAction(() => _engine.AccelerateReel(
                reel,
                new Vector2D(0, 0),
                new Vector2D(0, GetRegularSpinSpeed(reel)),
                SpinConfig.AccelerationDuration
            ));

            int delay = GetDelayForRegularSpin(reel);

            // A zero delay returns the bare accelerate action instead of wrapping it behind an
            // empty wait.
            if (delay == 0)
            {
                return spinAction;
            }

            return new SequenceIntervalAction(
                new EmptyIntervalAction(delay),
                spinAction
            );
        }

        protected virtual float GetRespinSpinSpeed(int reel)
        {
            if (_useRegularSpeedForRespins)
            {
                return GetRegularSpinSpeed(reel);
            }

            // Respins use SingleEntitySpinSpeed rather than SpinSpeed; for example, 25 × 0.8 ×
            // direction 1 gives 20.
            return SpinConfig.SingleEntitySpinSpeed * _respinSpeedMultiplier * SpinConfig.Directions[reel];
        }

        protected virtual AbstractIntervalAction SpinRespinPositions(int reel, IList<int?> positions)
        {
            AbstractIntervalAction result;
            // A null list, or a list with no position on this reel, yields a zero-length empty
            // action, so the reel still adds one entry to the per-reel list.
            if (positions == null)
            {
                result = new EmptyIntervalAction(0);
            }
            else
            {
                var actions = new List<AbstractIntervalAction>();
                foreach (var position in positions)
                {
                    var reelIndex = (int)(position % _engine.ReelConfig.ReelCount);
                    var lineIndex = (int)(position / _engine.ReelConfig.ReelCount);

                    if (reelIndex == reel)
                    {
                        // Each listed position on this reel accelerates only its own cell from
                        // rest, and the cells start one after another in a sequence.
                        actions.Add(new FuncIntervalAction(() => _engine.AccelerateSpinningEntity(reelIndex,
                            lineIndex,
                            new Vector2D(0, 0),
                            new Vector2D(0, GetRespinSpinSpeed(reel)),
                            SpinConfig.AccelerationDuration)));
                    }
                }

                result = actions.Count != 0
                    ? new SequenceIntervalAction(actions)
                    : new EmptyIntervalAction(0);
            }

            return result;
        }

        protected override AbstractIntervalAction Spin(int reel)
        {
            if (GameStateMachine.CurrentResponse.IsFreeSpins && GameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && GameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" && GameStateMachine.CurrentResponse.SpecialSymbolGroups != null && GameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
            {
                // This cannot be null, because the condition above already found a match; only the
                // first "RespinPositions" group is used.
                var item = GameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");

                var result = item.Positions;
                return SpinRespinPositions(reel, result);

            }
            // Regular spin, not a respin.
            return SpinRegular(reel);
        }
    }
}
