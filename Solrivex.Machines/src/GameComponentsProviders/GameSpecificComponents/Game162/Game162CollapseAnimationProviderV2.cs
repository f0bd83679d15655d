/*
 * Animates the collapse cascade of a slot game in two steps, one for each state it hooks into.
 * When the begin-collapse state is entered, it plays the win and bang effects, the pay-item popup,
 * the multiplier animation and the per-icon collapse animations, then strips the winning icons'
 * entities from the engine cache. When the collapse state is entered, surviving icons drop over
 * the emptied cells, and then icons from the hidden entity pools fall into the freed top cells.
 * Both state actions are built from the state machine's current response at the moment the state
 * is entered. Cells are addressed by a flat position equal to line times ReelCount plus reel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
	internal class Game162CollapseAnimationProviderV2 : GameComponentProvider
	{
		private readonly IIconEnumerator _iconEnumerator;
		private readonly IReelSoundModel _reelSoundModel;
		private readonly CollapsingGameConfig _gameConfig;
		private readonly CollapseReelsEngineV2 _reelsEngine;
		private readonly IconAnimationHelper _iconAnimationHelper;
		private readonly bool _playBangSound;
		private readonly bool _playCollapseSound;
		private readonly GameTimeAccelerationProvider _fastSpinsProvider;

		private readonly Game162MultipliersController _multipliersController;
		private Game162PayItemController _payItemController; 
		
		// ReSharper disable once FunctionComplexityOverflow
		public Game162CollapseAnimationProviderV2(ServiceContainer container, bool playBangSound, bool playCollapseSound)
			: base(container)
		{
			var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_gameConfig = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
			_reelsEngine = (CollapseReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
			_multipliersController = container.GetService<Game162MultipliersController>();
			_payItemController = container.GetService<Game162PayItemController>();
			_iconAnimationHelper = _reelsEngine.IconAnimationHelper;
			_playBangSound = playBangSound;
			_playCollapseSound = playCollapseSound;

			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

			// The LazyAction defers building until state entry, so it reads the win lines of the
			// response current at that moment rather than at construction.
			gameStateMachine.BeginCollapseState.EnterAction = new SequenceAction(new LazyAction(() => BuildBangAction(gameStateMachine.CurrentResponse.WinLines)));

			// After the collapse sequence, the state action also waits on the engine's
			// SlotCollapsed condition.
			gameStateMachine.CollapseState.EnterAction = new SequenceAction(
				new LazyAction(() => CollapseAction(gameStateMachine.CurrentResponse)),
				new ConditionIntervalAction(_reelsEngine.SlotCollapsed).WithDuration(-1)
			);
		}

		private AbstractAction CollapseAction(ISpinResponse response)
		{
			// Only responses whose AdditionalData is an InternalCollapsingSpecGroup animate
			// anything; all others get an empty action.
			var group = response.AdditionalData as InternalCollapsingSpecGroup;
			if (null != group)
			{
				var actions = new List<AbstractAction>();
				// Bang positions come from the response's win lines, or from the current round's
				// lines when the response has none; with neither, nothing falls.
				var bangPositions = response.WinLines.Count > 0 ? response.WinLines.GetPositions() : group.CurrentRound.WinLines?.GetPositions() ?? new List<int>();

				// These closures run later, after response.WinLines is overwritten below, which is
				// why bangPositions is captured first.
				var fallDownCurrentReels = new FuncIntervalAction(() => FallDownCurrentReels(bangPositions));
				var fallDownNewReels = new FuncIntervalAction(() => FallDownNewReels(group.CurrentRound.Positions, group.CurrentRound.NewReels));
				/* The response's win lines are replaced with the current round's win lines,
				 * which hold the correct data after the current reels have fallen down */
				response.WinLines = group.CurrentRound.WinLines ?? new List<Line>();
				// A silent placeholder stands in when the collapse sound is off, so the parallel
				// step keeps the same shape.
				AbstractAction collapseActions = new EmptyIntervalAction();
				if (_playCollapseSound)
				{
					collapseActions = new PlaySoundAction(_reelSoundModel.GetSoundInstance("collapse"));
				}

				// Survivors fall first and new icons drop afterwards, together with the collapse
				// sound.
				actions.Add(
					new SequenceAction(
						fallDownCurrentReels,
						new ParallelAction(fallDownNewReels, collapseActions)
					));

				// The collapsing counter is bumped only after the fall animations finish; the
				// round-start delay from config follows it.
				actions.Add(new FuncIntervalAction(() => group.CollapsingCounter++, true));
				actions.Add(new EmptyIntervalAction(_gameConfig.RegularSpinCollapsingConfig.CollapsingParameters.RoundFallingStartDelay));

				return new SequenceAction(actions);
			}
			
			return new EmptyIntervalAction();
		}

		private AbstractAction BuildBangAction(List<Line> winLines)
		{
			var bangPositions = winLines.GetPositions();
			var allActions = new List<AbstractAction>();
			var bangActions = new List<AbstractAction>();
			if (_playBangSound)
			{
				var winLineActionProvider = Container.GetService<IWinLineActionProvider>();
				// Sound actions are created only for the first win line, and the regular win sound
				// is preferred over the wild one.
				winLineActionProvider.CreateActions(winLines.FirstOrDefault(), "anim");
				var sound = winLineActionProvider.WinLineRegularSoundAction ?? winLineActionProvider.WinLineWildSoundAction;
				// Stopping before playing restarts the bang sound if an earlier instance is still
				// sounding.
				var seq = new SequenceIntervalAction(
					new StopSoundAction(_reelSoundModel.GetSoundInstance("bang")),
					new PlaySoundAction(_reelSoundModel.GetSoundInstance("bang")));

				allActions.Add(seq);
				if (null != sound)
					bangActions.Add(sound);
			}

			var moveActions = new List<AbstractAction>();
			foreach (int position in bangPositions)
			{
				int closurePosition = position;
				var collapsDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "collapse");
				var bangDuration = _iconAnimationHelper.GetMaxAnimDuration(closurePosition, "anim");
				
				bangActions.Add(
					new ParallelIntervalAction(
						new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "anim", true)),
						new EmptyIntervalAction(bangDuration))
					);
				
				allActions.Add(
					new ParallelIntervalAction(
						new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(closurePosition, "collapse", true)),
						new EmptyIntervalAction(collapsDuration))
					);

				// Because this reset runs inside the loop, any non-empty bang list ends up as one
				// empty action in fast spins, dropping the win sound and every "anim" step; with
				// no positions the list keeps the sound.
				if (_fastSpinsProvider.IsFastSpinsEnabled)
				{
					bangActions = new List<AbstractAction>();
					bangActions.Add(new EmptyIntervalAction());
				}
				
				// Once animations end, each banged cell's animation and sound entities are hidden,
				// and the helper's entities are removed from the cache with their collapse
				// animation stopped.
				moveActions.Add(new FuncIntervalAction(() =>
				{
					int line = _iconAnimationHelper.GetLineIndex(closurePosition);
					int reel = _iconAnimationHelper.GetReelIndex(closurePosition);
					var animEntities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reel, line, false);
					animEntities.ForEach(e => { _reelsEngine.HideAnimEntity(e); });
					animEntities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reel, line, false);
					animEntities.ForEach(e => { _reelsEngine.HideSoundEntity(e); });
					animEntities = _iconAnimationHelper.GetEntities(closurePosition);
					animEntities.ForEach(e =>
					{
						_reelsEngine.EntityCacheHolder.RemoveEntity(reel, line, e);
						_iconAnimationHelper.StopAnimOnEntity(e, "collapse", true);
					});
				}, true));
			}

			// The steps run in order: bang effects, pay-item popup, multipliers alongside collapse
			// animations, then entity removal.
			var bangAction = new SequenceAction(
				new ParallelAction(bangActions),
				this._payItemController.EndFreeSpinsPopupSlotActions(),				
				new ParallelAction(
						this._multipliersController.MultipliersAction(),
						new ParallelAction(allActions)),
				new ParallelAction(moveActions));

			return bangAction;
		}

		private void FallDownNewReels(List<int> positions, List<int> newReels)
		{
			for (var line = (int)_reelsEngine.ReelConfig.LineCount - 1; line >= 0; line--)
			{
				for (var reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
				{
					int position = (int)(line * _reelsEngine.ReelConfig.ReelCount) + reelIndex;
					if (positions.Contains(position))
					{
						// newReels runs parallel to positions, so a position's index in positions
						// selects its drawable index.
						var drawIndex = newReels[positions.IndexOf(position)];
						int reel = _iconAnimationHelper.GetReelIndex(position);
						int visibleLine = _iconAnimationHelper.GetLineIndex(position);
						// Each new cell takes the last entity from its reel's hidden pool, so the
						// pool must hold at least as many entities as that reel has new cells.
						var entity = _reelsEngine.HiddenAnimationEntities[reel].Last();
						_reelsEngine.HiddenAnimationEntities[reel].Remove(entity);

						var soundEntity = _reelsEngine.HiddenSoundEntities[reel].Last();
						_reelsEngine.HiddenSoundEntities[reel].Remove(soundEntity);
						FallDownEntity(entity, reel, visibleLine, drawIndex);
						// When the sound and animation entity are the same object, it is moved
						// only once.
						if (!soundEntity.Equals(entity))
						{
							FallDownEntity(soundEntity, reel, visibleLine, drawIndex);
						}
					}
				}
			}

			// The hidden pools are rebuilt after they have been drained.
			_reelsEngine.InitHiddenEntities();
		}

		/// <summary>
		/// Sets the entity's drawable, records it in the icon enumerator, registers it in the cache
		/// at the target line, and moves it there at the collapse speed with the reel's stop
		/// easing.
		/// </summary>
		private void FallDownEntity(Entity entity, int reel, int line, int drawIndex)
		{
			entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawIndex);
			_iconEnumerator.SetWinIndex(reel, line, drawIndex);
			_reelsEngine.EntityCacheHolder.AddEntity(reel, line, false, entity);
			_reelsEngine.MoveEntityTo(entity, line, new Vector2D(0, _gameConfig.RegularSpinConfig.CollapseSpinSpeed), _gameConfig.RegularSpinConfig.AccelerationDuration, _reelsEngine.ReelConfig.GetStopEasing(reel));
		}

		private void FallDownCurrentReels(List<int> bangPositions)
		{
			for (int reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
			{
				for (int lineIndex = (int) _reelsEngine.ReelConfig.LineCount - 1, counter = 0; lineIndex >= 0; lineIndex--)
				{
					var closureReelIndex = reelIndex;
					var closureLineIndex = lineIndex;
					int position = lineIndex * (int) _reelsEngine.ReelConfig.ReelCount + reelIndex;
					// Banged cells are not moved; they only increase the drop distance for the
					// cells above.
					if (bangPositions.Contains(position))
					{
						counter++;
						continue;
					}

					// Cells below the lowest bang have counter zero and stay put.
					if (counter > 0)
					{
						int closureCounter = counter;
						var animationEntities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(reelIndex, lineIndex, false);
						var soundEntities = _reelsEngine.EntityCacheHolder.GetSoundEntities(reelIndex, lineIndex, false);
						animationEntities.Union(soundEntities).ForEach(entity =>
							{
								entity.AddComponent("SkipStopbehavior", true);
								// A surviving icon keeps its current drawable index; only its line
								// changes.
								var updateDrawIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
								FallDownEntity(entity, closureReelIndex, closureLineIndex + closureCounter, updateDrawIndex);
							}
						);

						// The helper's entities are re-keyed in the cache from the old cell to the
						// destination cell.
						var entities = _iconAnimationHelper.GetEntities(position);
						entities.ForEach(entity =>
						{
							_reelsEngine.EntityCacheHolder.RemoveEntity(closureReelIndex, closureLineIndex, entity);
							_reelsEngine.EntityCacheHolder.ReplaceEntity(closureReelIndex, closureLineIndex + closureCounter, entity);
						});
					}
				}
			}
		}
	}
}
