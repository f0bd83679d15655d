/*
 * Builds the sequence that stops Game105's reels one at a time. For each reel it adds a delay
 * (except before the first reel), a condition on that reel's PreviousScatter flag, the reel stop
 * on its tape, and the anticipation animation. It then adds a condition on the whole slot having
 * stopped, an optional action that silences anticipation sounds, and a 500 ms pause when that
 * component reports it is available. Begin subscribes to the engine's reel and slot stop events.
 * Each reel stop launches progress actions, and the slot stop settles the spin sound, clears
 * anticipation and unsubscribes both handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game105StopWithAnticipationAction : BuildAction
	{
		private ReelsEngine _reelsEngine;
		private List<List<int>> _winTapes;
		private List<Line> _winLines;
		private int _spinStopDelay;
		readonly IReelSoundModel _reelSounds;
		readonly AnticipationAnimationProvider _anticipationAnimationProvider;
		readonly ServiceContainer _container;
		readonly bool _useSounds;
		readonly bool _stopReelsSoundImmediately;
		private IAnticipationConfig _anticipationConfig;
		private IList<ReelWinPostion> _winPositions;

		GameStateMachine<ISpinResponse> _gameStateMachine;

		private readonly Game105ProgressComponent _progressComponent;

		List<ActionActivator> _activators = new List<ActionActivator>();

		private Game105IconWithValuesProvider _stbComponent;

		/// <summary>
		/// Services come from the container, and the reels engine is cast to the concrete
		/// ReelsEngine.
		/// </summary>
		public Game105StopWithAnticipationAction(ServiceContainer container, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay,
			IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
			_anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
			_progressComponent = container.GetService<Game105ProgressComponent>();
			_stbComponent = container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.AbstractIconWithValuesProvider>() as Game105IconWithValuesProvider;

			_winTapes = winTapes;
			_winLines = winLines ?? new List<Line>();
			_winPositions = winPositions;
			_spinStopDelay = spinStopDelay;
			_reelSounds = reelSounds;
			_useSounds = useSounds;
			_stopReelsSoundImmediately = stopReelsSoundImmediately;

			Game105IconEnumerator iconEnumerator = _reelsEngine.IconsEnumerator as Game105IconEnumerator;

			// IsStopping is switched on and off by the state machine, which makes the enumerator
			// hide scatters only during the Stopping state; the handlers are added once per state
			// machine and enumerator.
			if (StateMachineHooks<Game105StopWithAnticipationAction>.FirstFor(_gameStateMachine, iconEnumerator))
			{
				_gameStateMachine.Stopping.Entered += () => iconEnumerator.IsStopping = true;
				_gameStateMachine.Accelerate.Entered += () => iconEnumerator.IsStopping = false;
			}
		}

		protected override AbstractAction Build()
		{
			var actions = new List<AbstractAction>();
			var currentResponse = _gameStateMachine.CurrentResponse;
			var previousResponse = _gameStateMachine.PreviousResponse;
			Game105IconEnumerator iconEnumerator = _reelsEngine.IconsEnumerator as Game105IconEnumerator;

			for (int reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
			{
				if (reel > 0)
				{
					// Spaces consecutive reel stops by the configured spin stop delay.
					actions.Add(new EmptyIntervalAction(_spinStopDelay));
				}


				// Copied so that each lambda captures its own reel rather than the shared loop
				// variable.
				int currentReel = reel;
				// Passes when the engine has no Game105 enumerator or the reel's last enumerated
				// symbol did not set PreviousScatter.
				actions.Add(new ConditionAction(() => iconEnumerator == null || !iconEnumerator.PreviousScatter[currentReel]));
				actions.Add(Stop(reel, _winTapes[reel]));
				actions.Add(_anticipationAnimationProvider.AnticipationAction(reel));
			}

			// Placed after every reel stop, so the closing steps follow only once the engine
			// reports the slot has stopped.
			actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

			if (_useSounds)
			{
				// AnticipationReels is indexed in parallel with AnticipationIcons. Every reel
				// listed for an icon has that icon's anticipator sound stopped on the "default"
				// channel.
				actions.Add(new FuncIntervalAction(() =>
				{
					for (var i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
					{
						var icon = _anticipationConfig.AnticipationIcons[i];
						foreach (var reel in _anticipationConfig.AnticipationReels[i])
						{
							_reelSounds.AnticipatorSound(icon, reel).Stop("default");
						}

					}
				}, true));
			}


			// Adds 500 ms only when _stbComponent resolved as a Game105IconWithValuesProvider and
			// reports IsStbAvailable.
			if (_stbComponent != null && _stbComponent.IsStbAvailable)
			{
				actions.Add(new EmptyIntervalAction(500));
			}

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Runs StopReel once, passing the reel's tape from the response.
		/// </summary>
		protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
		{
			return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes), true);
		}

		/// <summary>
		/// The spin sound ends with "stop_sound" when immediate stop is requested or the spin has
		/// any win line or win position. Otherwise it ends with "fade_out". Both handlers are
		/// removed here because Begin adds them again for each new action.
		/// </summary>
		protected void OnSlotStoped()
		{
			if (_useSounds)
			{
				if ((_stopReelsSoundImmediately || _winLines.Any()) || (_winPositions != null && _winPositions.Any()))
				{
					_reelSounds.StartSpinSound.Stop("stop_sound");
				}
				else
				{
					_reelSounds.StartSpinSound.Stop("fade_out");
				}
			}

			_anticipationAnimationProvider.ClearSymbols();
			_anticipationAnimationProvider.StopAccelerationSound();

			_reelsEngine.SlotStoped -= OnSlotStoped;
			_reelsEngine.ReelStoped -= OnReelStoped;
		}

		/// <summary>
		/// Each stopped reel starts two activators on the game node's frame pulse, one with the
		/// regular progress action and one with the free-spin progress action for that reel. The
		/// activators are kept in _activators.
		/// </summary>
		protected void OnReelStoped(int reel)
		{
			ISlotGame slotGame = _container.CreateService<ISlotGame>();
			ActionActivator actionActivator = new ActionActivator(slotGame.GameNode.FramePulse);
			actionActivator.Action = _progressComponent.ProgressAction(reel);
			actionActivator.Start();

			_activators.Add(actionActivator);

			ActionActivator actionActivator2 = new ActionActivator(slotGame.GameNode.FramePulse);
			actionActivator2.Action = _progressComponent.FsProgressAction(reel);
			actionActivator2.Start();

			_activators.Add(actionActivator2);
		}

		/// <summary>
		/// The handlers are attached before base.Begin, so they are in place before the sequence
		/// issues any reel stop.
		/// </summary>
		public override void Begin()
		{
			_reelsEngine.SlotStoped += OnSlotStoped;
			_reelsEngine.ReelStoped += OnReelStoped;

			base.Begin();
		}
	}
}
