/*
 * Places frozen wild entities at every position in the marker's special symbol groups. Newly
 * created entities play a show animation and their icon sound. Unlike the other wild providers,
 * the systems and state machine hooks are set up in Initialize rather than in the constructor. At
 * Stop, an overridable pre-frozen action runs in parallel with the wild action, ahead of the
 * existing Stop action. Free-spins recovery places wilds without animation, and the
 * end-of-free-spins popup removes all marked entities. A cell that already holds an entity is not
 * animated again.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
	using System.Collections.Generic;
	using System.Linq;
	using Pulse;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Pulse.Entities;
	using Solrivex.Machines.Slots.Common;
	using Solrivex.Machines.Slots.ReelsEngine;
	using reelengine.pcl.EntitySystems;
	using ReelEngine.NetAPI;
	using ReelEngine.GameComponents;
	using ReelEngine.Utils;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.Actions.Infra;
	using ReelEngine.GameStateMachine;
	using ReelEngine.DefaultGame.GameComponentsProviders;

	public class FrozenWildAnimationProvider : GameComponentProvider
	{
		/// <summary>
		/// A second marker, passed alongside the configurable one whenever entities are looked up
		/// or created.
		/// </summary>
		protected const string FrozenWildClientMarker = "FrozenWildClientMarker";

		protected readonly List<int> _drawableAnimationIndexes;
		protected readonly ReelsEngine _reelEngine;
		protected readonly IconAnimationHelper _iconAnimationHelper;
		protected readonly IIconsSoundModel _iconSoundModel;
		protected readonly string _marker;
		protected readonly int _preFrozenActionDuration;
		protected readonly string _iconShowState;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly bool _animateIcon;
		/// <summary>
		/// When set, the background sound is paused while a new wild animates and resumed once its
		/// sequence ends.
		/// </summary>
		protected bool _pauseBgSound;

		protected readonly BaseSlotSoundController _slotSoundController;

		public FrozenWildAnimationProvider(
			ServiceContainer container,
			List<int> drawableAnimationIndexes,
			string marker = "FrozenWild",
			bool animateIcon = true,
			int preFrozenActionDuration = 0,
			string iconShowState = "anim",
			bool pauseBgSound = false) : base(container)
		{
			_pauseBgSound = pauseBgSound;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_drawableAnimationIndexes = drawableAnimationIndexes;
			_reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelsEngine;
			_iconAnimationHelper = _reelEngine.IconAnimationHelper;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_slotSoundController = container.GetService<BaseSlotSoundController>();
			_preFrozenActionDuration = preFrozenActionDuration;
			_iconShowState = iconShowState;
			_animateIcon = animateIcon;
			_marker = marker;
		}

		/// <summary>
		/// The systems and hooks are created only after base initialization, because the
		/// constructor only stores services.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			CreateSystems(_marker);
			AttachActionsToGameStateMachine();
		}

		protected virtual void AttachActionsToGameStateMachine()
		{
			_gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.RemoveEntitiesByFilter(_marker);

			// Recovery places wilds without animation, ahead of the existing recovery action or a
			// zero-length one.
			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
				new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, false)),
				_gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
			// The pre-frozen and wild actions start together. By default PreFrozenAntion is a
			// zero-length empty action.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(
				new LazyAction(() => new ParallelAction(
					PreFrozenAntion(_gameStateMachine.CurrentResponse),
					WildAction(_gameStateMachine.CurrentResponse, _animateIcon))),
				_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
		}

		protected virtual AbstractAction PreFrozenAntion(ISpinResponse currentResponse)
		{
			return new EmptyIntervalAction(0);
		}

		private void CreateSystems(string marker)
		{
			var removalsSystem = new RemoveComponentsSystem(_reelEngine.EntityEngine, _marker, "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 };
			removalsSystem.Register();

			// The cache system is keyed on the marker component's index and uses AddAsEquitable
			// for both modes.
			var cacheUpdateSystem = new UpdateEntityCacheSystem(
				_reelEngine.EntityEngine,
				_reelEngine.EntityCacheHolder,
				new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
				UpdateEntityCacheMode.AddAsEquitable,
				UpdateEntityCacheMode.AddAsEquitable)
			{ UpdateOrder = 501 };

			cacheUpdateSystem.Register();
		}

		protected virtual AbstractAction WildAction(ISpinResponse response, bool animated)
		{
			var symbols = GetSymbols(response);
			if (symbols != null && symbols.Any())
			{
				var wildActions = new List<AbstractAction>();
				// Positions from all matching groups are flattened and paired with every animation
				// index, giving one entity per index and cell.
				var positions = symbols.SelectMany(s => s.Positions);
				foreach (var drawableAnimationIndex in _drawableAnimationIndexes)
				{
					foreach (var position in positions)
					{
						// Row-major: with 5 reels, position 7 is reel 2, row 1.
						var x = (int)(position % _reelEngine.ReelConfig.ReelCount);
						var y = (int)(position / _reelEngine.ReelConfig.ReelCount);

						var entity = _reelEngine.GetEntity(x, y, drawableAnimationIndex, _marker, FrozenWildClientMarker);
						// Only cells without an existing entity get an action, so wilds left from
						// earlier spins are not touched.
						if (entity == null)
						{
							entity = _reelEngine.CreateEntity(x, y, drawableAnimationIndex, _marker, FrozenWildClientMarker);
							var offset = _reelEngine.InternalConfig.ReelsOffset[x];
							entity.AddComponent("Position", new Vector2D(
								_reelEngine.ReelConfig.SymbolSize.X * x + offset.X,
								_reelEngine.ReelConfig.SymbolSize.Y * y + offset.Y));

							// Each new wild gets a three-step sequence: register and start the
							// animation, wait for the show state's duration (0 when not animated),
							// then stop the animation. The duration is measured here, before the
							// entity is registered.
							wildActions.Add(new SequenceAction(
								new FuncIntervalAction(() =>
								{
									// Registration happens in the sequence's first step, so the
									// entity joins the engine when the action runs, not when it is
									// built.
									entity.Register();

									if (animated)
									{
										if (_pauseBgSound)
										{
											_slotSoundController.PauseBackgroundSound();
										}

										_reelEngine.StartAnimation(entity, _iconShowState);
										_iconSoundModel.GetIconSound(drawableAnimationIndex).Play();
									}
								}, doActionOnEnd: true),
								new EmptyIntervalAction(animated ? _iconAnimationHelper.GetEntityAnimDuration(entity, _iconShowState) : 0),
								new FuncIntervalAction(() =>
								{
									// The animation is stopped even when it was never started. The
									// background sound is resumed whenever pausing is enabled.
									_reelEngine.StopAnimation(entity, _iconShowState);

									if (_pauseBgSound)
									{
										_slotSoundController.PlayBackgroundSound();
									}
								}, doActionOnEnd: true)));
						}
					}
				}

				// The delay applies only when animated. With no new entities, the method falls
				// through to a zero-length action.
				if (wildActions.Any())
				{
					return new SequenceAction(
						new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0),
						new ParallelAction(wildActions));
				}
			}

			return new EmptyIntervalAction(0);
		}

		/// <summary>
		/// Returns null when the response has no special symbol groups.
		/// </summary>
		protected IEnumerable<SpecialSymbolGroup> GetSymbols(ISpinResponse response) =>
			response.SpecialSymbolGroups?.Where(p => p.Type == _marker);
	}
}
