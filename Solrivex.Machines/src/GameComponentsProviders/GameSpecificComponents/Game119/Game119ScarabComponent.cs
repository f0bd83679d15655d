/*
 * Drives the visuals of a scarab feature on top of the reel engine, using only hooks on the game
 * state machine. The constructor does four kinds of setup. It chains lazily built actions onto
 * state enter actions. It subscribes handlers to state Entered/Exited events and to reel direction
 * changes. It registers two entity systems. The action builders read special symbol groups of the
 * current spin response, keeping only those whose type matches and whose TotalJackPotWin equals
 * the current bet. From these they show numbered frame nodes with "X" multiplier text, or create
 * overlay entities tagged FrozenWilds, TransformedWild, ReplacedWilds or ReplacedScatter. Later
 * state events remove those tagged overlays again. The shared counter _animations holds the
 * Stopping state until every hide_tale animation has ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ISlotGameEngineProvider = reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game119
{
	/// <summary>
	/// All wiring happens in the constructor, so one instance per game container is enough; nothing
	/// in the class needs to be called from outside except HideAllFrames and RecoverFramesByGroup.
	/// </summary>
	public class Game119ScarabComponent
	{
		protected readonly MultiSceneReelsEngine ReelEngine;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly ServiceContainer _container;
		private Node _gameNode;
		/// <summary>
		/// Frame nodes frame_0 to frame_19, indexed by the response's position number, so
		/// _frames[pos] is the frame over that cell.
		/// </summary>
		private List<Node> _frames = new List<Node>();
		private int AnimationCounter = 0;
		private List<ActionActivator> _activators = new List<ActionActivator>();
		private IMultiSceneIconResourceProvider _iconResourceProvider;
		protected SlotSession _slotSession;

		private readonly MinigameEngine.Resources.IResourceEntityListener _listener;

		protected readonly IReelSoundModel _reelsSoundModel;

		/// <summary>
		/// Number of hide_tale animations currently running; raised when one starts, lowered when
		/// its state exits, and checked by the Stopping state's condition.
		/// </summary>
		private int _animations = 0;


		public Game119ScarabComponent(ServiceContainer container)
		{
			_container = container;
			_slotSession = container.GetService<SlotSession>();
			_iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			ReelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;

			// When a reel changes direction, only rows outside 0..3 are scanned. Example:
			// AdditionalUpLines 1 and LineCount 6 give lines -1 to 4, so only lines -1 and 4 are
			// handled.
			ReelEngine.ReelDirectionChanged += (reel) =>
			{
				for (int line = -(int)ReelEngine.InternalConfig.AdditionalUpLines; line < ReelEngine.InternalConfig.LineCount - (int)ReelEngine.InternalConfig.AdditionalUpLines; line++)
				{
					if (line >= 0 && line < 4)
					{
						continue;
					}

					var stoppedEntities = ReelEngine.GetReelStopedEntities(reel, line);
					foreach (var entity in stoppedEntities)
					{
						var id = entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

						// Drawable ids 12, 13, 42 and 43 are the icons that carry
						// hide_tale/show_tale states; the same set is switched back to show_tale
						// on Accelerate.
						if (id == 12 || id == 13 || id == 42 || id == 43)
						{
							_animations++;
							ReelEngine.StartAnimation(entity, "hide_tale");
							// The action is declared null first so the lambda can refer to itself
							// and unsubscribe, making each started animation decrement the counter
							// exactly once on its first Exited.
							Action action = null;
							action = () =>
							{
								ReelEngine.StopAnimation(entity, "hide_tale");
								_animations--;
								entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("hide_tale").Exited -= action;
							};
							entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("hide_tale").Exited += action;
						}
					}
				}
			};
			// Appends a ConditionAction on _animations == 0 after the existing Stopping enter
			// action, tying that state to the hide_tale counter kept above.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
				new ConditionAction(() => _animations == 0));

			// On Accelerate, every reel and every line, extra lines included, has the tale icons
			// switched to show_tale, undoing the hide_tale started when reels changed direction.
			_gameStateMachine.Accelerate.Entered += () =>
			{
				for (int reel =  0; reel < ReelEngine.InternalConfig.ReelCount; reel++)
				{
					for (int line = -(int)ReelEngine.InternalConfig.AdditionalUpLines; line < ReelEngine.InternalConfig.LineCount - (int)ReelEngine.InternalConfig.AdditionalUpLines; line++)
					{
						var stoppedEntities = ReelEngine.GetReelStopedEntities(reel, line);
						foreach (var entity in stoppedEntities)
						{
							var id = entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

							if (id == 12 || id == 13 || id == 42 || id == 43)
							{
								ReelEngine.SwitchIconToState(entity, "show_tale");
							}
						}
					}
				}
			};

			// Frozen wild overlays live for the whole free-spins round and are only dropped when
			// the end popup closes.
			_gameStateMachine.EndFreeSpinsPopup.Exited += () => ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "FrozenWilds");

			// Re-marks every frozen wild of either size with ToUpdate so the cache system from
			// CreateSystems picks them up again. This also undoes CreateScatterIcon clearing that
			// flag under scatters, and that step's ReplacedScatter overlays are dropped at the
			// end.
			_gameStateMachine.Accelerate.Entered += () =>
			{
				if (_gameStateMachine.CurrentResponse.ViewReels == null)
				{
					return;
				}

				for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count; i++)
				{
					for (int j = 0; j < _gameStateMachine.CurrentResponse.ViewReels[i].Count; j++)
					{
						var entity = ReelEngine.GetEntity(i, j, (int)AnimationType.WILD_ANIM_ST, "FrozenWilds");
						var oldEntity = ReelEngine.GetEntity(i, j, (int)AnimationType.BIG_WILD_ANIM_ST, "FrozenWilds");

						if (entity != null)
						{
							entity.AddComponent<bool>("ToUpdate", true);
						}

						if (oldEntity != null)
						{
							oldEntity.AddComponent<bool>("ToUpdate", true);
						}
					}
				}
				ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "ReplacedScatter");
			};

			_gameNode = container.GetService<ISlotGame>().GameNode;
			// Twenty frames are looked up once here; any position the response sends is used
			// directly as an index into this list.
			for (var i = 0; i < 20; i++)
			{
				_frames.Add(_gameNode.FindById(string.Format("frame_{0}", i)));
			}

			// Each builder is passed as a method group to LazyAction instead of being called here,
			// where no response exists yet.
			_gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction,
				new LazyAction(RecoverScarabAction));

			// Each SequenceAction wraps the previous one, so Stop runs its original enter action,
			// then CreateScarabTransform, CreateWildTransformAction, CreateStickyWild and finally
			// CreateScatterIcon.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
				new LazyAction(CreateScarabTransform));

			_gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
				new LazyAction(CreateWildTransformAction));

			_gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
				new LazyAction(CreateStickyWild));

			_gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
				new LazyAction(CreateScatterIcon));

			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
				_gameStateMachine.FreeSpinsRecovery.EnterAction,
				new LazyAction(CreateStickyWild));

			// Together with the later wrap below, the end popup runs RecoverFromFsAction first and
			// ReplaceStickyWild after it.
			_gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
				_gameStateMachine.EndFreeSpinsPopup.EnterAction,
				new LazyAction(RecoverFromFsAction));

			_gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
				_gameStateMachine.BeginFreeSpinsPopup.EnterAction,
				new LazyAction(HideAllFrames));

			_gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
				_gameStateMachine.EndFreeSpinsPopup.EnterAction,
				new LazyAction(ReplaceStickyWild));

			// After a rebuy popup, all scarabFs groups are dropped from the current response, so
			// the sticky wild builders find none in it. The matches are copied with ToList before
			// removal so the list is not changed while it is being enumerated.
			_gameStateMachine.ReBuyFreeSpinsPopup.Exited += () =>
			{
				if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarabFs"))
				{
					var groups =
						_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarabFs").ToList();
					foreach (var specialSymbolGroupse in groups)
					{
						_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(specialSymbolGroupse);
					}
				}
			};
			// Both overlay tags are cleared when leaving Accelerate, so transformed and replaced
			// wilds last until the next spin starts.
			_gameStateMachine.Accelerate.Exited += () =>
			{
				ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "TransformedWild");
			};
			_gameStateMachine.Accelerate.Exited += () =>
			{
				ReelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "ReplacedWilds");
			};

			CreateSystems();
		}

		/// <summary>
		/// Entities tagged FrozenWilds have AccelerationInterpolate and BrakingCalculationInfo
		/// stripped at order 101, and any entity with ToUpdate is replaced in the entity cache at
		/// order 502.
		/// </summary>
		private void CreateSystems()
		{
			var removeFSSystem = new RemoveComponentsSystem(ReelEngine.EntityEngine, "FrozenWilds",
				new[] {"AccelerationInterpolate", "BrakingCalculationInfo"})
			{
				UpdateOrder = 101
			};
			removeFSSystem.Register();

			var updateEntityCacheToUpdateSystem = new UpdateEntityCacheSystem(ReelEngine.EntityEngine, ReelEngine.EntityCacheHolder, new[] {ReelEngine.EntityEngine.GetComponentIndex("ToUpdate")}, 
				UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace)
			{
				UpdateOrder = 502
			};
			updateEntityCacheToUpdateSystem.Register();
		}

		/// <summary>
		/// The two early returns together give an empty action for any free-spins response, so
		/// frames are restored only from a base-game response that has a scarab group.
		/// </summary>
		private AbstractAction RecoverScarabAction()
		{
			if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") return new EmptyIntervalAction(0);
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarab") || (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
			{
				return new EmptyIntervalAction(0);
			}

			// TotalJackPotWin is compared to the bet, with null read as 0. Example: at bet 50, a
			// group with 50 is kept and one with 100 is skipped.
			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarab" && _slotSession.CurrentBet.Bet == g.TotalJackPotWin.GetValueOrDefault());

			var acts = new List<AbstractAction>();

			foreach (var group in groups)
			{
				if (group.Positions == null)
				{
					continue;
				}

				foreach (var position in group.Positions)
				{
					var acts1 = new List<AbstractAction>();
					var pos = position.GetValueOrDefault();

					acts1.Add(new FuncIntervalAction(() =>
					{
						_frames[pos].StateMachine.SendEvent(new ParamEvent<string>("show"));

						// PreviousPositions runs parallel to Positions and holds the multiplier.
						// Example: Positions [3, 7] with PreviousPositions [1, 2] gives frame 3
						// empty text and frame 7 "X2". IndexOf finds the first occurrence of a
						// repeated position.
						var mult = group.PreviousPositions[group.Positions.IndexOf(position)];
						if (mult > 1)
						{
							_frames[pos].FindById<BitmapTextNode>("frame_mult").Text = "X" + mult;
						}
						else
						{
							_frames[pos].FindById<BitmapTextNode>("frame_mult").Text = "";
						}
					}));

					acts.Add(new SequenceAction(acts1));
				}
			}
			
			return new ParallelAction(acts);
		}

		/// <summary>
		/// Frames are hidden at the moment this method is called, not when the returned zero-length
		/// action runs.
		/// </summary>
		public AbstractAction HideAllFrames()
		{
			foreach (var node in _frames)
			{
				node.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}

			return new EmptyIntervalAction(0);
		}

		/// <summary>
		/// Uses scarabRecovery groups and shows the frames they list after a delay of 900, in the
		/// same unit as the other interval actions. All frames are already hidden while this action
		/// is being built, through HideAllFrames.
		/// </summary>
		private AbstractAction RecoverFromFsAction()
		{
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarabRecovery"))
			{
				return new EmptyIntervalAction(0);
			}

			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarabRecovery" && _slotSession.CurrentBet.Bet == g.TotalJackPotWin.GetValueOrDefault());

			var acts = new List<AbstractAction>();
			acts.Add(HideAllFrames());

			foreach (var group in groups)
			{
				if (group.Positions == null)
				{
					continue;
				}

				foreach (var position in group.Positions)
				{
					var acts1 = new List<AbstractAction>();
					var pos = position.GetValueOrDefault();
					acts1.Add(new FuncIntervalAction(() =>
					{
						// Unlike the other builders, the text is set before show is sent.
						var mult = group.PreviousPositions[group.Positions.IndexOf(position)];
						if (mult > 1)
						{
							_frames[pos].FindById<BitmapTextNode>("frame_mult").Text = "X" + mult;
						}
						else
						{
							_frames[pos].FindById<BitmapTextNode>("frame_mult").Text = "";
						}
						_frames[pos].StateMachine.SendEvent(new ParamEvent<string>("show"));
					}));

					acts.Add(new SequenceAction(acts1));
				}
			}

			return new SequenceAction(
				new EmptyIntervalAction(900), 
				new ParallelAction(acts));
		}

		/// <summary>
		/// Applies a group immediately with no type or bet filter, so the caller picks the group; a
		/// null Positions list does nothing.
		/// </summary>
		public void RecoverFramesByGroup(SpecialSymbolGroup group)
		{
			if (group.Positions == null)
			{
				return;
			}

			foreach (var position in group.Positions)
			{
				var pos = position.GetValueOrDefault();

				_frames[pos].StateMachine.SendEvent(new ParamEvent<string>("show"));

				var mult = group.PreviousPositions[group.Positions.IndexOf(position)];
				if (mult > 1)
				{
					_frames[pos].FindById<BitmapTextNode>("frame_mult").Text = "X" + mult;
				}
				else
				{
					_frames[pos].FindById<BitmapTextNode>("frame_mult").Text = "";
				}
			}
		}

		/// <summary>
		/// Runs for base-game spins and for the free-spins "started" response only. For each scarab
		/// position whose view symbol is 12, it plays transform on the cell's first animation
		/// entity, waits that animation's duration, then shows the frame and stops the animation.
		/// All positions run in parallel.
		/// </summary>
		private AbstractAction CreateScarabTransform()
		{
			if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") 
				return new EmptyIntervalAction(0);
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarab"))
			{
				return new EmptyIntervalAction(0);
			}

			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "scarab" && _slotSession.CurrentBet.Bet == g.TotalJackPotWin.GetValueOrDefault());

			var acts = new List<AbstractAction>();

			foreach (var group in groups)
			{
				if (group.Positions == null)
				{
					continue;
				}

				foreach (var position in group.Positions)
				{
					var acts1 = new List<AbstractAction>();
					var pos = position.GetValueOrDefault();

					var reel = ReelEngine.GetReelByPosition(pos);
					var line = ReelEngine.GetLineByPosition(pos);
					// Positions holding any symbol other than 12 are skipped without a frame, so
					// this step only shows frames over cells the spin itself landed as 12.
					if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] != 12)
					{
						continue;
					}

					var activatorEntity = ReelEngine.GetAnimationEntities(reel, line).FirstOrDefault();

					acts1.Add(new FuncIntervalAction(() =>
					{
						ReelEngine.StartAnimation(activatorEntity, "transform");
						// Stop before Play restarts the shared sound instance when several
						// positions start at once.
						_reelsSoundModel.GetSoundInstance("transform_show").Stop("");
						_reelsSoundModel.GetSoundInstance("transform_show").Play("");
					}));

					acts1.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "transform")));

					acts1.Add(new FuncIntervalAction(() =>
					{
						_frames[pos].StateMachine.SendEvent(new ParamEvent<string>("show"));

						var mult = group.PreviousPositions[group.Positions.IndexOf(position)];
						if (mult > 1)
						{
							_frames[pos].FindById<BitmapTextNode>("frame_mult").Text = "X" + mult;
						}
						else
						{
							_frames[pos].FindById<BitmapTextNode>("frame_mult").Text = "";
						}
						ReelEngine.StopAnimation(activatorEntity, "transform");
						_reelsSoundModel.GetSoundInstance("transform_show").Stop("");
					}));

					acts.Add(new SequenceAction(acts1));
				}
			}

			return new ParallelAction(acts);
		}

        /// <summary>
        /// Requires both a scarabActivated and a scarab group. The run has two phases. First the
        /// win animation plays on the topmost symbol 13 of reel index 4, if there is one. Then
        /// every scarab position turns into a wild overlay in parallel.
        /// </summary>
        private AbstractAction CreateWildTransformAction()
		{
			if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
				_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				return new EmptyIntervalAction(0);
			}

			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarabActivated") ||
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarab")
			)
			{
				return new EmptyIntervalAction(0);
			}

			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
				.Where(g => g.Type == "scarab" && _slotSession.CurrentBet.Bet == g.TotalJackPotWin.GetValueOrDefault());

			var acts = new List<AbstractAction>();

			var acts1 = new List<AbstractAction>();
			acts1.Add(new EmptyIntervalAction(0));

			var wildpos = -1;
			if (_gameStateMachine.CurrentResponse.ViewReels[4].Contains(13))
			{

				// wildpos becomes the row of the first 13 on reel index 4, or stays -1 when that
				// reel has none.
				wildpos = _gameStateMachine.CurrentResponse.ViewReels[4]
					.IndexOf(_gameStateMachine.CurrentResponse.ViewReels[4].First(i => i == 13));

				var activatorEntity = ReelEngine.GetAnimationEntities(4, wildpos).FirstOrDefault();

				acts1.Add(new FuncIntervalAction(() =>
				{
					ReelEngine.StartAnimation(activatorEntity, "win");
				}));

				acts1.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(activatorEntity, "win")));

				acts1.Add(new FuncIntervalAction(() =>
				{
					ReelEngine.StopAnimation(activatorEntity, "win");
				}));
			}
			
			foreach (var group in groups)
			{
				var positions = group.Positions;
				if (positions == null)
				{
					continue;
				}

				int winPos = ReelEngine.GetPosition(4, wildpos);
				if (wildpos != -1 && !positions.Contains(ReelEngine.GetPosition(4, wildpos)))
				{
					// positions is the group's own list, so this adds the reel-4 wild cell to the
					// group in the response itself.
					positions.Add(winPos);
				}

				foreach (var position in positions)
				{
					var acts2 = new List<AbstractAction>();
					var pos = position.GetValueOrDefault();

					var reel = ReelEngine.GetReelByPosition(pos);
					var line = ReelEngine.GetLineByPosition(pos);

					// The added cell has no PreviousPositions entry, so its multiplier is forced
					// to 1 whenever position equals winPos. Every other position reads its
					// multiplier at the matching index.
					var mult = group.Positions.Contains(position) && position == winPos
						? 1
						: group.PreviousPositions[group.Positions.IndexOf(position)];

					var type = (int) AnimationType.WILD_ANIM_ST;

					// A multiplier above 1 picks the big wild type with "X" text. Example: mult 3
					// gives BIG_WILD_ANIM_ST showing "X3", while mult 1 keeps the plain wild.
					if (mult > 1)
					{
						type = (int) AnimationType.BIG_WILD_ANIM_ST;
					}

					var entity = ReelEngine.CreateEntity(reel, line, type, _iconResourceProvider, "TransformedWild");
					var oldEntity = ReelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
					var offset = ReelEngine.InternalConfig.ReelsOffset[reel];
					entity.AddComponent<Vector2D>("Position",
						new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * reel + offset.X,
							ReelEngine.ReelConfig.SymbolSize.Y * line + offset.Y));
					// The overlay is built invisible and is only registered and shown once its
					// action runs.
					entity.AddComponent<bool>("Visible", false);

					acts2.Add(new FuncIntervalAction(() =>
					{
						entity.Register();
						ReelEngine.StartAnimation(entity, "transform");
						_reelsSoundModel.GetSoundInstance("transform_hide").Stop("");
						_reelsSoundModel.GetSoundInstance("transform_hide").Play("");
					
						if (mult > 1)
						{
							entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"))
								.FindById<BitmapTextNode>("wild_text").Text = "X" + mult;
						}

						entity.AddComponent<bool>("Visible", true);
					}));

					// In the base game the frame is hidden as the wild takes its place; during
					// free spins frames are left as they are.
					if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
					{
						acts2.Add(new FuncIntervalAction(() =>
						{
							_frames[pos].StateMachine.SendEvent(new ParamEvent<string>("hide"));
						}));
					}

					var drawableId = oldEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
					// Timeline per position: start at 0, at 400 update the cache and swap the old
					// icon, then wait the rest of the transform duration. The total equals the
					// transform length.
					acts2.Add(new EmptyIntervalAction(400));
					if (drawableId == 200)
					{
						acts2.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
					}
					else
					{
						acts2.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
						acts2.Add(new FuncIntervalAction(() =>
						{
							// Without LoadSingleScene the entity is flagged to load and unload a
							// single scene; with it, its current icon node goes back to the
							// provider first. Either way its icon becomes icon_40 with
							// DrawableIndex 40.
							if (!oldEntity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
							{
								oldEntity.AddComponent<bool>("LoadSingleScene", true);
								oldEntity.AddComponent<bool>("UnloadSingleScene", true);
							}
							else
							{
								_iconResourceProvider.ReturnIcon(new List<Node>()
								{
									oldEntity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"))
								});
							}
							var bg = _iconResourceProvider.GetIconNodes("icon_40").FirstOrDefault();
							oldEntity.AddComponent<Node>("IconNode", bg);
							oldEntity.AddComponent<int>("DrawableIndex", 40);
						}));
					}
					acts2.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform") - 400));

					acts2.Add(new FuncIntervalAction(() =>
					{
						ReelEngine.StopAnimation(entity, "transform");
						_reelsSoundModel.GetSoundInstance("transform_hide").Stop("");
					}));
					acts.Add(new SequenceAction(acts2));
				}
			}
			// The scarab groups are copied before removal, so no later reader of this response
			// finds them.
			var compl = groups.ToList();
			foreach (var specialSymbolGroupse in compl)
			{
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(specialSymbolGroupse);
			}

			return new SequenceAction(
				new SequenceAction(acts1), 
				new ParallelAction(acts));
		}

		/// <summary>
		/// Runs only for free-spins responses after "started" that carry scarabFs groups. Each
		/// position is compared with the first matching scarabFs group of the previous response,
		/// and only new cells or cells with a changed multiplier get a new frozen wild.
		/// </summary>
		private AbstractAction CreateStickyWild()
		{
			var acts = new List<AbstractAction>() { new EmptyIntervalAction(0) };
			var response = _gameStateMachine.CurrentResponse;
			var oldResponse = _gameStateMachine.PreviousResponse;

			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarabFs"))
			{
				return new EmptyIntervalAction(0);
			}

			var groups = response.SpecialSymbolGroups.Where(g => g.Type == "scarabFs" && _slotSession.CurrentBet.Bet == g.TotalJackPotWin.GetValueOrDefault()).ToList();
			var oldGroup = oldResponse != null && oldResponse.SpecialSymbolGroups != null ? oldResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "scarabFs" && _slotSession.CurrentBet.Bet == g.TotalJackPotWin.GetValueOrDefault()) : null;

			foreach (var group in groups)
			{
				if (group.Positions == null)
				{
					continue;
				}

				foreach (var wposition in group.Positions)
				{
					var acts1 = new List<AbstractAction>() { new EmptyIntervalAction(0)};
					var position = wposition.GetValueOrDefault();

					var reelWild = (int)(position % ReelEngine.ReelConfig.ReelCount);
					var lineWild = (int)(position / ReelEngine.ReelConfig.ReelCount);

					// isReplace is true when there is no old group, the old group lacks this
					// position, or the multiplier changed. Example: old [6] with multiplier [2]
					// and new [6, 9] with [3, 1] redoes both cells. Unchanged cells keep their
					// current wild and get only a zero-length action.
					var isReplace = oldGroup == null ||
									oldGroup.Positions == null ||
									!oldGroup.Positions.Contains(wposition) ||
									group.PreviousPositions[group.Positions.IndexOf(wposition)] !=
									oldGroup.PreviousPositions[oldGroup.Positions.IndexOf(wposition)];
					var mult = group.PreviousPositions[group.Positions.IndexOf(wposition)];


					var type = (int)AnimationType.WILD_ANIM_ST;
					if (mult > 1)
					{
						type = (int)AnimationType.BIG_WILD_ANIM_ST;
					}

					if (isReplace)
					{
						// Only a plain-size frozen wild already at the cell is looked up for
						// removal.
						var removeEntity = ReelEngine.GetEntity(reelWild, lineWild, (int)AnimationType.WILD_ANIM_ST, "FrozenWilds");
						// Tagged both FrozenWilds and ToUpdate, so both systems registered in
						// CreateSystems act on this entity.
						var entity = ReelEngine.CreateEntity(reelWild, lineWild, type, _iconResourceProvider, "FrozenWilds", "ToUpdate");
						var oldEntities = ReelEngine.GetStopedEntities(reelWild, lineWild);
						var offset = ReelEngine.InternalConfig.ReelsOffset[reelWild];
						entity.AddComponent<Vector2D>("Position",
							new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * reelWild + offset.X,
								ReelEngine.ReelConfig.SymbolSize.Y * lineWild + offset.Y));
						entity.AddComponent<bool>("Visible", false);

						acts1.Add(new SequenceAction(
							new FuncIntervalAction(() =>
							{
								entity.Register();
							ReelEngine.StartAnimation(entity, "transform_FS");
								_reelsSoundModel.GetSoundInstance("transform_hide").Stop("");
								_reelsSoundModel.GetSoundInstance("transform_hide").Play("");
								if (mult > 1)
								{
									entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"))
										.FindById<BitmapTextNode>("wild_text").Text = "X" + mult;
								}
								entity.AddComponent<bool>("Visible", true);
							})
						));

						acts1.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform_FS")));

						acts1.Add(new FuncIntervalAction(() =>
						{
							// Once transform_FS ends, stopped entities at the cell are sorted.
							// Frozen wilds give back their icon and are unregistered. Others with
							// DrawableIndex below 200 are swapped to icon_52 (index 52) by the
							// same LoadSingleScene rule as in the wild transform. Indexes of 200
							// or more are left alone.
							foreach (var modelOldEntity in oldEntities)
							{
								if (modelOldEntity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("FrozenWilds")))
								{
									if (modelOldEntity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
									{
										var iconNode = modelOldEntity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"));
										_iconResourceProvider.ReturnIcon(new List<Node>() { iconNode });
									}
									modelOldEntity.Unregister();
									continue;
								}

								if (modelOldEntity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) < 200)
								{
									if (!modelOldEntity.HasComponent<bool>(ReelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
									{
										modelOldEntity.AddComponent<bool>("LoadSingleScene", true);
										modelOldEntity.AddComponent<bool>("UnloadSingleScene", true);
									}
									else
									{
										_iconResourceProvider.ReturnIcon(new List<Node>()
										{
											modelOldEntity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"))
										});
									}
									var bg = _iconResourceProvider.GetIconNodes("icon_52").FirstOrDefault();

									modelOldEntity.AddComponent<Node>("IconNode", bg);
									modelOldEntity.AddComponent<int>("DrawableIndex", 52);
								}
							}

							ReelEngine.StopAnimation(entity, "transform_FS");
							_reelsSoundModel.GetSoundInstance("transform_hide").Stop("");

							// The replaced plain frozen wild is freed only after the new one has
							// fully played, so the cell is never left empty.
							if (removeEntity != null)
							{
								if (removeEntity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
								{
									var iconNode = removeEntity.Get<Node>(
										ReelEngine.EntityEngine.GetComponentIndex("IconNode"));

									_iconResourceProvider.ReturnIcon(new List<Node>()
									{
										iconNode
									});
								}
								removeEntity.Unregister();
							}
						}));
					}

					acts.Add(new SequenceAction(acts1));
				}
			}

			return new ParallelAction(acts);
		}

		/// <summary>
		/// Runs on the end free-spins popup with the same guard as CreateStickyWild. Every scarabFs
		/// position is rebuilt as a ReplacedWilds overlay, with no comparison and no sound. Frozen
		/// wilds are dropped when this popup exits, so these overlays are what stays on those cells
		/// until Accelerate exits.
		/// </summary>
		private AbstractAction ReplaceStickyWild()
		{
			var acts = new List<AbstractAction>() { new EmptyIntervalAction(0) };
			var response = _gameStateMachine.CurrentResponse;

			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" ||
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "scarabFs"))
			{
				return new EmptyIntervalAction(0);
			}

			var groups = response.SpecialSymbolGroups.Where(g => g.Type == "scarabFs" && _slotSession.CurrentBet.Bet == g.TotalJackPotWin.GetValueOrDefault()).ToList();

			foreach (var group in groups)
			{
				if (group.Positions == null)
				{
					continue;
				}

				foreach (var wposition in group.Positions)
				{
					var acts1 = new List<AbstractAction>() { new EmptyIntervalAction(0) };
					var position = wposition.GetValueOrDefault();

					var reelWild = (int)(position % ReelEngine.ReelConfig.ReelCount);
					var lineWild = (int)(position / ReelEngine.ReelConfig.ReelCount);

					var mult = group.PreviousPositions[group.Positions.IndexOf(wposition)];
					var type = (int)AnimationType.WILD_ANIM_ST;
					if (mult > 1)
					{
						type = (int)AnimationType.BIG_WILD_ANIM_ST;
					}

					// Any earlier ReplacedWilds entity of the same type at the cell is freed after
					// the new transform ends.
					var removeEntity = ReelEngine.GetEntity(reelWild, lineWild, type, "ReplacedWilds");
					var entity = ReelEngine.CreateEntity(reelWild, lineWild, type, _iconResourceProvider, "ReplacedWilds");
					var oldEntity = ReelEngine.GetStopedEntities(reelWild, lineWild, true).FirstOrDefault();

					var offset = ReelEngine.InternalConfig.ReelsOffset[reelWild];
					entity.AddComponent<Vector2D>("Position",
						new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * reelWild + offset.X,
							ReelEngine.ReelConfig.SymbolSize.Y * lineWild + offset.Y));
					entity.AddComponent<bool>("Visible", false);

					acts1.Add(new SequenceAction(
						new FuncIntervalAction(() =>
						{
							entity.Register();
							ReelEngine.StartAnimation(entity, "transform");
							
							if (mult > 1)
							{
								entity.Get<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode"))
									.FindById<BitmapTextNode>("wild_text").Text = "X" + mult;
							}
							entity.AddComponent<bool>("Visible", true);
						})
					));

					acts1.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform")));

					acts1.Add(new FuncIntervalAction(() =>
					{
						ReelEngine.StopAnimation(entity, "transform");

						if (removeEntity != null)
						{
							if (removeEntity.HasComponent<Node>(ReelEngine.EntityEngine.GetComponentIndex("IconNode")))
							{
								var iconNode = removeEntity.Get<Node>(
									ReelEngine.EntityEngine.GetComponentIndex("IconNode"));

								_iconResourceProvider.ReturnIcon(new List<Node>()
								{
									iconNode
								});
							}
							removeEntity.Unregister();
						}
					}));

					acts.Add(new SequenceAction(acts1));
				}
			}

			return new ParallelAction(acts);
		}

		/// <summary>
		/// Only for free-spins responses whose event is "added". Each cell showing symbol 1 gets a
		/// ReplacedScatter overlay registered over it and written to the entity cache.
		/// </summary>
		private AbstractAction CreateScatterIcon()
		{
			var acts = new List<AbstractAction>() { new EmptyIntervalAction(0) };
			var response = _gameStateMachine.CurrentResponse;
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
			    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "added")
			{
				return new EmptyIntervalAction(0);
			}

			for (int i = 0; i < response.ViewReels.Count; i++)
			{
				for (int j = 0; j < response.ViewReels[i].Count; j++)
				{
					if (response.ViewReels[i][j] != 1)
					{
						continue;
					}

					var entity = ReelEngine.GetEntity(i, j, (int)AnimationType.WILD_ANIM_ST, "FrozenWilds");
					var oldEntity = ReelEngine.GetEntity(i, j, (int)AnimationType.BIG_WILD_ANIM_ST, "FrozenWilds");

					// Clearing ToUpdate on frozen wilds under the scatter stops the cache system
					// from replacing the cell with them; the next Accelerate sets it back.
					if (entity != null)
					{
						entity.RemoveComponent("ToUpdate");
					}

					if (oldEntity != null)
					{
						oldEntity.RemoveComponent("ToUpdate");
					}

					// The overlay uses drawable index 1, the same value checked in the view reels,
					// and is positioned with the same size-plus-offset formula as the wild
					// overlays.
					var newEntity = ReelEngine.CreateEntity(i, j, 1, _iconResourceProvider, "ReplacedScatter");
					var offset = ReelEngine.InternalConfig.ReelsOffset[i];
					newEntity.AddComponent<Vector2D>("Position",
						new Vector2D(ReelEngine.ReelConfig.SymbolSize.X * i + offset.X,
							ReelEngine.ReelConfig.SymbolSize.Y * j + offset.Y));
					newEntity.AddComponent<bool>("Visible", false);


					acts.Add(new SequenceAction(
						new FuncIntervalAction(() =>
						{
							newEntity.Register();
						newEntity.AddComponent<bool>("Visible", true);
						})
					));
					acts.Add(new UpdateEntityCacheAction(_container, newEntity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
				}
			}

			return new ParallelAction(acts);
		}
    }
}
