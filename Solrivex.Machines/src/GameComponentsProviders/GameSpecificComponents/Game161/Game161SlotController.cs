/*
 * Adds game-specific wild-reel behaviour to the shared spin state machine by wrapping selected
 * state enter actions and subscribing to state events. The constructor takes the wild reel
 * component, the multi-scene reel engine, its long-stopping icon enumerator and the feature win
 * holder from the service container. The respin, accelerate, stop and end-of-win-lines states
 * lock, transform, spin, stop, collect and unlock through the wild reel component, using positions
 * and transform data read from SlotApi. Entering Stop clears frozen reels, fixed icons and
 * single-spin markers, and it resets enumeration indexes once a multi-spin group has started.
 * Leaving WaitAccelerationComplete on the last group records the feature win.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse.Actions;

// ReSharper disable PossiblyImpureMethodCallOnReadonlyVariable

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
	public class Game161SlotController : SlotGameController<IGame161SlotAPI>
	{
		/// <summary>
		/// Obtained with an "as" cast and dereferenced straight away in the constructor, so the
		/// engine provider is expected to supply a MultiSceneReelsEngineV2.
		/// </summary>
		private readonly MultiSceneReelsEngineV2 _reelEngine;
		private readonly LongStoppingIconEnumerator _iconEnumerator;
		private IGame161WildReelComponent _game161WildReelComponent;
		private IFeatureWinHolder _featureWinHolder;
		private System.Random _rnd = new System.Random();

		public Game161SlotController(ServiceContainer container) : base(container)
		{
			_game161WildReelComponent = container.GetService<IGame161WildReelComponent>();
			_reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			_iconEnumerator = _reelEngine.IconsEnumerator as LongStoppingIconEnumerator;
			_featureWinHolder = container.GetService<IFeatureWinHolder>();
		}

		/// <summary>
		/// Each SequenceAction keeps the state's previous enter action, so the base behaviour still
		/// runs. LazyAction defers building the game actions until the state is entered, so they
		/// read the response current at that moment.
		/// </summary>
		protected override void CreateStateMachineSubscriptions(ExtendedGameStateMachine<ISpinResponse> gameStateMachine)
		{
			gameStateMachine.BeginRespin.EnterAction = new SequenceAction(
				new LazyAction(BeginRespinActions),
				gameStateMachine.BeginRespin.EnterAction);
			gameStateMachine.Stop.EnterAction = new SequenceAction(
				new LazyAction(StopActions),
				gameStateMachine.Stop.EnterAction);
			// The win is collected before the base end-of-lines action, and free spins are
			// triggered after it.
			gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(
				new LazyAction(EndShortWinLinesActions),
				gameStateMachine.EndShortWinLines.EnterAction,
				new LazyAction(EndShortWinLinesActionsOnEnd));
			gameStateMachine.Accelerate.EnterAction = new SequenceAction(
				new LazyAction(AccelerateActions),
				gameStateMachine.Accelerate.EnterAction);
			// Extra wilds are added only after the base wait for acceleration has finished.
			gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
				gameStateMachine.WaitAccelerationComplete.EnterAction,
				new LazyAction(() => _game161WildReelComponent.AddExtraWilds(SlotApi.GetExtraWildPositions()))
				);
			gameStateMachine.Stop.Entered += () =>
				{
					// The index reset runs only when the response carries a multi-spin group that
					// has groups and has started its spins.
					if (gameStateMachine.CurrentResponse.AdditionalData != null
						&& (gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups != null
						&& (gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinsStarted)
					{
						ResetIndexes();
					}
					
					// Frozen reels and FixedIcon entities are cleared here so the next spin starts
					// without the previous round's locks.
					_reelEngine.FrozenReels = new List<int>();
					_reelEngine.RemoveEntitiesByFilter("FixedIcon");
					// ToList iterates over a separate list, so removing components inside the loop
					// does not change the collection being walked.
					var entities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
					foreach (var entity in entities)
					{
						if (entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
						{
							entity.RemoveComponent("SingleSpinningIndex");
						}
					}
				};
			
			gameStateMachine.WaitAccelerationComplete.Exited += () =>
				{
					// This fires only on the last group, where SpinCounter equals Groups.Count -
					// 1; with three groups that means counter 2.
					if (gameStateMachine.CurrentResponse.AdditionalData != null
						&& gameStateMachine.CurrentResponse.AdditionalData is InternalMultiSpinGroup
						&& (gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups != null
						&& ((gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinCounter ==
							(gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups.Count - 1))
					{
						var speciaFS = new SpecialSymbolGroup();
						speciaFS.Type = "Activated";
						gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(speciaFS);
						
						var multiGr = gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
						var transfInfo = SlotApi.GetTransformInfo();

						if (multiGr.SpinsStarted && transfInfo != null)
						{
							// Multiplier entries are summed, and a total of zero falls back to 1,
							// which keeps the division below defined.
							var mult = transfInfo.Where(g => g.Type == "mult").Sum(g => g.Win);
							mult = mult > 0 ? mult : 1;
							var coins = transfInfo.Where(g => g.Type == "coins" || g.Type == "Minor" || g.Type == "Mini" ||
													g.Type == "Major" || g.Type == "Royal" ||
													g.Type == "Grand").Sum(g => g.Win);
							

							// The feature win is the part of the total win added by the
							// multiplier, plus the coin and jackpot prizes. For example, TotalWin
							// 300, mult 3 and coins 50 give 300 - 100 + 50 = 250.
							var featureWin = gameStateMachine.CurrentResponse.TotalWin - gameStateMachine.CurrentResponse.TotalWin / mult + coins;
							
							_featureWinHolder.AddFeatureWinForCurrentSpin(featureWin);
						}


					}
					
				};


			// Both the normal and the immediate stop wait, after their base action, until the wild
			// reel spin reports that it has finished.
			gameStateMachine.Stopping.EnterAction =
				new SequenceAction(gameStateMachine.Stopping.EnterAction,
					new ConditionAction(() => _game161WildReelComponent.IsWildReelSpinFinished()));

			  gameStateMachine.ImmediatelyStop.EnterAction = 
				new SequenceAction(gameStateMachine.ImmediatelyStop.EnterAction,
					new ConditionAction(() => _game161WildReelComponent.IsWildReelSpinFinished()));

		}

		/// <summary>
		/// The first pass zeroes the mapped win index for each visible row (LineCount minus
		/// AdditionalLines) and clears mapped icons for each reel. The second pass assigns
		/// enumeration indexes to the stopped entities.
		/// </summary>
		private void ResetIndexes()
		{
			var itereator = _iconEnumerator;
			
			for (int i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
			{
				for (int j = 0; j < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalLines;  j++)
				{
					_iconEnumerator.SetMappedWinIndex(i, j, 0);
				}

				if (itereator != null)
				{
					itereator.CleareMapedIcons(i);
				}
			}
			
			for (int i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
			{
				// The inclusive bound walks LineCount + 1 rows, and each row is shifted up by
				// AdditionalUpLines when stopped entities are fetched.
				for (int j = 0; j <= _reelEngine.InternalConfig.LineCount; j++)
				{
					// The index counts down by row: j = 0 gives 9 and j = 3 gives 6.
					var stopIndex = (uint)(10 - j - 1);
					var entityes = _reelEngine.GetStopedEntities(i, j - (int)_reelEngine.InternalConfig.AdditionalUpLines, false);
					foreach (var entity in entityes)
					{
						// TopLayerIcon is removed only when the free spins have just finished.
						if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished" &&
						    entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("TopLayerIcon")))
						{
							entity.RemoveComponent("TopLayerIcon");
						}
						
						// Entities at held positions keep their current enumeration index.
						if (entity == null || entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("HoldedPositions"))) continue;
						entity.AddComponent("EnumerationIndex", stopIndex);
					
					}
				}
			}

		}

		private AbstractAction AccelerateActions()
		{
			var actions = new List<AbstractAction>();
			
			actions.Add(_game161WildReelComponent.SpinWildReel());

			return new SequenceAction(actions);
		}
		
		/// <summary>
		/// A win is collected only while a started multi-spin group still has a group left, that is
		/// while SpinCounter is below Groups.Count. Otherwise a zero-length interval lets the
		/// sequence continue.
		/// </summary>
		private AbstractAction EndShortWinLinesActions()
		{
			var actions = new List<AbstractAction>();
			
			if (CurrentResponse.AdditionalData != null
				&& (CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinsStarted &&
				(CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinCounter<
				(CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups.Count)
			{
				actions.Add(_game161WildReelComponent.CollectWin(SlotApi.GetTransformInfo()));
			}
			else
			{
				return new Pulse.Actions.Interval.EmptyIntervalAction(0);
			}

			return new SequenceAction(actions);
		}

		private AbstractAction EndShortWinLinesActionsOnEnd()
		{
			var actions = new List<AbstractAction>();
			// The zero-length interval keeps the sequence non-empty when there is no free spin
			// trigger info.
			actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
			if (CurrentResponse.AdditionalData != null
			    && (CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinsStarted &&
			    (CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinCounter <
			    (CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups.Count)
			{
				if (SlotApi.GetFsTriggerInfo() != null)
				{
					actions.Add(_game161WildReelComponent.TriggerFs(SlotApi.GetFsTriggerInfo()));
				}
			}
			else
			{
				return new Pulse.Actions.Interval.EmptyIntervalAction(0);
			}
			return new SequenceAction(actions);
		}

		/// <summary>
		/// Locking the icons and transforming the wild reels run in parallel rather than one after
		/// the other.
		/// </summary>
		private AbstractAction BeginRespinActions()
		{
			var actions = new List<AbstractAction>();
			
			actions.Add(_game161WildReelComponent.LockIcons(SlotApi.GetLockedPositions()));

			actions.Add(_game161WildReelComponent.TransformWildReels(SlotApi.GetTransformPositions()));
			
			return new ParallelAction(actions);
		}

		private AbstractAction StopActions()
		{
			var actions = new List<AbstractAction>();
			
			actions.Add(_game161WildReelComponent.StopWildReel());
			

			
			// Icons are unlocked only when the last group of a started multi-spin stops, after the
			// wild reel stop action.
			if (CurrentResponse.AdditionalData != null
				&&(CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinsStarted && 
				(CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinCounter ==
				(CurrentResponse.AdditionalData as InternalMultiSpinGroup).Groups.Count - 1) actions.Add(_game161WildReelComponent.UnlockIcons(SlotApi.GetLockedPositions()));

			return new SequenceAction(actions);

		}
	}
}
