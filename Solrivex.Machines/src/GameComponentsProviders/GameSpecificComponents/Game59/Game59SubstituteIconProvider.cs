/*
 * Builds an animated symbol substitution that runs when the game state machine enters its big-win
 * state. The constructor gets the reels engine, icon, sound and state-machine services from the
 * container and registers three entity systems. It then either puts the substitution in front of
 * the big-win enter action or, in strategy mode, gives the built action to the win-line strategy
 * provider on each entry. SubstituteAction reads the current response's special symbol groups
 * whose type equals the marker. For each position it places a new entity, shows it (animated if
 * possible), hides the old one and refreshes the entity cache. Groups play in parallel, and so do
 * the positions within a group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
	using Index = Pulse.Entities.Index;
	public class Game59SubstituteIconProvider : GameComponentProvider
	{
		protected readonly IIconModel _iconModel;
		protected readonly List<SubstituteIconItem> _substituteSymbols;

		protected readonly global::ReelEngine.GameComponents.ReelsEngine ReelEngine;
		protected readonly ReelsSlotGameParams ReelsSlotGameParams;
		protected readonly IconAnimationHelper IconAnimationHelper;
		protected readonly IIconsSoundModel _iconSoundModel;
		protected readonly IReelSoundModel _reelsSoundModel;
		protected readonly bool _allowPartialSubstitution;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly Index substituteIndex;
		/// <summary>
		/// Called with the candidate item, the group's SymbolId and the group's position count; the
		/// first item for which it returns true is used.
		/// </summary>
		protected readonly Func<SubstituteIconItem, int?, int, bool> _searchIconRule;
		protected readonly bool _takeFirstSubstituteIconIfNull;
		protected readonly ServiceContainer _container;
		/// <summary>
		/// When true, the original entity is hidden as soon as its replacement shows; when false,
		/// originals stay visible until every position in the group has finished.
		/// </summary>
		protected readonly bool _hideBeforeAnimation;
		protected readonly string _soundName;
		protected readonly bool _playSubstituteSound;

		public Game59SubstituteIconProvider(ServiceContainer container,
			List<SubstituteIconItem> substituteSymbols,
			bool allowPartialSubstitution = false,
			string marker = "ReplaceSymbol",
			string substituteStateName = "anim",
			Func<SubstituteIconItem, int?, int, bool> searchIconRule = null,
			bool takeFirstSubstituteIconIfNull = true,
			bool useInStrategy = false,
			bool hideBeforeAnimation = true,
			string soundName = null,
			bool playSubstituteSound = true) : base(container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			var engine = container.GetService<ISlotGame>();
			ReelsSlotGameParams = (engine.GameParams as ReelsSlotGameParams);
			ReelEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_iconModel = container.GetService<IIconModelProvider>().IconModel;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			IconAnimationHelper = ReelEngine.IconAnimationHelper;
			_substituteSymbols = substituteSymbols;
			_allowPartialSubstitution = allowPartialSubstitution;
			_hideBeforeAnimation = hideBeforeAnimation;
			_soundName = soundName;
			_playSubstituteSound = playSubstituteSound;

			CreateSystems(marker);

			// The default rule only compares SymbolId and ignores the position count.
			_searchIconRule = searchIconRule ?? ((item, symbolId, positionsCount) => item.SymbolId == symbolId);
			_takeFirstSubstituteIconIfNull = takeFirstSubstituteIconIfNull;

			//Subscribe for SpecialSymbolGroutp for substitute into BigWin or in Strategy
			var state = _gameStateMachine as Game59GameStateMachine<ISpinResponse>;
			// If the state machine is not the Game59 type, nothing is subscribed, so this class
			// never triggers a substitution itself.
			if (state != null)
			{
				if (useInStrategy)
				{
					// The action is rebuilt on every entry because it depends on the response
					// current at that moment.
					state.ShowBigWin.Entered += () => RegularSpinsOnEntered(marker, substituteStateName);
				}
				else
				{
					// Wraps the existing enter action once, at construction, so the substitution
					// plays first and the previous enter action (or an empty one) follows. The
					// LazyAction defers building until the action runs, when CurrentResponse holds
					// the new spin.
					state.ShowBigWin.EnterAction = new SequenceAction(new AbstractAction[]
					{
							new LazyAction(() => SubstituteAction(_gameStateMachine.CurrentResponse, marker, substituteStateName)),
							state.ShowBigWin.EnterAction ?? new EmptyIntervalAction()
					});
				}
			}
		}

		private void RegularSpinsOnEntered(string marker, string substituteStateName)
		{
			var strategyProvider = _container.GetService<IWinLineStrategyProvider>() as RegularWinLineWithSubstituteStrategyProvider;

			var substituteAnimation = SubstituteAction(_gameStateMachine.CurrentResponse, marker, substituteStateName);

			// An empty result is stored as null rather than as a no-op action.
			strategyProvider.SubstituteAnimationAction = substituteAnimation is EmptyIntervalAction ? null : substituteAnimation;
		}

		private void CreateSystems(string marker)
		{
			// The marker handed to the removal system is the same string that SubstituteAction
			// uses as the type of every entity it creates, because only groups whose Type equals
			// the marker are processed. The two cleanup systems share update order 601, which
			// differs from the substitute system's 100.
			var substituteSystem = new SubstituteIconSystem(ReelEngine.EntityEngine)
			{
				UpdateOrder = 100
			};
			substituteSystem.Register();

			var entityRemovalSystem = new EntityRemovalSystem(ReelEngine.EntityEngine, ReelEngine.InternalConfig, marker)
			{
				UpdateOrder = 601
			};
			entityRemovalSystem.Register();

			var restoreVisibilitySystem = new VisibilityRestoreSystem(ReelEngine.EntityEngine, ReelEngine.EntityCacheHolder, ReelEngine.InternalConfig)
			{
				UpdateOrder = 601
			};
			restoreVisibilitySystem.Register();
		}

		/// <summary>
		/// Override hook that runs before a group's position actions start; the base version does
		/// nothing.
		/// </summary>
		protected virtual AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
		{
			return new EmptyIntervalAction();
		}

		protected virtual AbstractAction SubstituteAction(ISpinResponse response, string marker, string substituteStateName)
		{
			// Without a queen_1 to queen_4 group the whole substitution is skipped. When the group
			// list is null this check passes, and the null-conditional below returns an empty
			// action.
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups.All(g => g.Type != "queen_1" && g.Type != "queen_2" && g.Type != "queen_3" && g.Type != "queen_4"))
				return new EmptyIntervalAction();

			List<AbstractAction> actions = new List<AbstractAction>();

			var specialSymbols = response.SpecialSymbolGroups?.Where(p => p.Type == marker);
			if (specialSymbols != null)
			{
				foreach (var symbolGroup in specialSymbols)
				{
					var symbolActions = new List<AbstractAction>();
					var substitutedEntities = new List<Entity>();

					for (int k = 0; k < symbolGroup.Positions.Count; k++)
					{
						int? position = symbolGroup.Positions[k];
						// Positions are laid out row by row across reels. With 5 reels, position
						// 12 gives reel 12 % 5 = 2 and row 12 / 5 = 2.
						int reelIndex = (int)(position % ReelEngine.ReelConfig.ReelCount);
						int symbolIndex = (int)(position / ReelEngine.ReelConfig.ReelCount);
						var drawId = IconAnimationHelper.GetDrawIndexes(position.GetValueOrDefault()).FirstOrDefault();
						// The match depends only on the group, so every position in the group gets
						// the same item.
						var proper = _substituteSymbols.FirstOrDefault(x => _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));

						if (_takeFirstSubstituteIconIfNull)
						{
							// Falls back to the first configured item; an empty list makes First
							// throw.
							proper = proper ?? _substituteSymbols.First();
						}

						if (proper != null)
						{
							var newDescr = proper.IconDescr;
							var oldDescr = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
							// A drawn icon with no long-icon description counts as one cell tall.
							var oldDescrSize = oldDescr?.Length ?? 1;
							var newDescrSize = newDescr.Length;

							// The stopped reel entity is used when shrinking, when partial
							// substitution is allowed, or when originals are not hidden early.
							// Otherwise the animation helper's entity is used. Only this entity's
							// position is copied and, later, it may be hidden.
							var substitutedEntity = oldDescrSize > newDescrSize || _allowPartialSubstitution || !_hideBeforeAnimation
								? ReelEngine.GetStopedEntities(reelIndex, symbolIndex).FirstOrDefault()
								: IconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault();
							var hiddedEntity = IconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault();
							substitutedEntities.Add(substitutedEntity);
							var entityPosition = substitutedEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));

							// When the new icon is smaller, every position reuses the same
							// IconIndex. Otherwise each position takes the next index, so
							// IconIndex 40 over three positions gives 40, 41 and 42.
							drawId = oldDescrSize > newDescrSize ? newDescr.IconIndex : newDescr.IconIndex + k;

							var animActions = new List<AbstractAction>();
							var entity = ReelEngine.CreateEntity(reelIndex, symbolIndex, drawId, symbolGroup.Type);
							var animNodes = _iconModel.GetAnimIcon(drawId);

							// The position and an invisible state are set before Register, so the
							// entity never appears at a default spot.
							animActions.Add(new FuncIntervalAction(() => entity.AddComponent("Position", entityPosition), true));
							animActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", false), true));
							animActions.Add(new FuncIntervalAction(() => entity.Register(), true));

							// The animation runs only if some anim node's state machine defines
							// the requested state; otherwise the new icon simply appears.
							if (animNodes != null && animNodes.Any(icon => icon.StateMachine != null && icon.StateMachine.FindStateById(substituteStateName) != null))
							{
								animActions.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(entity, substituteStateName), false));
								animActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true), true));

								if (_hideBeforeAnimation)
								{
									animActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false), true));
								}

								// Waits for the animation's length before stopping it, so later
								// steps in the sequence follow the full animation.
								animActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(entity, substituteStateName)));
								animActions.Add(new FuncIntervalAction(() => ReelEngine.StopAnimation(entity, substituteStateName), true));
								// Sound actions go into the group-level parallel list, not this
								// sequence, so they start alongside the position animations.
								ProcessSubstitudeSymbolSounds(symbolActions, drawId);
							}
							else
							{
								animActions.Add(new FuncIntervalAction(() => entity.AddComponent("Visible", true), true));

								if (_hideBeforeAnimation)
								{
									animActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false), true));
								}
							}

							// The last step replaces the cache entries with the new entity after
							// it is visible.
							animActions.Add(new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
							symbolActions.Add(new SequenceAction(animActions));
						}
					}

					// Per group: the hook, then all positions in parallel, then (only when
					// originals were not hidden early) the stored entities are hidden together.
					actions.Add(new SequenceAction(PreSubstituteAction(symbolGroup), new ParallelAction(symbolActions),
						new FuncIntervalAction(() =>
						{
							if (!_hideBeforeAnimation)
							{
								substitutedEntities.ForEach(e => e.AddComponent("Visible", false));
							}
						}, true)));
				}

				return new ParallelAction(actions);
			}
			return new EmptyIntervalAction();
		}

		/// <summary>
		/// A configured sound name takes priority over the per-icon sound for drawId. Stopping
		/// before playing restarts a sound that is already playing.
		/// </summary>
		protected virtual void ProcessSubstitudeSymbolSounds(List<AbstractAction> symbolActions, int drawId)
		{
			if (_playSubstituteSound)
			{
				if (!string.IsNullOrEmpty(_soundName))
				{
					var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);
					symbolActions.Add(new StopSoundAction(soundInstance));
					symbolActions.Add(new PlaySoundAction(soundInstance));
				}
				else
				{
					symbolActions.Add(new StopSoundAction(_iconSoundModel.GetIconSound(drawId)));
					symbolActions.Add(new PlaySoundAction(_iconSoundModel.GetIconSound(drawId)));
				}
			}
		}
	}
}
