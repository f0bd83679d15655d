/*
 * Stops the reels like StopAction, but when the icon enumerator has reel substitutions it first
 * slows the substituted reels and waits a pre-stop delay before any reel stops. The spin speed
 * used for that slowdown is read from the regular spin config through the service container.
 */
using System.Collections.Generic;
using System.Linq;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

using reelengine.pcl.src.GameComponentsProviders;

using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace ReelEngine.Actions
{
	public class StopActionWithDelay : StopAction
	{
		private readonly int _preStopActionDelay;
		private readonly ServiceContainer _container;
		private readonly int _deceleration;
		private readonly float _decelerTime;

		public StopActionWithDelay(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, int preStopActionDelay, int deceleration = 4, float decelerTime = 240)
			: base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
		{
			_container = container;
			_preStopActionDelay = preStopActionDelay;
			_deceleration = deceleration;
			_decelerTime = decelerTime;
		}

		protected override AbstractAction Build()
		{
			var actions = new List<AbstractAction>();

			var spinSpeed = _container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig.SpinSpeed;

			if (_container.GetService<IIconsEnumeratorProvider>().IconEnumerator.ReelsSubstitution.Any())
			{
				// For each reel listed in a substitution key, accelerates from (0, spinSpeed) down
				// to (0, spinSpeed / deceleration) over decelerTime; speed 20 with the default
				// deceleration 4 targets (0, 5).
				actions.Add(new FuncIntervalAction(() => _container.GetService<IIconsEnumeratorProvider>().IconEnumerator.ReelsSubstitution.Keys.ForEach(list => list.ForEach(reel => (_container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine).AccelerateReel(reel, new Vector2D(0, spinSpeed), new Vector2D(0, (float)spinSpeed / _deceleration), _decelerTime))), true));
				// Gives the slowed reels preStopActionDelay before the stop sequence starts.
				actions.Add(new EmptyIntervalAction(_preStopActionDelay));
			}

			for (var i = 0; i < _engine.InternalConfig.ReelCount; i++)
			{
				// Unlike the base, the first reel also waits spinStopDelay before stopping.
				actions.Add(new EmptyIntervalAction(_spinStopDelay));
				actions.Add(Stop(i, _winTapes[i]));
			}

			actions.Add(new ConditionAction(() => _engine.IsSlotStoped));
			return new SequenceAction(actions);
		}
	}
}
