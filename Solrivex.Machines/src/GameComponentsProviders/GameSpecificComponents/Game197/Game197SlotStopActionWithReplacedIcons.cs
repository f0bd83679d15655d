/*
 * Stops the reels one after another and tells a shared icon enumerator which reels may show
 * replaced icons while stopping. At construction, given a LongStoppingIconEnumerator, it sets that
 * enumerator's stopping mode and flags reels whose outer rows hold high symbols, whose top icon is
 * 400 or above, or which contain a unique reel symbol. Entering Accelerate clears both. Build
 * chains, for each reel, a delay, the optional before-stop action, the stop, and the optional
 * after-stop and anticipation actions, then waits for the slot to stop. Begin hooks the
 * slot-stopped event, whose handler settles sounds and anticipation and then unhooks itself.
 */
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ReelsActions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;

	public class Game197SlotStopActionWithReplacedIcons : StopAction
	{
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly AnticipationAnimationProvider _anticipationAnimationProvider;
		protected readonly LongStoppingIconEnumerator _iconEnumerator;
		protected readonly ReelsEngine _reelsEngine;
		protected readonly IList<int> _uniqueReelsSymbols;
		protected IAnticipationConfig _anticipationConfig;
		protected IReelStopActionProvider _reelStopActionProvider;

		public Game197SlotStopActionWithReplacedIcons(ServiceContainer container, ReelsEngine engine,
			List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay,
			IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, IList<int> uniqueReelsSymbols = null) :
			base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
		{
			_uniqueReelsSymbols = uniqueReelsSymbols;
			_reelStopActionProvider = container.GetService<IReelStopActionProvider>();
			_anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
			_anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
			_iconEnumerator = _reelsEngine.IconsEnumerator as LongStoppingIconEnumerator;

			// Only a LongStoppingIconEnumerator supports replacement, so with any other enumerator
			// no flags are set and Accelerate is not hooked.
			if (_iconEnumerator != null)
			{
				StoppingEntered();

				_gameStateMachine.Accelerate.Entered += AccelerateEntered;
			}
		}

		protected void StoppingEntered()
		{
			if (_iconEnumerator == null) return;

			var reelsWithHighIcons = ReelsWithHighSymbols(_gameStateMachine.CurrentResponse.ViewReels, _iconEnumerator.IconIds, _gameStateMachine.CurrentResponse.SpecialSymbolGroups);

			if (reelsWithHighIcons != null && reelsWithHighIcons.Any())
			{
				_iconEnumerator.ReplaceOnReels = reelsWithHighIcons;
			}

			// Free respins named "freeRespin" never enter stopping mode, so their icons are not
			// replaced.
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
			{
				_iconEnumerator.IsStopping = true;
			}
		}

		protected void AccelerateEntered()
		{
			if (_iconEnumerator == null) return;

			if (_iconEnumerator.ReplaceOnReels != null)
				_iconEnumerator.ReplaceOnReels = null;

			_iconEnumerator.IsStopping = false;
		}

		/// <summary>
		/// Checks the first row and the row at LineCount - 1 of each reel. It returns null rather
		/// than an empty list when no reel qualifies, and also null when any lookup throws, for
		/// example on a reel shorter than LineCount.
		/// </summary>
		protected List<int> ReelsWithHighSymbols(List<List<int>> viewReels, List<int> highSymbols, IList<SpecialSymbolGroup> specialSymbolGroups)
		{
			try
			{
				List<int> findResetSymbolReelsRes = new List<int>();

				for (int reelIndex = 0; reelIndex < viewReels.Count; reelIndex++)
				{
					var s0 = viewReels[reelIndex][0];
					var s1 = viewReels[reelIndex][(int)_reelsEngine.ReelConfig.LineCount - 1];

					if (highSymbols != null && (highSymbols.Contains(s0) || highSymbols.Contains(s1)) || s0 >= 400 ||
						(_uniqueReelsSymbols != null && _uniqueReelsSymbols.Any() && _uniqueReelsSymbols.Any(arg => viewReels[reelIndex].Contains(arg))))
					{
						findResetSymbolReelsRes.Add(reelIndex);
					}
				}

				return findResetSymbolReelsRes.Any() ? findResetSymbolReelsRes : null;
			}
			catch (Exception)
			{
				return null;
			}
		}
		protected override AbstractAction Build()
		{
			List<AbstractAction> list = new List<AbstractAction>();
			// For 5 reels this adds four delays of _spinStopDelay, one between each pair of
			// consecutive reels. The provider lists must have an entry for every reel, since they
			// are indexed by i.
			for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
			{
				if (i > 0)
				{
					list.Add(new EmptyIntervalAction(_spinStopDelay));
				}
				if (_reelStopActionProvider != null)
				{
					list.Add(_reelStopActionProvider.BeforeReelStopActions[i]);
				}
				list.Add(Stop(i, _winTapes[i]));
				if (_reelStopActionProvider != null)
				{
					list.Add(_reelStopActionProvider.AfterReelStopActions[i]);
				}
				if (_anticipationAnimationProvider != null)
				{
					list.Add(_anticipationAnimationProvider.AnticipationAction(i));
				}
			}
			// Holds the sequence until the engine reports the slot stopped, so the sound cleanup
			// below runs only after that.
			list.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
			if (_useSounds)
			{
				list.Add(new FuncIntervalAction(delegate
				{
					for (int j = 0; j < _anticipationConfig.AnticipationIcons.Length; j++)
					{
						int key = _anticipationConfig.AnticipationIcons[j];
						// AnticipationReels is read in parallel with AnticipationIcons, so it
						// needs at least as many entries.
						foreach (int index2 in _anticipationConfig.AnticipationReels[j])
						{
							_reelSounds.AnticipatorSound(key, index2).Stop("default");
						}
					}
				}, true));
			}
			return new SequenceAction(list);
		}

		protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
		{
			return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes), true);
		}

		protected void OnSlotStoped()
		{
			if (_useSounds)
			{
				// A hard stop is used when it is requested or when there are win lines or win
				// positions; otherwise the spin sound fades out.
				if (_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))
				{
					_reelSounds.StartSpinSound.Stop("stop_sound");
				} else
				{
					_reelSounds.StartSpinSound.Stop("fade_out");
				}
			}

			if (_anticipationAnimationProvider != null)
			{
				_anticipationAnimationProvider.ClearSymbols();
				_anticipationAnimationProvider.StopAccelerationSound();
			}
			
			// Unhooks itself so the handler runs once per Begin, and detaches the state machine
			// handlers.
			_reelsEngine.SlotStoped -= OnSlotStoped;
			if(_gameStateMachine != null)
			{
				_gameStateMachine.Stopping.Entered -= StoppingEntered;
				_gameStateMachine.Accelerate.Entered -= AccelerateEntered;
			}
		}

		public override void Begin()
		{
			// Subscribes before base.Begin runs, pairing with the unsubscribe in OnSlotStoped.
			_reelsEngine.SlotStoped += OnSlotStoped;
			base.Begin();
		}
	}
}
