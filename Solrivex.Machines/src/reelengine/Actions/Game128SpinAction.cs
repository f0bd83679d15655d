/*
 * Builds the action that starts a spin for one game. It can play the spin sound, then adds one
 * acceleration per reel in order, then waits on the engine's IsSlotAccelerated flag with a
 * duration of 2000. Spin adds a SpinStartDelay before every reel after the first. Reel index 5
 * spins at three quarters of the configured speed, and every other reel spins at full speed.
 * Values come only from the regular spin config.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using System.Collections.Generic;
using MetroLog;

namespace ReelEngine.Actions
{
    public class Game128SpinAction : BuildAction
    {
        protected readonly ReelsEngine _engine;
        readonly ISpinConfig _regularSpinConfig;
        readonly ISpinConfig _freeSpinConfig;
        private IReelSoundModel _reelSounds;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly bool _useSounds;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SpinAction");

        public Game128SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds)
        {
            _engine = engine;
            _gameStateMachine = gameStateMachine;
            _regularSpinConfig = regularSpinConfig;
            _freeSpinConfig = freeSpinConfig;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
        }

        /// <summary>
        /// Returns the regular config in every case.
        /// </summary>
        protected ISpinConfig SpinConfig
        {
            get
            {
                return _regularSpinConfig;
            }
        }

        protected override AbstractAction Build()
        {
            List < AbstractAction> actions = new List<AbstractAction>();
         
            if (_useSounds)
            {
                actions.Add(new PlaySoundAction(playSpinSound));
            }

            for (int j = 0; j < _engine.InternalConfig.ReelCount; j++)
            {
                // Each reel's acceleration is added straight into the outer sequence, with no
                // extra actions around it.
                actions.Add(Spin(j));
            }

            // Runs after all reel accelerations are queued, so the spin action ends on this wait.
            actions.Add(new ConditionIntervalAction(() => _engine.IsSlotAccelerated).WithDuration(2000));

            return new SequenceAction(actions);
        }

        protected void playSpinSound()
        {
            _reelSounds.StartSpinSound.Play("sound");
        }

        protected virtual AbstractIntervalAction Spin(int reel)
        {
            List<AbstractIntervalAction> actions = new List<AbstractIntervalAction>();           

            if (reel > 0)
            {
                actions.Add(new EmptyIntervalAction(SpinConfig.SpinStartDelay));
            }
            // Only the reel at index 5, which is the sixth reel, is slowed. For example, SpinSpeed
            // 20 and direction 1 give a target of (0, 15).
            if (reel == 5)
            {
                actions.Add(new FuncIntervalAction(() => _engine.AccelerateReel(reel, new Vector2D(0f, 0f), new Vector2D(0f, (SpinConfig.SpinSpeed * 0.75f) * SpinConfig.Directions[reel]), SpinConfig.AccelerationDuration), true));
            }
            else
            {
                // Every other reel accelerates from rest to SpinSpeed times its direction.
                actions.Add(new FuncIntervalAction(() => _engine.AccelerateReel(reel, new Vector2D(0f, 0f), new Vector2D(0f, (SpinConfig.SpinSpeed * SpinConfig.Directions[reel])), SpinConfig.AccelerationDuration), true));
            }

            AbstractIntervalAction abstractIntervalAction = new SequenceIntervalAction(actions);
            return abstractIntervalAction;
        }

        public override void End()
        {
            Log.Trace("GetSpinReelAction action ended");
            base.End();
        }
    }
}
