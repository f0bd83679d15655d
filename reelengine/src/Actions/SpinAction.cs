/*
 * Builds the spin-up sequence for all reels: an optional start-spin sound, then each reel
 * accelerated in turn from rest, then a wait until the engine reports the slot accelerated, capped
 * at 2000. Timing and speed come from the regular spin config through SpinConfig, and subclasses
 * can replace the per-reel step.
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
	public class SpinAction : BuildAction
	{
		protected readonly ReelsEngine _engine;
		private readonly ISpinConfig _regularSpinConfig;
		private readonly ISpinConfig _freeSpinConfig;
		private readonly IReelSoundModel _reelSounds;
		protected readonly bool _useSounds;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine, ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds)
		{
			_engine = engine;
			_gameStateMachine = gameStateMachine;
			_regularSpinConfig = regularSpinConfig;
			_freeSpinConfig = freeSpinConfig;
			_reelSounds = reelSounds;
			_useSounds = useSounds;
		}

		protected ISpinConfig SpinConfig => _regularSpinConfig;

		protected override AbstractAction Build()
		{
			var actions = new List<AbstractAction>();
			if (_useSounds)
			{
				actions.Add(new PlaySoundAction(playSpinSound));
			}

			for (var i = 0; i < _engine.InternalConfig.ReelCount; i++)
			{
				actions.Add(Spin(i));
			}

			// Ends when IsSlotAccelerated becomes true or after 2000, whichever comes first.
			actions.Add(new ConditionIntervalAction(() => _engine.IsSlotAccelerated).WithDuration(2000));

			return new SequenceAction(actions);
		}

		protected void playSpinSound()
		{
			_reelSounds.StartSpinSound.Play("sound");
		}

		protected virtual AbstractIntervalAction Spin(int reel)
		{
			var actions = new List<AbstractIntervalAction>();
			// Reels after the first wait SpinStartDelay first, and since steps run in sequence
			// each reel's start is staggered from the one before.
			if (reel > 0)
			{
				actions.Add(new EmptyIntervalAction(SpinConfig.SpinStartDelay));
			}

			// Target velocity is SpinSpeed times the reel's direction, e.g. speed 10 with
			// direction -1 gives (0, -10), reached over AccelerationDuration.
			actions.Add(new FuncIntervalAction(
				() => _engine.AccelerateReel(reel, new Vector2D(0, 0), new Vector2D(0, SpinConfig.SpinSpeed * SpinConfig.Directions[reel]), SpinConfig.AccelerationDuration), true));

			return new SequenceIntervalAction(actions);
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SpinAction));

		public override void End()
		{
			Log.Trace("GetSpinReelAction action ended");
			base.End();
		}
	}
}
