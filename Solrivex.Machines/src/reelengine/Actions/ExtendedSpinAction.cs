/*
 * Builds the action tree that starts a spin. It can open with the spin sound. Then, for each reel,
 * it runs the provider's before-start action, the reel's acceleration and the provider's
 * after-start action as a sequence. It ends by waiting on the engine's IsSlotAccelerated flag.
 * Build sets the order and Spin supplies each reel's acceleration. All speeds and delays come from
 * the regular spin config.
 */
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse;
using MetroLog;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions;

namespace ReelEngine.Actions
{
    public class ExtendedSpinAction : BuildAction
    {
        protected readonly ReelsEngine _engine;
        readonly ISpinConfig _regularSpinConfig;
        readonly ISpinConfig _freeSpinConfig;
        private IReelSoundModel _reelSounds;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly bool _useSounds;
        private IReelStartActionProvider _reelStartActionProvider;

        public ExtendedSpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds, IReelStartActionProvider reelStartActionProvider)
        {
            _engine = engine;
            _gameStateMachine = gameStateMachine;
            _regularSpinConfig = regularSpinConfig;
            _freeSpinConfig = freeSpinConfig;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _reelStartActionProvider = reelStartActionProvider;
        }
        /// <summary>
        /// Shared by every instance; End uses it to trace when the action finishes.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SpinAction");


        /// <summary>
        /// Always returns the regular config, whether or not a free spin is running.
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
                // Both provider lists are indexed by reel, so each must hold at least ReelCount
                // entries or the indexing fails.
                List<AbstractAction> reelActions = new List<AbstractAction>() { _reelStartActionProvider.BeforeReelStartActions[j], Spin(j), _reelStartActionProvider.AfterReelStartActions[j] };
                actions.Add(new SequenceAction(reelActions));
            }

            // Placed after every reel's sequence, so the whole action waits on the engine's
            // acceleration flag, with a duration of 2000 set on that wait.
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

            // Reel 0 accelerates at once; each later reel first waits SpinStartDelay, which
            // staggers the reel starts.
            if (reel > 0)
            {
                actions.Add(new EmptyIntervalAction(SpinConfig.SpinStartDelay));
            }
           
            // Accelerates from rest to a vertical velocity of SpinSpeed times the reel's direction
            // over AccelerationDuration. For example, SpinSpeed 10 with direction -1 gives (0,
            // -10).
            actions.Add(new FuncIntervalAction(() => _engine.AccelerateReel(reel, new Vector2D(0f, 0f), new Vector2D(0f, (SpinConfig.SpinSpeed * SpinConfig.Directions[reel])), SpinConfig.AccelerationDuration), true));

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
