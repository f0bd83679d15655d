/*
 * Animates wilds that move from one cell to another between spins. When the reels are stopping,
 * each wild group of the marker type gets an entity at its previous cell. That entity plays a
 * direction-named animation and is tagged with its cell offset to the new cell, for the registered
 * bounce system to read. The constructor hooks the state machine so that the action runs animated
 * at Stopping and without animation at free-spins recovery. Marked entities are removed when the
 * free-spins end popup opens.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
	using System.Linq;

	using Pulse;
	using Pulse.Actions;
	using Pulse.Entities;
	using Pulse.Actions.Interval;

	using Machines.Slots.ReelsEngine;
	using Machines.Slots.ReelsEngine.Systems;

	using reelengine.pcl.EntitySystems;
	using ReelEngine.NetAPI;
	using ReelEngine.GameComponents;
	using ReelEngine.GameStateMachine;
	using ReelEngine.Utils;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.Actions.Infra;
	using ReelEngine.DefaultGame.GameComponentsProviders;

	internal class BouncingWildAnimationProvider : GameComponentProvider
	{
		private readonly ReelsEngine _reelEngine;
		private readonly IconAnimationHelper _iconAnimationHelper;
		private readonly IIconModel _iconModel;

		private readonly int[] _drawableAnimationIndexes;
		private readonly string _marker;
		private readonly IIconsSoundModel _iconSoundModel;

		/// <summary>
		/// Each extra int is an icon animation index, and every wild position gets one entity per
		/// index.
		/// </summary>
		public BouncingWildAnimationProvider(ServiceContainer container, string marker = "bouncingWild", params int[] drawableAnimationIndexes) : base(container)
		{
			var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_drawableAnimationIndexes = drawableAnimationIndexes;
			_reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
			_iconAnimationHelper = _reelEngine.IconAnimationHelper;
			_iconModel = container.GetService<IIconModelProvider>().IconModel;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_marker = marker;

			CreateSystems(marker);

			gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.RemoveEntitiesByFilter(_marker);

			// The wild action is placed ahead of the existing Stopping action. The response is
			// read inside the lambda, not here in the constructor.
			gameStateMachine.Stopping.EnterAction = new SequenceAction(
				new LazyAction(() => WildAction(gameStateMachine.CurrentResponse)),
				gameStateMachine.Stopping.EnterAction);
			// Recovery passes false, so restored wilds are only placed and not animated. If there
			// is no existing recovery action, a zero-length empty action takes its place.
			gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
				new LazyAction(() => WildAction(gameStateMachine.CurrentResponse, false)),
				gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
		}

		private void CreateSystems(string marker)
		{
			// The UpdateOrder values 101, 501 and 20000 set the relative order of these three
			// systems. The bounce system is given the highest value.
			var removalsSystem = new RemoveComponentsSystem(_reelEngine.EntityEngine, _marker, "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 };
			removalsSystem.Register();
			var bounceSystem = new BounceWildSystem(_reelEngine.EntityEngine, _reelEngine.InternalConfig) { UpdateOrder = 20000 };
			bounceSystem.Register();
			var cacheUpdateSystem = new UpdateEntityCacheSystem(
				_reelEngine.EntityEngine,
				_reelEngine.EntityCacheHolder,
				new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
				UpdateEntityCacheMode.Skip,
				UpdateEntityCacheMode.Skip) { UpdateOrder = 501 };

			cacheUpdateSystem.Register();
		}

		private AbstractAction WildAction(ISpinResponse response, bool animate = true)
		{
			var exandAction = new EmptyIntervalAction();
			var symbols = response.SpecialSymbolGroups;
			var symbol = symbols?.FirstOrDefault(p => p.Type == _marker);
			if (symbol != null)
			{
				// On a wild's first appearance there are no previous positions, so they default to
				// the current ones. That gives a zero offset and the "show" state.
				symbol.PreviousPositions = symbol.PreviousPositions ?? symbol.Positions;
				foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
				{
					for (var i = 0; i < symbol.Positions.Count; i++)
					{
						var drawablePosition = symbol.Positions[i].GetValueOrDefault();

						var reelIndex = (int)(drawablePosition % _reelEngine.ReelConfig.ReelCount);
						var lineIndex = (int)(drawablePosition / _reelEngine.ReelConfig.ReelCount);

						// A negative previous position is clamped to 0, the top-left cell.
						// PreviousPositions is indexed in step with Positions, so it must have at
						// least as many entries.
						var prevDrawablePosition = symbol.PreviousPositions[i].GetValueOrDefault() >= 0
							? symbol.PreviousPositions[i].GetValueOrDefault()
							: 0;

						var prevReelIndex = (int)(prevDrawablePosition % _reelEngine.ReelConfig.ReelCount);
						var prevLineIndex = (int)(prevDrawablePosition / _reelEngine.ReelConfig.ReelCount);

						var stateName = GetDirectionState(reelIndex, lineIndex, prevReelIndex, prevLineIndex);

						// The entity is looked up and created at the previous cell, because the
						// bounce starts where the wild was.
						var entity = _reelEngine.GetEntity(prevReelIndex, prevLineIndex, drawableAnimationIndex, _marker);
						if (entity == null)
						{
							entity = _reelEngine.CreateEntity(prevReelIndex, prevLineIndex, drawableAnimationIndex, _marker);
							var offset = _reelEngine.InternalConfig.ReelsOffset[prevReelIndex];
							// The pixel position is symbol size times cell index plus that reel's
							// own offset. For example, width 200, reel 2 and offset.X 10 give x =
							// 410.
							entity.AddComponent("Position", new Vector2D(
								_reelEngine.ReelConfig.SymbolSize.X * prevReelIndex + offset.X,
								_reelEngine.ReelConfig.SymbolSize.Y * prevLineIndex + offset.Y));
							entity.Register();
						}

						if (animate)
						{
							_reelEngine.StartAnimation(entity, stateName);
							_iconSoundModel.GetIconSound(drawableAnimationIndex).Play();
							// Duration is overwritten on every pass, so the returned action lasts
							// as long as the last animated entity's state. Each entity adds its
							// own Done handler, which stops its sound and animation.
							exandAction.Duration = _iconAnimationHelper.GetEntityAnimDuration(entity, stateName);
							exandAction.Done += () =>
							{
								_iconSoundModel.GetIconSound(drawableAnimationIndex).Stop();
								_reelEngine.StopAnimation(entity, stateName);
							};
						}

						// This is the offset in cells from the old cell to the new one. For
						// example, moving from reel 1 to reel 2 on the same line gives (1, 0).
						entity.AddComponent("BouncingPosition",
							new Vector2D(reelIndex - prevReelIndex, lineIndex - prevLineIndex));
					}
				}
			}

			return exandAction;
		}

		/// <summary>
		/// Horizontal movement takes precedence over vertical: moving right and down returns
		/// "right". Equal cells return "show".
		/// </summary>
		private string GetDirectionState(int reelIndex, int lineIndex, int prevReelIndex, int prevLineIndex)
		{
			var state = "show";
			if (reelIndex > prevReelIndex)
			{
				state = "right";
			}
			else if (prevReelIndex > reelIndex)
			{
				state = "left";
			}
			else if (lineIndex > prevLineIndex)
			{
				state = "bot";
			}
			else if (prevLineIndex > lineIndex)
			{
				state = "top";
			}

			return state;
		}
	}
}
