/*
 * Starts each reel of a regular spin by accelerating its cells one line at a time.
 */
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.SlotActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    using System.Collections.Generic;
    using Pulse;
    using Pulse.Actions.Interval;

    public class Game180SpinAction : Game94SpinAction
    {
        public Game180SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds) : base(engine, gameStateMachine, regularSpinConfig, freeSpinConfig, reelSounds, useSounds, 0.8f,1f)
        {
        }

        /// <summary>
        /// Every reel after the first waits SpinStartDelay before starting. Each line then gets one
        /// action that accelerates that cell from rest to 0.8 times SingleEntitySpinSpeed, along
        /// the reel's configured direction, over AccelerationDuration.
        /// </summary>
        protected override AbstractIntervalAction SpinRegular(int reel)
        {
            var startSpin = new List<AbstractIntervalAction>();
            if (reel > 0)
            {
                startSpin.Add(new EmptyIntervalAction(SpinConfig.SpinStartDelay));
            }

            for (int i = 0; i < _engine.ReelConfig.LineCount; i++)
            {
                // Copies of the loop variables give each lambda its own reel and line, instead of
                // the shared counter's final value.
                int lineIndexPos = i;
                var reelIndex = reel;
                var action = new FuncIntervalAction(() =>
                {
                    _engine.AccelerateSpinningEntity(
                        reelIndex,
                        lineIndexPos,
                        new Vector2D(0, 0),
                        new Vector2D(0,SpinConfig.SingleEntitySpinSpeed*0.8f*SpinConfig.Directions[reel]),
                        SpinConfig.AccelerationDuration);
                },true);
                startSpin.Add(action);
            }

            return new SequenceIntervalAction(startSpin);
        }
    }
}
