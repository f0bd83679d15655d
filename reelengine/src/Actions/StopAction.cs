/*
 * Stops the reels one by one on the result tapes and finishes once the engine reports the whole
 * slot stopped. It listens for the engine's SlotStoped event to end the spin sound, choosing a
 * hard stop or a fade-out by the win data, and removes its handler after the first raise.
 */
using System.Collections.Generic;
using System.Linq;

using Pulse.Actions;
using Pulse.Actions.Interval;

using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace ReelEngine.Actions
{
	public class StopAction : BuildAction
	{
		protected readonly ReelsEngine _engine;
		protected readonly List<List<int>> _winTapes;
		protected readonly List<Line> _winLines;
		protected readonly int _spinStopDelay;
		protected readonly bool _useSounds;
		protected readonly bool _stopReelsSoundImmediately;
		protected readonly IReelSoundModel _reelSounds;
		protected IList<ReelWinPostion> _winPositions;
		
		
		public StopAction(ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
		{
			_engine = engine;
			_winTapes = winTapes;
			_winLines = winLines ?? new List<Line>();
			_winPositions = winPositions;
			_spinStopDelay = spinStopDelay;
			_reelSounds = reelSounds;
			_useSounds = useSounds;
			_stopReelsSoundImmediately = stopReelsSoundImmediately;
		}

		protected override AbstractAction Build()
		{
			var actions = new List<AbstractAction>();
			for (int i = 0; i < _engine.InternalConfig.ReelCount; i++)
			{
				if (i > 0)
				{
					// Every reel but the first waits spinStopDelay after the previous stop, so
					// stops are staggered; _winTapes needs an entry for each reel.
					actions.Add(new EmptyIntervalAction(_spinStopDelay));
				}

				actions.Add(Stop(i, _winTapes[i]));
			}

			actions.Add(new ConditionAction(() => _engine.IsSlotStoped));
			return new SequenceAction(actions);
		}

		protected virtual void OnSlotStoped()
		{
			if (_useSounds)
			{
				// Reduces to: immediate stop requested, or any win line, or any win position; then
				// a hard stop, otherwise a fade-out.
				if (!(!_stopReelsSoundImmediately && !_winLines.Any()) || _winPositions != null && _winPositions.Any())
				{
					_reelSounds.StartSpinSound.Stop("stop_sound");
				}
				else
				{
					_reelSounds.StartSpinSound.Stop("fade_out");
				}
			}

			_engine.SlotStoped -= OnSlotStoped;
		}

		public override void Begin()
		{
			// Subscribed before base.Begin builds and starts the inner sequence, so no stop event
			// can be missed.
			_engine.SlotStoped += OnSlotStoped;
			base.Begin();
		}

		protected virtual AbstractIntervalAction Stop(int reel, List<int> winTapes)
		{
			return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
		}
	}
}
