/*
 * Builds the action that starts every reel spinning for a regular spin. It combines an optional
 * start-sound action, one small sequence per reel that waits and then accelerates that reel, and a
 * wait on the engine's accelerated flag, all inside one ParallelAction. Speeds, directions, delays
 * and acceleration time are read from the regular spin configuration.
 */
using System.Collections.Generic;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace ReelEngine.Actions
{
    public class Game67SpinAction : BuildAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SpinAction");

        protected readonly ReelsEngine _engine;
        private readonly ISpinConfig _regularSpinConfig;
        private readonly ISpinConfig _freeSpinConfig;
        private readonly IReelSoundModel _reelSounds;
        protected readonly bool _useSounds;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game67SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds)
        {
            _engine = engine;
            _gameStateMachine = gameStateMachine;
            _regularSpinConfig = regularSpinConfig;
            _freeSpinConfig = freeSpinConfig;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
        }

        /// <summary>
        /// Every speed, delay and direction value in this class is read through this property, so
        /// they all come from the regular spin configuration.
        /// </summary>
        protected ISpinConfig SpinConfig => _regularSpinConfig;

        protected override AbstractAction Build()
        {
            var spinActions = new List<AbstractAction>();

            // The sound action is added only when sounds are enabled; otherwise the combined
            // action holds just the reel actions and the condition wait.
            if (_useSounds)
            {
                spinActions.Add(new PlaySoundAction(playSpinSound));    
            }
            
                
            for (var reel = 0; reel < _engine.InternalConfig.ReelCount; ++reel)
            {
                spinActions.Add(Spin(reel));
            }

            // Waits on the engine's IsSlotAccelerated flag, with 2000 passed to WithDuration; it
            // sits alongside the reel actions in the same ParallelAction rather than after them.
            spinActions.Add(
                new ConditionIntervalAction(() => _engine.IsSlotAccelerated)
                    .WithDuration(2000));
            
            return new ParallelAction(spinActions);
        }

        protected void playSpinSound()
        {
            _reelSounds.StartSpinSound.Play("sound");
        }

        protected virtual AbstractIntervalAction Spin(int reel)
        {
            var actions = new List<AbstractIntervalAction>();

            // Reel 0 has no delay, and each later reel's own sequence begins with a single
            // SpinStartDelay, not a delay multiplied by its index.
            if (reel > 0)
            {
                actions.Add(new EmptyIntervalAction(SpinConfig.SpinStartDelay));
            }

            actions.Add(new FuncIntervalAction(() =>
            {
                // Accelerates the reel from rest to SpinSpeed times that reel's direction entry
                // over AccelerationDuration; for example, speed 30 with direction -1 gives a
                // target of (0, -30). Directions must therefore have an entry for every index up
                // to ReelCount - 1.
                _engine.AccelerateReel(reel, new Vector2D(0, 0), new Vector2D(0, SpinConfig.SpinSpeed * SpinConfig.Directions[reel]), SpinConfig.AccelerationDuration);
            }));
           
            return new SequenceIntervalAction(actions);
        }

        public override void End()
        {
            Log.Trace("GetSpinReelAction action ended");
            base.End();
        }
    }
}
