/*
 * Sets up the Game62 wild "shot" feature and its end-of-free-spins popup.
 * Game62ShotAnimationProvider registers scene nodes with the shared AttachAnimationProvider,
 * adding the scatter bonus node once the Scatter state is entered. It also exposes that provider,
 * so Game62ChangeIconProvider can run its AttachedAction alongside each substitution.
 * Game62ChangeIconProvider builds one long action sequence at call time: a target scene over the
 * reels moves from cell to cell, and each cell holding a symbol of the requested marker gets a
 * shot, a substitute icon and a wild counter decrement. The popup provider only wires a view and a
 * controller onto the popup scene.
 */
using Pulse;
using Solrivex.Machines.Slots;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;
using Pulse.Entities;
using Pulse.Events;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.GameComponents;
using System;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse.Content;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game62
{
	/// <summary>
	/// Registers nodes with the AttachAnimationProvider while it is constructed.
	/// Game62ChangeIconProvider fetches this instance from the container and reads its Attach field
	/// while building substitution actions.
	/// </summary>
	public class Game62ShotAnimationProvider : GameComponentProvider
	{
			/// <summary>
			/// Shared attach provider; its AttachedAction is added to every hit's parallel
			/// substitution group.
			/// </summary>
			public AttachAnimationProvider Attach;

			public Game62ShotAnimationProvider(ServiceContainer container) : 
				base(container)
			{
				// The resources provider must be a SolrivexGameResourcesProvider; otherwise the
				// as-cast gives null and reading Footer below throws.
				var resourceProvider = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider);
				var freeSpinsScene = container.GetService<FreeSpinsLogoProvider>().LogoNode;
				Attach = container.GetService<AttachAnimationProvider>();

				Attach.RegisterToAttach(freeSpinsScene);
				Attach.RegisterToAttach(resourceProvider.Footer);
				Attach.RegisterToAttach(resourceProvider.SlotNode);


				var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
				// The Scatter enter action is replaced by a sequence that runs the previous enter
				// action first and then registers the bonus node. The bonus node is therefore read
				// from ScatterGameProvider on each Scatter entry, not during construction.
				gameStateMachine.Scatter.EnterAction = new SequenceAction(new List<AbstractAction> {
					gameStateMachine.Scatter.EnterAction,
					new FuncIntervalAction(() => {
						var bonusGame = container.GetService<ScatterGameProvider>().BonusNode;
						 Attach.RegisterToAttach(bonusGame);
						},true)
				});

			}
	}

		/// <summary>
		/// Replaces each special symbol of a marker with its substitute icon, driven by a target
		/// node that shoots at cells one by one. Going by the inline labels, the base arguments fix
		/// runOnce and removeFirstIcon to true and takeFirstSubstituteIconIfNull to false.
		/// </summary>
		public class Game62ChangeIconProvider : SubstituteIconProvider
		{
			protected int _reelsCount;
			protected int _preReelDelay;
			protected int _oneReelDelay;
			protected bool _changeDirection;
			private readonly Node _scene;
			/// <summary>
			/// Set by BuildMovingScene on each SubstituteAction call, read both while actions are
			/// built and later by the queued lambdas.
			/// </summary>
			private Pulse.Scene.Node _targetNode;
			/// <summary>
			/// Its AnimIconsHolder position is added to every entity position before the target is
			/// placed or moved, and its SlotNode hosts the target scene.
			/// </summary>
			IGameResourcesProvider _gameResourceProvider;

			public Game62ChangeIconProvider(ServiceContainer container,
				List<SubstituteIconItem> substituteIconItems,
				string substituteStateName = "anim",
				bool changeDirection = false) :
				base(
					container,
					substituteIconItems,
					false, //animateTheFirstReel
					"substituteIconGroup",
					substituteStateName,
					null,//animDoneStateName
					true,//runOnce
					false,//takeFirstSubstituteIconIfNull
					true,//removeFirstIcon
					null,
					true,
					false)
			{
				var reelsSlotGameParams = (container.GetService<reelengine.pcl.ISlotGame>() as BaseReelsSlotGame).SlotParams;
				_reelsCount = (int)reelsSlotGameParams.ReelsCount;
				_changeDirection = changeDirection;
				_gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

				//need to sinc initial value on every game rehresh
				_gameStateMachine.Init.Entered += () => {
							// Only the first ExtraSymbolsBank group's CollectCount is shown; if
							// the response has no such group, the counter keeps its current text.
							var wildSymbol =  _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x=> x.Type == "ExtraSymbolsBank").ToList();
							if (wildSymbol != null && wildSymbol.Count > 0)
							{

								var wildText = _container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById<BitmapTextNode>("wild_counter");
								wildText.Text = wildSymbol.FirstOrDefault().CollectCount.ToString();
							}
						};
			}

			/// <summary>
			/// Builds the whole shot animation for one marker up front. Each step adds a
			/// show/move/pause sequence, then one shot-and-substitute sequence per matching group.
			/// After all steps come a final hide, a 300 pause and removal of the scene. Values such
			/// as counter indices are fixed at build time and captured by lambdas that run later.
			/// </summary>
			protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
			{
				 var wildText = _container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById<BitmapTextNode>("wild_counter");

				var random = new Random();
				var visitedPositions = new List<int>();
				var respinSpecs = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;

				if (respinSpecs != null && respinSpecs.RespinStarted)
				{
					return new EmptyIntervalAction(); //no substitute for bonus anim if respin has been started
				}

				var actionList = new List<AbstractAction>();

				var groups = CurrentResponse.SpecialSymbolGroups;
				var filteredSpecialSymbols = groups?.Where(p => p.Type == marker); //filter resonse by vurrent marker

				// With no groups for this marker, nothing is built; the target scene is not loaded
				// either, because BuildMovingScene runs after this check.
				if (filteredSpecialSymbols == null || filteredSpecialSymbols.Count() <= 0)
					return new EmptyIntervalAction();

				// Two cells per symbol, capped at the 15 cells: 3 groups give 6 steps, 8 groups
				// give 15.
				var TotalTargets = filteredSpecialSymbols.Count() * 2; //out possible travels

				if (TotalTargets >15)
					TotalTargets = 15;

				// Decremented once per hit below, and the step loop ends when it reaches zero.
				// With 3 groups the target may visit up to 6 cells but stops after building its
				// third hit.
				var icx = filteredSpecialSymbols.Count(); //hit counter is initial wild counter

				var Scene = BuildMovingScene();
				var zeroPosition = Vector2D.Zero;

				List<int> range = new List<int>();

				range.AddRange(Enumerable.Range(0, 15));

				// Trims 0..14 to TotalTargets candidate cells, never dropping cell 7 or any cell
				// of the marker's groups, so every hit cell stays reachable.
				range = removeItems(range, TotalTargets, filteredSpecialSymbols);

				for (int i = 0; i < TotalTargets; i++)
				{
					var seqList = new List<AbstractAction>();

					if (icx <= 0)
						break; //if all wilds shoted


					// Drops visited cells so that no cell is targeted twice.
					range = range.Where(q => !visitedPositions.Contains(q)).ToList();

					// The exclusive upper bound shrinks by one per visited cell. It matches the
					// list size when removeItems left exactly TotalTargets cells; if more were
					// left, only the leading cells can be drawn.
					var position = range.ElementAt(random.Next(0, TotalTargets - visitedPositions.Count));
				

					// The first step always uses cell 7, where BuildMovingScene already placed the
					// target, so no move is queued for it. Later steps never return to it because
					// it is marked visited.
					if (i == 0)
					{
						position = 7;
						visitedPositions.Add(7);
					}
					else
					{
						visitedPositions.Add(position);
					}

					// Cells are numbered row by row: with 5 reels, cell 7 is reel 2, row 1, the
					// same cell BuildMovingScene uses.
					var reel = position % ReelEngine.ReelConfig.ReelCount;
					var icon = position / ReelEngine.ReelConfig.ReelCount;
					
					var movingEntity = ReelEngine.GetStopedEntities((int)reel, (int)icon,true).FirstOrDefault();
					var entityPosition = movingEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));

					seqList.Add(new FuncIntervalAction(() => {
						Scene.Visible = true;
						_targetNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
					}, true));


					if (position != 7)
					{
						// Moves from the previous cell to this one over a duration of 200. Both
						// ends get the AnimIconsHolder offset that BuildMovingScene also uses, so
						// the coordinates agree.
						seqList.Add(FeatureMoveAction(Scene
							, zeroPosition + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
							entityPosition + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
							200));
					}

					// The next step's move starts from this cell.
					zeroPosition = entityPosition;

					seqList.Add(new EmptyIntervalAction(100));

					actionList.Add(new SequenceAction(seqList));

					// Every group gets a sequence even when this cell is not one of its positions;
					// such a sequence holds only a zero-length wait.
					foreach (var symbolGroup in filteredSpecialSymbols)
					{
						var entityChangeList = new List<AbstractAction>(); //pointer animations list
						var substituteActionsList = new List<AbstractAction>(); //substituted animations list
						var substitutedEntities = new List<Entity>(); //icons for future hide

						for (int i1 = 0; i1 < symbolGroup.Positions.Count; i1++)
						{

							if (position != symbolGroup.Positions[i1])
								continue;

							int drawId;

							var reel1 = (symbolGroup.Positions[i1] % this.ReelEngine.ReelConfig.ReelCount);
							var icon1 = (symbolGroup.Positions[i1] / this.ReelEngine.ReelConfig.ReelCount);

							// Draw index of the icon now at the cell; it is divided by 100 below
							// to find its long-icon description.
							drawId = IconAnimationHelper.GetDrawIndexes(
									symbolGroup.Positions[i1].GetValueOrDefault())
									  .FirstOrDefault();


							var substituteIconItem = _substituteSymbols.FirstOrDefault(x => _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));


							if (_takeFirstSubstituteIconIfNull)
							{
								substituteIconItem = substituteIconItem ?? _substituteSymbols.First(); //Either get that item, or just get the first one
							}

							if (substituteIconItem != null)
							{
								var substituteIconDescr = substituteIconItem.IconDescr;
								var iconDescr = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
								int substituteLength = iconDescr != null ? iconDescr.Length : 1;
								int currentIconLength = substituteIconDescr.Length;
								// Uses the stopped reel entity, unless the current icon is not
								// longer than the substitute, partial substitution is off and
								// icons are hidden before animation; in that case the helper's
								// entity is used instead.
								var entity = !(substituteLength <= currentIconLength && !_allowPartialSubstitution && _hideBeforeAnimation)
									? ReelEngine.GetStopedEntities((int)reel1, (int)icon1, true).FirstOrDefault()
									: IconAnimationHelper.GetEntities(symbolGroup.Positions[i1].GetValueOrDefault()).FirstOrDefault();
								var hiddedEntity = IconAnimationHelper.GetEntities(
									symbolGroup.Positions[i1]
										.GetValueOrDefault()).FirstOrDefault();
								substitutedEntities.Add(entity);
								var entityPosition1 = entity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));

								// If the cell's icon is longer than the substitute descriptor, the
								// substitute index is used as is. Otherwise the group position
								// index is added, for example index 40 at position 2 gives 42.
								drawId = substituteLength > currentIconLength
									? substituteIconDescr.IconIndex
									: substituteIconDescr.IconIndex + i1;

								var icxList = new List<AbstractAction>();

								entityChangeList.Add(new FuncIntervalAction(() => {
									_targetNode.StateMachine.SendEvent(new ParamEvent<string>("shot"));
								}, true));

								// Waits for the duration of the "shot" state's enter action, read
								// now from the target scene, before sending "hide". The cast
								// requires that enter action to be an interval action.
								entityChangeList.Add(new EmptyIntervalAction(
										(_targetNode.StateMachine.FindStateById("shot").EnterAction as AbstractIntervalAction).Duration));

								entityChangeList.Add(new FuncIntervalAction(() => _targetNode.StateMachine.SendEvent(new ParamEvent<string>("hide")), true));

								// Decremented while building, so each hit captures the value it
								// must show: with 3 hits the text reads 2, 1, 0 in firing order.
								icx--;
								var index = icx;
								icxList.Add(new FuncIntervalAction(() => {
									wildText.Text = index.ToString() ;
								}, true));


								// Created now, but only positioned, hidden and registered when the
								// sequence runs. It stays hidden until the animation has been
								// started.
								var iconEntity = this.ReelEngine.CreateEntity((int)reel1, (int)icon1, drawId, new string[] { symbolGroup.Type });
								var iconScenes = _iconModel.GetAnimIcon(drawId);


									icxList.Add(new FuncIntervalAction(() => iconEntity.AddComponent("Position", entityPosition1), true));


								icxList.Add(new FuncIntervalAction(() => iconEntity.AddComponent("Visible", false), true));

								icxList.Add(new FuncIntervalAction(() => iconEntity.Register(), true));

								// The animated path runs only when some anim icon for drawId has
								// the substitute state: start, show, wait for its duration, stop.
								// Otherwise the icon is just shown.
								if (iconScenes != null && iconScenes.Any(animIcon =>
														animIcon.StateMachine != null &&
														animIcon.StateMachine.FindStateById(substituteStateName) !=
														null))
								{
									icxList.Add(new FuncIntervalAction(() => this.ReelEngine.StartAnimation(iconEntity, substituteStateName),
													false));

									icxList.Add(new FuncIntervalAction(() => iconEntity.AddComponent("Visible", true), true));

									if (_hideBeforeAnimation)
									{
										icxList.Add(new FuncIntervalAction(() =>
													hiddedEntity.AddComponent("Visible", false), true));
									}

									icxList.Add(new EmptyIntervalAction(
										IconAnimationHelper.GetEntityAnimDuration(iconEntity, substituteStateName)));

									icxList.Add(new FuncIntervalAction(() => this.ReelEngine.StopAnimation(iconEntity, substituteStateName),
													true));
								}
								else
								{
									icxList.Add(new FuncIntervalAction(() => iconEntity.AddComponent("Visible", true), true));

									if (_hideBeforeAnimation)
									{
										icxList.Add(new FuncIntervalAction(() =>
													hiddedEntity.AddComponent("Visible", false), true));
									}
								}



								icxList.Add(new UpdateEntityCacheAction(Container, iconEntity,
												UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
								var gameProvider = _container.GetService<Game62ShotAnimationProvider>();

								// The attach action runs in parallel with this hit's icon
								// sequence.
								substituteActionsList.Add(gameProvider.Attach.AttachedAction);
								substituteActionsList.Add(new SequenceAction(icxList));


							}
						}


						// An empty list becomes a zero-length wait, so groups without a hit at
						// this cell add no delay.
						if (entityChangeList.Count == 0)
							entityChangeList.Add(new EmptyIntervalAction(0));

						// Per group: the target's shot and hide, then the parallel substitutions,
						// then hiding the original entities, unless they were already hidden
						// before the animation.
						actionList.Add(new SequenceAction(new SequenceAction(entityChangeList), new ParallelAction(substituteActionsList), new FuncIntervalAction(() => {

							if (!_hideBeforeAnimation)
							{
								substitutedEntities.ForEach(e => e.AddComponent("Visible", false));
							}

						}, true)));
					}
				}

				// Runs after all steps: hides the target, waits for the hide, then makes the scene
				// invisible and detaches the node that BuildMovingScene added.
				actionList.Add(new FuncIntervalAction(() => _targetNode.StateMachine.SendEvent(new ParamEvent<string>("hide")), true));
				actionList.Add(new EmptyIntervalAction(300));
				actionList.Add(new FuncIntervalAction(() => {
					Scene.Visible = false;
					_gameResourceProvider.SlotNode.Children[0].RemoveChild(Scene);
				}, true));


				return actionList.Count > 0 ? new SequenceAction(actionList) : new EmptyIntervalAction();
			}

			/// <summary>
			/// Linear tween of a node's position from start to end over the given duration, writing
			/// each interpolated value into the node's transform.
			/// </summary>
			private AbstractAction FeatureMoveAction(Node featureScene, Vector2D startPosition, Vector2D endPosition, int duration)
			{
				var action = new InterpolateIntervalAction<Vector2D>()
				{
					Duration = duration,
					StartValue = startPosition,
					EndValue = endPosition,
					InterpolateFunction = Vector2D.LinearInterpolation
				};

				action.ValueChange += (delegate (Vector2D pos) { featureScene.TransformModel.Position = pos; });

				return action;
			}
			/// <summary>
			/// Loads target.scene, draws it above everything else and keeps it hidden until the
			/// first step shows it. It is placed over reel 2, row 1, put in its "default" state and
			/// added under the slot node's first child; the last action of SubstituteAction removes
			/// it again.
			/// </summary>
			private Node BuildMovingScene()
			{
				var contentManagerProvider = Container.GetService<ISlotContentManagerProvider>();

				var scene = contentManagerProvider.GetSlotContentManager().Load<Pulse.Scene.Node>("target.scene");
				scene.DrawOrder = int.MaxValue;
				scene.Visible = false;

				var movingEntity = this.ReelEngine.GetStopedEntities(2, 1, true).FirstOrDefault(); //target always falls on 2 reel, 1 icon
				var targetPosition = movingEntity.Get<Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position")) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

				scene.TransformModel.Position = targetPosition;

				_targetNode = scene.FindById("target");

				_targetNode.StateMachine.SendEvent(new ParamEvent<string>("default"));

				_gameResourceProvider.SlotNode.Children[0].AddChild(scene);

				return scene;
			}
			/// <summary>
			/// Randomly drops cells from a copy of range until maxWildPositions remain, skipping
			/// picks that are cell 7 or hold a group symbol. Example: groups at cells 3 and 11 with
			/// a max of 4 leave 7, 3, 11 and one random other cell. If the protected cells alone
			/// exceed the max, the result is longer than the max.
			/// </summary>
			private List<int> removeItems(List<int> range, int maxWildPositions, IEnumerable<SpecialSymbolGroup> symbolGroups)
			{
				var remainingItems = new List<int>();
				remainingItems.AddRange(range);

				var random = new Random();

				if (remainingItems.Count > maxWildPositions)
				{
					var excludedItems = new List<int>();
					while (remainingItems.Count > maxWildPositions)
					{
						// The upper bound grows by one with each distinct excluded item, so it can
						// run past the shrinking list. Positions holding a special symbol and
						// position 7 are never removed, so the loop stops early once no other
						// positions remain to drop.
						if (!remainingItems.Any(q => q != 7 && !symbolGroups.Any(x => x.Positions.Any(y => y.GetValueOrDefault() == q))))
							break;
						// The bound works out to range.Count minus excluded count, exclusive: with
						// 15 cells and 3 excluded, the index is drawn from 0 to 11 across the 12
						// remaining.
						var itemToExclude = remainingItems.ElementAt(random.Next(0, range.Count - 1 - (excludedItems.Count - 1)));

						// True when the cell holds a group symbol, which makes the cell kept
						// rather than removed.
						bool allowToRemove = symbolGroups.Any(x=>x.Positions.Any(y =>y.GetValueOrDefault() == itemToExclude));

						if(!allowToRemove && itemToExclude !=7) //excluding shoter position from list.
						{
							remainingItems.Remove(itemToExclude);
							if(!excludedItems.Contains(itemToExclude))
								excludedItems.Add(itemToExclude);
						}
					}
				}

				return remainingItems;
			}
		}

	/// <summary>
	/// Builds the end-of-free-spins popup view over RootScene and PopupScene and adds one
	/// controller that receives the sound and free-spin mode flags.
	/// </summary>
	internal class Game62EndFreeSpinsPopupProvider : BasePopupProvider
	{
		Game62EndFreeSpinsPopupView<Game62EndFreeSpinsPopupController> _view;

		public Node Holder
		{
			get { return PopupScene; }
		}

		public Game62EndFreeSpinsPopupView<Game62EndFreeSpinsPopupController> View
		{
			get { return _view; }
		}

		public Game62EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager
			, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false)
			: base(container, contentManager, sceneName)
		{
			_view = new Game62EndFreeSpinsPopupView<Game62EndFreeSpinsPopupController>(RootScene, PopupScene);
			var defaultEndFreeSpinController = new Game62EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
			Controllers.Add(defaultEndFreeSpinController);
		}
	}
}
