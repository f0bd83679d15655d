/*
 * Runs the collect-meter feature of game 126 on top of the shared reel state machine by adding
 * lazily built actions before or after the enter actions of the spin, free-spin, acceleration,
 * popup, init and recovery states. Each builder reads special-symbol markers from the current
 * server response and picks the _base or _free variant from the free-spins event. It turns them
 * into Pulse action trees that move pooled scene nodes, drive node state machines with string
 * events and update the total-win display. Reels whose meter reaches three are added to the reel
 * engine's FrozenReels and have their stopped icons swapped by PrepareReel, and each path that
 * clears that set first restores the icons with UnPrepareReelAllReels. The _haveUpdated flag is
 * cleared when acceleration starts and set once a collect action is built, so the win, extra and
 * collect builders do nothing more until the next acceleration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using MinigameEngine.Utils;
using System.Xml.Schema;
using ReelEngine.DefaultGame.GameComponents;
using Pulse;
using Solrivex.Common.Util;
using Pulse.Entities;
using Solrivex.Machines.Slots.Common;

using reelengine.pcl.src.DefaultGame.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	/// <summary>
	/// Derives from ResponseDependentGameComponentProvider, which supplies the _gameStateMachine,
	/// CurrentResponse, Container and GetSpecialSymbolsByMarker members that the builders below use
	/// to read the response.
	/// </summary>
	internal class Game126ReelsStateController : ResponseDependentGameComponentProvider
	{
		protected readonly ReelsEngine _reelEngine;
		protected readonly IReelSoundModel _reelsSoundModel;
		protected readonly Pulse.ServiceContainer _container;
		/// <summary>
		/// Resolved from the container on first read and cached in _totalWinController. The
		/// provider therefore only has to be registered by the time the first total-win update
		/// runs, not when this controller is constructed.
		/// </summary>
		protected ITotalWinController TotalWinController
		{
			get
			{
				if (this._totalWinController == null)
				{
					this._totalWinController = this._container.GetService<ITotalWinControllerProvider>().Controller;
				}
				return this._totalWinController;
			}
		}
		protected readonly IIconsNodeProvider _iconNodeProvider;
		protected ITotalWinController _totalWinController;
		/// <summary>
		/// Cleared by FillReelWithBeer when Accelerate is entered and set to true by
		/// CreateCollectAction and CreateAwaitableCollectAction. While it is true,
		/// CreateWinAbuseAction, CreateExtraAction and both collect builders return an empty
		/// action, so several spin-state entries within one spin build the feature only once.
		/// </summary>
		private bool _haveUpdated = false;

		private IGameResourcesProvider _gameResourceProvider;
		
		private Node _gameNode;
		private Node _root;
		/// <summary>
		/// Pool of extra.scene nodes for CreateFsScene and ReturnFsScene. The next three lists are
		/// pools for their own Create and Return pairs. Pooled nodes stay attached to the scene
		/// graph, and only list membership marks a node as free.
		/// </summary>
		private List<Node> _scenes;
		private List<Node> _collectScenes;
		private List<Node> _collectExtraScenes;
		private List<Node> _particleScenes;
		/// <summary>
		/// A single multiplier scene, loaded in the constructor. Every act_mult flight built by
		/// CreateWinAbuseAction moves this same node and shows the same summed multiplier text.
		/// </summary>
		private Node _multScene;
		private Node _icon_holder_0_0;
		private SlotSession _slotSession;
       private Game126BetInfoProvider _game126BetInfoProvider;
		/// <summary>
		/// Plays the collect animation outside the state machine when CreateCollectAction has no
		/// free-spin subtype work. It is always used in the order End, assign Action, Start.
		/// </summary>
		private ActionActivator _collectActivator;

		/// <summary>
		/// Source of the icon_20 and icon_10 nodes that PrepareReel and the UnPrepare methods put
		/// on entities. It is taken from IIconResourceProvider by an as-cast in the constructor.
		/// </summary>
		private IMultiSceneIconResourceProvider _iconResourceProvider;

		public Game126ReelsStateController(Pulse.ServiceContainer container) : base(container)
		{
			_container = container;
			var _slotNode = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;

			_iconNodeProvider = container.GetService<IIconsNodeProvider>();
			_gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
			_gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
			_game126BetInfoProvider = container.GetService<Game126BetInfoProvider>();

			_root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
			_reelEngine = (ReelsEngine)(container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine);
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

			// Each spin-entry state gets the three feature builders ahead of its original enter
			// action. They are passed as factories to LazyAction and are not called here, since
			// CurrentResponse changes each spin. Their order matters: CreateCollectAction sets
			// _haveUpdated, which the win and extra builders also check, so those two come first.
			_gameStateMachine.RegularSpins.EnterAction = new SequenceAction(new LazyAction(CreateWinAbuseAction),new LazyAction(CreateExtraAction),new LazyAction(CreateCollectAction), _gameStateMachine.RegularSpins.EnterAction);
			_gameStateMachine.AutoSpins.EnterAction = new SequenceAction(new LazyAction(CreateWinAbuseAction),new LazyAction(CreateExtraAction), new LazyAction(CreateCollectAction), _gameStateMachine.AutoSpins.EnterAction);
			_gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(CreateWinAbuseAction), new LazyAction(CreateExtraAction), new LazyAction(CreateCollectAction), _gameStateMachine.FreeSpins.EnterAction);
			_gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(new LazyAction(CreateWinAbuseAction),new LazyAction(CreateExtraAction),new LazyAction(CreateCollectAction), _gameStateMachine.BeginFreeSpins.EnterAction);
			// EndFreeSpins runs its original action first and then uses
			// CreateAwaitableCollectAction. That builder always returns the collect animation for
			// the sequence to wait on instead of starting it on _collectActivator.
			_gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpins.EnterAction, new LazyAction(CreateWinAbuseAction), new LazyAction(CreateExtraAction), new LazyAction(CreateAwaitableCollectAction));
			// FillReelWithBeer runs after the Accelerate action and clears _haveUpdated, which
			// lets the builders above work again on the next spin-state entry.
			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(_gameStateMachine.Accelerate.EnterAction, new LazyAction(FillReelWithBeer));
			// UpdateCounters may write symbol 20 into the response's ViewReels for reels whose
			// meter is full. It runs when WaitAccelerationComplete is entered, after that state's
			// own action.
			_gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction, new LazyAction(UpdateCounters));
			// SetStartFsCondition resets every meter after the begin-free-spins popup's own
			// action. ReBuy and Init rebuild meter state with RecoverWildReelStateWithAnim, and
			// FreeSpinsRecovery uses RecoverWildReelState, which treats newly activated reels
			// differently.
			_gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new LazyAction(SetStartFsCondition));
			_gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction(new LazyAction(RecoverWildReelStateWithAnim), _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction);
			_gameStateMachine.Init.EnterAction = new Pulse.Actions.SequenceAction(_gameStateMachine.Init.EnterAction, new LazyAction(RecoverWildReelStateWithAnim));
			_gameStateMachine.FreeSpinsRecovery.EnterAction = new Pulse.Actions.SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(RecoverWildReelState));

			var slotContentManager = _container.GetService<ISlotContentManagerProvider>();

			_scenes = new List<Node>();
			// The multiplier scene draws last (DrawOrder int.MaxValue), has its mask removed and
			// hangs under the slot node's first child. That is the same parent as the collect and
			// particle scenes, and flight end points are converted into that child's space.
			_multScene = slotContentManager.GetSlotContentManager().Load<Node>("mult.scene");
			_multScene.DrawOrder = int.MaxValue;
			_multScene.RemoveMask();
			_gameResourceProvider.SlotNode.Children[0].AddChild(_multScene);
			_collectActivator = new ActionActivator(_root.Game);
			_collectScenes = new List<Node>();
			_collectExtraScenes = new List<Node>();
			_particleScenes = new List<Node>();
			_iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_slotSession = container.GetService<SlotSession>();
			_icon_holder_0_0 = _gameNode.FindById<Node>("slot_start_0");

		}

		/// <summary>
		/// Builds the win flights: one multiplier flight per counted act_mult reel to the footer's
		/// TotalWinHolder, and one particle flight per cell holding symbol 14. All of them run in
		/// parallel between two total-win updates. Returns an empty action when no reel state
		/// exists or when _haveUpdated is already set.
		/// </summary>
		private AbstractAction CreateWinAbuseAction()
		{
			// Starts with the base-game reel states and falls back to the free variant when those
			// are missing or empty. Any free-spins response whose event is not "started" then
			// forces the free variant, even when base entries exist.
			var activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			if (activatorSpins == null || !activatorSpins.Any())
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();

			if (activatorSpins == null || !activatorSpins.Any() || this._haveUpdated)
			{
				return new EmptyIntervalAction(0);
			}
			else
			{
				// winLineSum may be null. The checks outside the lambdas use null-conditional
				// access, and the multiplier lambdas that read FirstOrDefault directly are only
				// built after the guarded check below has passed.
				var winLineSum = GetSpecialSymbolsByMarker(CurrentResponse, "WinLineSumWin")?.ToList();
				var actionsParallelAction = new List<AbstractAction>();
				// Each list starts with a zero-length action, so the parallel and sequence actions
				// built from it are never empty, even when no flight is added.
				actionsParallelAction.Add(new EmptyIntervalAction(0));

				var mainAction = new List<AbstractAction>();
				mainAction.Add(new EmptyIntervalAction(0));

				var jackPotReel = new List<int>();
				var multiplier = 0d;
				var prizeSum = 0d;
				var prizeExists = false;

				// These two HUD nodes have their draw orders swapped around each flight:
				// contestMovingNode is raised one above hudMovingNode while a flight runs and put
				// one below it afterwards.
				var bottomNode = _gameNode.FindById("hudMovingNode");
				var upperNode = _gameNode.FindById("contestMovingNode");
                
				var newlyReels = GetSpecialSymbolsByMarker(CurrentResponse, "newlyActivatedReels")?.ToList();
				var newlySpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_base")?.ToList();

				foreach (var group in activatorSpins)
				{
					// act_mult entries add their reel index and TotalJackPotWin unless their reel
					// is in the first newlyActivatedReels entry. Example: act_mult on reels 1 and
					// 3 with values 2 and 3, and newly activated {3}, gives jackPotReel [1] and
					// multiplier 2.
					if (group.SubType == "act_mult" && (newlyReels == null || !newlyReels.Any() || !newlyReels.FirstOrDefault().Positions.Contains(group.Positions.FirstOrDefault())))
                    {
                        jackPotReel.Add(group.Positions.FirstOrDefault().GetValueOrDefault());
                        multiplier = multiplier + group.TotalJackPotWin.GetValueOrDefault();
                    }
					// The prize sum covers every act_prize entry, regardless of newly activated
					// reels.
					if (group.SubType == "act_prize")
						prizeSum = prizeSum + group.TotalJackPotWin.GetValueOrDefault();
				}

				// The flight plays only when there is a multiplier and a non-zero line win to
				// multiply. A missing or empty WinLineSumWin marker skips the flight.
				if (multiplier != 0 && (winLineSum.FirstOrDefault()?.TotalJackPotWin).GetValueOrDefault() != 0)
				{
					foreach (var reel in jackPotReel)
					{
						// The flight starts from the entity stopped on row 1 of the reel.
						int position = _reelEngine.GetPosition(reel, 1);

						var entity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
						// A missing entity ends the whole method with an empty action, which drops
						// any flights already collected.
						if (entity == null)
							return new EmptyIntervalAction(0);
						var entityLine = reel;
						Vector2D entityPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
						int duration = 700;
						
						var footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
						
						var totalWin = footer.FindById("TotalWinHolder");
						// Converts the TotalWinHolder world point into the local space of the slot
						// node's first child, less half a symbol. Example: holder (600,900), child
						// (100,100), symbol 200×200 and scale 2 give (400,700) here and (200,350)
						// as EndValue.
						var endPos = totalWin.GetWorldPosition() - _root.Children[0].GetWorldPosition() - new Vector2D(_reelEngine.InternalConfig.SymbolSize.X / 2, _reelEngine.InternalConfig.SymbolSize.Y / 2);

						var animation = new InterpolateIntervalAction<Vector2D>()
						{
							Duration = duration,
							StartValue = entityPos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
							EndValue = new Vector2D(endPos.X / _root.Children[0].TransformModel.Scale.X, endPos.Y / _root.Children[0].TransformModel.Scale.Y),
							InterpolateFunction = Vector2D.LinearInterpolation
						};

						animation.ValueChange += (pos) =>
						{
							_multScene.TransformModel.Position = pos;

						};
						// The text is set while building, not when the flight runs, so each
						// win_txt shows the summed multiplier for all counted act_mult reels.
						var winTextList = _multScene.FindAllById<BitmapTextNode>("win_txt");
						if (winTextList != null && winTextList.Any())
						{
							foreach (var winText in winTextList)
							{
								{ winText.Text = multiplier.ToString(); }
							}
						}
						// Flight order: show the line win, raise contestMovingNode and start the
						// scene's anim state; move the scene for duration ms; wait another
						// duration; then reset the scene, lower contestMovingNode and show the
						// multiplied win.
						actionsParallelAction.Add(new SequenceAction(
						new FuncIntervalAction((() =>
						{
							if (winLineSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() != 0)
							{
								// In free spins past "started", the first argument is the
								// free-spin total minus this spin's total plus the line win.
								// Example: free-spin total 500, spin total 150 and line win 50
								// give AddTotalWin(400, 50, 600).
								if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
									TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - _gameStateMachine.CurrentResponse.TotalWin + winLineSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), winLineSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), 600);
								else
									TotalWinController.ShowTotalWin(winLineSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), 600);
							}
							upperNode.DrawOrder = bottomNode.DrawOrder + 1;
							_multScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));

						}), true),
						animation,
						new EmptyIntervalAction(duration),
						new FuncIntervalAction((() =>
						{
							_multScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
							upperNode.DrawOrder = bottomNode.DrawOrder - 1;
							if (winLineSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() != 0)
							{
								// In the base game the arguments are the line win times the
								// multiplier and the line win times (multiplier − 1). With line
								// win 50 and multiplier 3 these are 150 and 100. In free spins the
								// first argument is the free-spin total instead.
								if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
									TotalWinController.AddTotalWin( _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), winLineSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault()*(multiplier - 1) , 600);
								else
									TotalWinController.AddTotalWin(winLineSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * multiplier, winLineSum.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * (multiplier - 1), 600);
							}

						}), true)
					));

					}
				}

				// A second pass over the visible grid builds a particle flight for each cell
				// holding symbol 14 and sets prizeExists. prizeSum still comes only from act_prize
				// entries, not from these cells.
				for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count(); i++)
				{
					for (int k = 0; k < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); ++k)
					{
						// The grid must fit five reels by three rows. Any cell outside that range
						// makes the whole method return an empty action.
						if (!(i >= 0 && i <= 4 && k >= 0 && k < 3) || _gameStateMachine.CurrentResponse == null)
						{
							return new EmptyIntervalAction(0);
						}
						int position = _reelEngine.GetPosition(i, k);
						int symbolId = _gameStateMachine.CurrentResponse.ViewReels[i][k];
						if (symbolId == 14)
						{
							prizeExists = true;
							var entity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
							if (entity == null)
								return new EmptyIntervalAction(0);

							int entityLine = i;
							Vector2D entityPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
							int duration = 700;
							
							var footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
							
							var totalWin = footer.FindById("TotalWinHolder");
							var endPos = totalWin.GetWorldPosition() - _root.Children[0].GetWorldPosition() - new Vector2D(_reelEngine.InternalConfig.SymbolSize.X / 2, _reelEngine.InternalConfig.SymbolSize.Y / 2);
							// Each prize cell takes its own particle scene from the pool and gives
							// it back in the last step of its sequence, so flights running at the
							// same time do not share a node.
							var particleScene = CreateParticleScene();
							var animation = new InterpolateIntervalAction<Vector2D>()
							{
								Duration = duration,
								StartValue = entityPos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
								EndValue = new Vector2D(endPos.X / _root.Children[0].TransformModel.Scale.X, endPos.Y / _root.Children[0].TransformModel.Scale.Y),
								InterpolateFunction = Vector2D.LinearInterpolation
							};

							animation.ValueChange += (pos) =>
							{
								particleScene.TransformModel.Position = pos;

							};

							actionsParallelAction.Add(new SequenceAction(
						new FuncIntervalAction((() =>
						{
							upperNode.DrawOrder = bottomNode.DrawOrder + 1;
							particleScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
							// The reel entity plays its anim state while the particle flies, and
							// the final step stops it.
							_reelEngine.StartAnimation(entity, "anim");

						}), true),
						animation,
						new EmptyIntervalAction(duration),
						new FuncIntervalAction((() =>
						{
							particleScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
							_reelEngine.StopAnimation(entity, "anim");
							ReturnParticleScene(particleScene);
							upperNode.DrawOrder = bottomNode.DrawOrder - 1;
						}), true)
					));
						}
					}
				}
				// Outer order: show the line win if prize cells exist, run all flights in
				// parallel, then add prizeSum. Base example: line win 50 and prizes 20 give
				// ShowTotalWin(50) and then AddTotalWin(70, 20, 600). The multiplier flights' own
				// total-win calls happen inside the middle step.
				var setWinAppear = new SequenceAction(
					   new FuncIntervalAction((() => {
						   if (prizeExists)
						   {
							   if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
								   TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - _gameStateMachine.CurrentResponse.TotalWin + (winLineSum.FirstOrDefault()?.TotalJackPotWin).GetValueOrDefault(), (winLineSum.FirstOrDefault()?.TotalJackPotWin).GetValueOrDefault(), 600);
							   else
								   TotalWinController.ShowTotalWin((winLineSum.FirstOrDefault()?.TotalJackPotWin).GetValueOrDefault(), 600);
						   }
					   }), true),
					   new ParallelAction(actionsParallelAction),
					   new FuncIntervalAction((() => {

						   if (prizeExists)
						   {
							   if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
								   TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(), prizeSum, 600);
							   else
								   TotalWinController.AddTotalWin((winLineSum.FirstOrDefault()?.TotalJackPotWin).GetValueOrDefault() + prizeSum, prizeSum, 600);
						   }
					   }), true)
					);
				mainAction.Add(setWinAppear);
				return new SequenceAction(mainAction);
			}
		}

		/// <summary>
		/// Takes the first free extra.scene node from _scenes, or loads a new one when the pool is
		/// empty. A new node gets DrawOrder 350, has no mask and is attached under icons_holder.
		/// Callers hand it back with ReturnFsScene once its flight ends.
		/// </summary>
		private Node CreateFsScene()
		{
			var contentManager = _container.GetService<ISlotContentManagerProvider>();
			if (_scenes.Count == 0)
			{

				var scene = contentManager.GetSlotContentManager().Load<Node>("extra.scene");

				scene.DrawOrder = 350;
				scene.RemoveMask();

				(_root.FindById<Node>("icons_holder")).AddChild(scene);
				return scene;


			}
			else
			{
				var scene = _scenes.FirstOrDefault();
				_scenes.Remove(scene);
				return scene;
			}
		}

		private void ReturnFsScene(Node fsScene)
		{
			// No check for duplicates: returning the same node twice would let two callers receive
			// it.
			_scenes.Add(fsScene);
		}

		/// <summary>
		/// Same pooling as CreateFsScene, over special.scene in _collectExtraScenes. This pool must
		/// stay apart from _collectScenes because its nodes sit under icons_holder at DrawOrder
		/// 350, while CreateCollectScene's nodes sit under the slot node's first child at
		/// int.MaxValue.
		/// </summary>
		private Node CreateCollectExtraScene()
		{
			var contentManager = _container.GetService<ISlotContentManagerProvider>();
			if (_collectExtraScenes.Count == 0)
			{

				var scene = contentManager.GetSlotContentManager().Load<Node>("special.scene");

				scene.DrawOrder = 350;
				scene.RemoveMask();

				(_root.FindById<Node>("icons_holder")).AddChild(scene);
				return scene;


			}
			else
			{
				var scene = _collectExtraScenes.FirstOrDefault();
				_collectExtraScenes.Remove(scene);
				return scene;
			}
		}

		private void ReturnCollectExtraScene(Node fsScene)
		{
			_collectExtraScenes.Add(fsScene);
		}

		/// <summary>
		/// Pool for the collect builders. Its nodes are drawn last and live under the slot node's
		/// first child, so a symbol's entity position can be used directly as the scene position.
		/// </summary>
		private Node CreateCollectScene()
		{
			var contentManager = _container.GetService<ISlotContentManagerProvider>();
			if (_collectScenes.Count == 0)
			{

				var scene = contentManager.GetSlotContentManager().Load<Node>("special.scene");
				scene.DrawOrder = int.MaxValue;
				scene.RemoveMask();
				_gameResourceProvider.SlotNode.Children[0].AddChild(scene);
				return scene;


			}
			else
			{
				var scene = _collectScenes.FirstOrDefault();
				_collectScenes.Remove(scene);
				return scene;
			}
		}

		private void ReturnCollectScene(Node fsScene)
		{
			_collectScenes.Add(fsScene);
		}

		/// <summary>
		/// Pool of feature.scene nodes for the symbol 14 particle flights in CreateWinAbuseAction,
		/// placed like the collect scenes.
		/// </summary>
		private Node CreateParticleScene()
		{
			var contentManager = _container.GetService<ISlotContentManagerProvider>();
			if (_particleScenes.Count == 0)
			{

				var scene = contentManager.GetSlotContentManager().Load<Node>("feature.scene");
				scene.DrawOrder = int.MaxValue;
				scene.RemoveMask();
				_gameResourceProvider.SlotNode.Children[0].AddChild(scene);
				return scene;


			}
			else
			{
				var scene = _particleScenes.FirstOrDefault();
				_particleScenes.Remove(scene);
				return scene;
			}
		}

		private void ReturnParticleScene(Node fsScene)
		{
			_particleScenes.Add(fsScene);
		}

		/// <summary>
		/// Clears every meter when the begin-free-spins popup opens, unless there are no reel
		/// states or the free-spins event is "added". A "started" response reads the free markers
		/// first, and the base markers are otherwise the first choice.
		/// </summary>
		private AbstractAction SetStartFsCondition()
		{
			var activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
			if (activatorSpins == null || !activatorSpins.Any())
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();


			if (activatorSpins == null || !activatorSpins.Any())
				return new EmptyIntervalAction(0);

			else
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
			{
				return new EmptyIntervalAction(0);
			}
			else
			{
				// Resets all five reels. Reels 1 and 3 receive collect_0 and then collect_1, reel
				// 2 receives collect_0 and then collect_2, and reels 0 and 4 receive only
				// collect_0. Number and multiplier texts are blanked, and each multiplier node is
				// hidden.
				for (var i = 0; i < 5; ++i)
				{
					Node main = _root.FindById("pivo_" + i);
					main.StateMachine.SendEvent(new ParamEvent<string>("default"));
					Node collect = _root.FindById("collect_" + i);
					collect.StateMachine.SendEvent(new ParamEvent<string>("collect_" + 0));
					if (i == 1 || i == 3)
                        collect.StateMachine.SendEvent(new ParamEvent<string>("collect_" + 1));
					if (i == 2)
						collect.StateMachine.SendEvent(new ParamEvent<string>("collect_" + 2));
					Node multiplier = _root.FindById("pivo_" + i).FindById("mult");
					var textNode = _root.FindAllById<BitmapTextNode>("number_" + i);
					if (textNode != null && textNode.Any())
					{
						foreach (var text in textNode)
						{

							{ text.Text = ""; }
						}
					}
					var winTextList = multiplier.FindAllById<BitmapTextNode>("mult_txt");
					if (winTextList != null && winTextList.Any())
					{
						foreach (var winText in winTextList)
						{
							{ winText.Text = ""; }
						}
					}
					multiplier.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				}
				// UnPrepareReelAllReels walks FrozenReels, so it must run before Clear, or the
				// frozen reels would keep their swapped icons.
				UnPrepareReelAllReels();
				_reelEngine.FrozenReels.Clear();
				return new EmptyIntervalAction(0);
			}
		}

		/// <summary>
		/// Rebuilds meter, counter, multiplier and freeze state from the response on Init and
		/// before the rebuy popup. It first resets every reel in the same way as
		/// SetStartFsCondition and then applies each reel state.
		/// </summary>
		private AbstractAction RecoverWildReelStateWithAnim()
		{
			var activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
			if (activatorSpins == null || !activatorSpins.Any())
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();


			if (activatorSpins == null || !activatorSpins.Any())
				return new EmptyIntervalAction(0);

			else
			{
				// On a "finished" response the base markers are read again for the rebuild. The
				// free markers were used only to pass the emptiness check above.
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
					activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();

				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
				{
					return new EmptyIntervalAction(0);
				}
				else
				{
					for (var i = 0; i < 5; ++i)
					{
						Node main = _root.FindById("pivo_" + i);
						main.StateMachine.SendEvent(new ParamEvent<string>("default"));
						Node collect = _root.FindById("collect_" + i);
						collect.StateMachine.SendEvent(new ParamEvent<string>("collect_" + 0));
						Node multiplier = main.FindById("mult");
						var textNode = _root.FindAllById<BitmapTextNode>("number_" + i);
						if (textNode != null && textNode.Any())
						{
							foreach (var text in textNode)
							{

								{ text.Text = ""; }
							}
						}
						var winTextList = multiplier.FindAllById<BitmapTextNode>("mult_txt");
						if (winTextList != null && winTextList.Any())
						{
							foreach (var winText in winTextList)
							{
								{ winText.Text = ""; }
							}
						}
						multiplier.StateMachine.SendEvent(new ParamEvent<string>("hide"));
					}

					UnPrepareReelAllReels();
					_reelEngine.FrozenReels.Clear();
					// Each state sets its reel's meter to collect_{CollectCount}. Only a reel at
					// three gets counter text, multiplier text and a full or default look.
					foreach (var reelState in activatorSpins)
                    {
						Node collectBar = _root.FindById("collect_" + reelState.Positions.FirstOrDefault());
						Node reelBeer = _root.FindById("pivo_" + reelState.Positions.FirstOrDefault());
						collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + reelState.CollectCount));
						Node multiplier = reelBeer.FindById("mult");

						var prevSpins = GetSpecialSymbolsByMarker(CurrentResponse, "PrevSpinActivatedReels_base")?.ToList();
						var activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_base")?.ToList();
						if (activatedSpins == null || !activatedSpins.Any())
							activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

						if (reelState.CollectCount == 3)
						{
							var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelState.Positions.FirstOrDefault());
							if (textNode != null && textNode.Any())
							{
								foreach (var text in textNode)
								{
									// The counter shows the first ActivatedSpinsRemain entry's
									// CollectCount, or stays blank when that count is 0. The same
									// first entry is used for every reel.
									if (activatedSpins.FirstOrDefault().CollectCount == 0)
										{ text.Text = ""; }
									else
										{ text.Text = activatedSpins.FirstOrDefault().CollectCount.ToString(); }
								}
							}

							if (reelState.SubType == "act_mult")
							{
								var winTextList = multiplier.FindAllById<BitmapTextNode>("mult_txt");
								if (winTextList != null && winTextList.Any())
								{
									foreach (var winText in winTextList)
									{
										{ winText.Text = reelState.TotalJackPotWin.ToString(); }
									}
								}
								multiplier.StateMachine.SendEvent(new ParamEvent<string>("show"));

							}
							// A reel listed in PrevSpinActivatedReels_base stays unfrozen with its
							// pivo node in default. Any other reel at three goes to full, is added
							// to FrozenReels and has its icons swapped by PrepareReel.
							if (prevSpins != null && prevSpins.Any() && prevSpins.FirstOrDefault().Positions.Contains(reelState.Positions.FirstOrDefault()))
								reelBeer.StateMachine.SendEvent(new ParamEvent<string>("default"));
							else
							{
								reelBeer.StateMachine.SendEvent(new ParamEvent<string>("full"));
								this._reelEngine.FrozenReels.Add(reelState.Positions.FirstOrDefault().GetValueOrDefault());
								PrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							};
						}
						else
						{
							// UnPrepareReel only changes icons for reels still in FrozenReels.
							// Since the set was cleared above, that can only be a reel that an
							// earlier entry in this loop added.
							UnPrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							reelBeer.StateMachine.SendEvent(new ParamEvent<string>("default"));
							this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
						};
					}
					return new EmptyIntervalAction(0);
				}
			}
		}

		/// <summary>
		/// Swaps each stopped entity on the reel to drawable index 20 and the first icon_20 node.
		/// The row loop runs to LineCount inclusive, so with LineCount 3 it visits rows 0 to 3. It
		/// does not touch FrozenReels; callers add the reel themselves.
		/// </summary>
		private void PrepareReel(int reel)
		{
			for (int j = 0; j <= this._reelEngine.ReelConfig.LineCount; ++j)
			{
				List<Entity> entitiesInPosition = this._reelEngine.GetReelStopedEntities(reel, j, true);
				foreach (Entity entity in entitiesInPosition)
				{
					entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 20);
					Node nextNode = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", 20)).FirstOrDefault();
					entity.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nextNode);
				}
			}
		}

		/// <summary>
		/// The reverse of PrepareReel, using index 10 and icon_10, and applied only while the reel
		/// is in FrozenReels. It leaves the set unchanged, so callers remove the reel right
		/// afterwards.
		/// </summary>
		private void UnPrepareReel(int reel)
		{
			if (this._reelEngine.FrozenReels.Contains(reel))
			{
				for (int j = 0; j <= this._reelEngine.ReelConfig.LineCount; ++j)
				{
					List<Entity> entitiesInPosition = this._reelEngine.GetReelStopedEntities(reel, j, true);
					foreach (Entity entity in entitiesInPosition)
					{
						entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 10);
						Node nextNode = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", 10)).FirstOrDefault();
						entity.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nextNode);
					}
				}
			}
		}

		/// <summary>
		/// Restores icons on every reel in FrozenReels without changing the set. Each caller clears
		/// FrozenReels right after this call.
		/// </summary>
		private void UnPrepareReelAllReels()
		{
			foreach (var reel in _reelEngine.FrozenReels)
			{
				for (int j = 0; j <= this._reelEngine.ReelConfig.LineCount; ++j)
				{
					List<Entity> entitiesInPosition = this._reelEngine.GetReelStopedEntities(reel, j, true);
					foreach (Entity entity in entitiesInPosition)
					{
						entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 10);
						Node nextNode = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", 10)).FirstOrDefault();
						entity.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), nextNode);
					}
				}
			}
		}

		/// <summary>
		/// The FreeSpinsRecovery variant. It does the same reset and rebuild as
		/// RecoverWildReelStateWithAnim, but never switches to the base markers on "finished".
		/// Every reel at three is frozen and prepared: reels in newlyActivatedReels get nalivay and
		/// the others get full.
		/// </summary>
		private AbstractAction RecoverWildReelState()
		{
			var activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
			if (activatorSpins == null || !activatorSpins.Any())
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();


			if (activatorSpins == null || !activatorSpins.Any())
				return new EmptyIntervalAction(0);

			else
			{

				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
				{
					return new EmptyIntervalAction(0);
				}
				else
				{
					for (var i = 0; i < 5; ++i)
					{
						Node main = _root.FindById("pivo_" + i);
						main.StateMachine.SendEvent(new ParamEvent<string>("default"));
						Node collect = _root.FindById("collect_" + i);
						collect.StateMachine.SendEvent(new ParamEvent<string>("collect_" + 0));
						Node multiplier = main.FindById("mult");
						var textNode = _root.FindAllById<BitmapTextNode>("number_" + i);
						if (textNode != null && textNode.Any())
						{
							foreach (var text in textNode)
							{

								{ text.Text = ""; }
							}
						}
						var winTextList = multiplier.FindAllById<BitmapTextNode>("mult_txt");
						if (winTextList != null && winTextList.Any())
						{
							foreach (var winText in winTextList)
							{
								{ winText.Text = ""; }
							}
						}
						multiplier.StateMachine.SendEvent(new ParamEvent<string>("hide"));
					}

					UnPrepareReelAllReels();
					_reelEngine.FrozenReels.Clear();

					foreach (var reelState in activatorSpins)
					{
						Node collectBar = _root.FindById("collect_" + reelState.Positions.FirstOrDefault());
						Node reelBeer = _root.FindById("pivo_" + reelState.Positions.FirstOrDefault());
						collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + reelState.CollectCount));
						Node multiplier = reelBeer.FindById("mult");

						var actNewlyReels = GetSpecialSymbolsByMarker(CurrentResponse, "newlyActivatedReels")?.ToList();  
						var activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_base")?.ToList();
						if (activatedSpins == null || !activatedSpins.Any())
							activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

						if (reelState.CollectCount == 3)
						{
							var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelState.Positions.FirstOrDefault());
							if (textNode != null && textNode.Any())
							{
								foreach (var text in textNode)
								{
									if (activatedSpins.FirstOrDefault().CollectCount == 0)
									{ text.Text = ""; }
									else
									{ text.Text = activatedSpins.FirstOrDefault().CollectCount.ToString(); }
								}
							}

							if (reelState.SubType == "act_mult")
							{
								var winTextList = multiplier.FindAllById<BitmapTextNode>("mult_txt");
								if (winTextList != null && winTextList.Any())
								{
									foreach (var winText in winTextList)
									{
										{ winText.Text = reelState.TotalJackPotWin.ToString(); }
									}
								}
								multiplier.StateMachine.SendEvent(new ParamEvent<string>("show"));

							}
							if (actNewlyReels != null && actNewlyReels.Any() && actNewlyReels.FirstOrDefault().Positions.Contains(reelState.Positions.FirstOrDefault()))
							reelBeer.StateMachine.SendEvent(new ParamEvent<string>("nalivay"));
							else
							reelBeer.StateMachine.SendEvent(new ParamEvent<string>("full"));
							this._reelEngine.FrozenReels.Add(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							PrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
						}
						else
						{
							reelBeer.StateMachine.SendEvent(new ParamEvent<string>("default"));
							UnPrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
						};
					}
					return new EmptyIntervalAction(0);
				}
			}
		}

		/// <summary>
		/// Picks markers like the collect builders: base first, free as the fallback, and free for
		/// any free-spins response not at "started". The "finished" check repeats that choice.
		/// </summary>
		private AbstractAction UpdateCounters()
		{
			var activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			var newlySpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_base")?.ToList();
			if (newlySpins == null || !newlySpins.Any())
				newlySpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

			if (activatorSpins == null || !activatorSpins.Any())
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				newlySpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();
			}
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
			{
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				newlySpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();
			}

			if (activatorSpins == null || !activatorSpins.Any())
				return new EmptyIntervalAction(0);

			else
			{
				var newlyReels = GetSpecialSymbolsByMarker(CurrentResponse, "newlyActivatedReels")?.ToList();

				foreach (var reelState in activatorSpins)
				{
					if (newlySpins == null || !newlySpins.Any())
						newlySpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList(); ;

					// The counter text is refreshed here only when no reel is newly activated this
					// spin. Otherwise it is left to the collect builders, which set it for every
					// reel at three.
					if (reelState.CollectCount == 3 && (!(newlyReels != null && newlyReels.Any()) || newlyReels.FirstOrDefault().Positions.Count == 0))
					{
						var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelState.Positions.FirstOrDefault());
						if (textNode != null && textNode.Any())
						{
							foreach (var text in textNode)
							{
								if (newlySpins.FirstOrDefault().CollectCount == 0)
								{ text.Text = ""; }
								else
								{ text.Text = newlySpins.FirstOrDefault().CollectCount.ToString(); }
							}
						}

					}
					Node main = _root.FindById("pivo_" + reelState.Positions.FirstOrDefault());
					// For a reel at three whose pivo node is in its full state, the response's
					// ViewReels column is overwritten with symbol 20 for rows 0 to LineCount−1;
					// the loop variable named reel steps through rows. Builders that scan
					// ViewReels for symbols 13 to 18 then skip that column.
					if (reelState.CollectCount == 3 && main.StateMachine.FindStateById("full").Status == Pulse.Fsm.StateStatus.Entered)
					{
						for (int reel = 0; reel < this._reelEngine.ReelConfig.LineCount; ++reel)
						{
							this._gameStateMachine.CurrentResponse.ViewReels[reelState.Positions.FirstOrDefault().GetValueOrDefault()][reel] = 20;
						}
					}

				}
				return new EmptyIntervalAction(0);
			}
		}

		/// <summary>
		/// Plays the fill and empty transitions of the reel meters at the start of acceleration. It
		/// also clears _haveUpdated first, so this spin's builders can run again even when this
		/// method returns early.
		/// </summary>
		private AbstractAction FillReelWithBeer()
		{
			_haveUpdated = false;
			var activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			if (activatorSpins == null || !activatorSpins.Any() )
				activatorSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				


			if (activatorSpins == null || !activatorSpins.Any() || _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started")
				return new EmptyIntervalAction(0);
			// A bet change, found by comparing the session's TotalBet with the bet provider's
			// current bet, wipes every meter and unfreezes all reels. This happens outside free
			// spins or on the finishing free spin. During running free spins the meters are kept.
			if (_slotSession.TotalBet != _game126BetInfoProvider.GetCurrentBet() && (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")))
			{
				for (var i = 0; i < 5; ++i)
				{
					Node main = _root.FindById("pivo_" + i);
					main.StateMachine.SendEvent(new ParamEvent<string>("default"));
					Node collect = _root.FindById("collect_" + i);
					collect.StateMachine.SendEvent(new ParamEvent<string>("collect_" + 0));
					Node multiplier = main.FindById("mult");
					var textNode = _root.FindAllById<BitmapTextNode>("number_" + i);
					if (textNode != null && textNode.Any())
					{
						foreach (var text in textNode)
						{

							{ text.Text = ""; }
						}
					}
					var winTextList = multiplier.FindAllById<BitmapTextNode>("mult_txt");
					if (winTextList != null && winTextList.Any())
					{
						foreach (var winText in winTextList)
						{
							{ winText.Text = ""; }
						}
					}
					multiplier.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				}

				UnPrepareReelAllReels();
				_reelEngine.FrozenReels.Clear();
				return new EmptyIntervalAction(0);
			}
			// One sequence is built per reel at three, and all of them run in parallel. The
			// leading zero-length action keeps the group non-empty.
			var mainAction = new List<AbstractAction>();
			mainAction.Add(new EmptyIntervalAction(0));
			foreach (var reelState in activatorSpins)
			{
				Node collectBar = _root.FindById("collect_" + reelState.Positions.FirstOrDefault());
				Node reelBeer = _root.FindById("pivo_" + reelState.Positions.FirstOrDefault());
				Node multiplier = reelBeer.FindById("mult");

				var newlyReels = GetSpecialSymbolsByMarker(CurrentResponse, "newlyActivatedReels")?.ToList();
				var prevSpins = GetSpecialSymbolsByMarker(CurrentResponse, "PrevSpinActivatedReels_base")?.ToList();
				var activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_base")?.ToList();
				if (activatedSpins == null || !activatedSpins.Any())
					activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

				if (reelState.CollectCount == 3)
				{
					// A reel at three that was newly activated or activated on the previous spin
					// plays nalivay when spins remain. It joins FrozenReels when that step runs,
					// not at build time. The wait takes the duration of the nalivay state's enter
					// action, which must be an interval action.
					if (((newlyReels != null && newlyReels.Any() && newlyReels.FirstOrDefault().Positions.Contains(reelState.Positions.FirstOrDefault()))
						|| (prevSpins != null && prevSpins.Any() && prevSpins.FirstOrDefault().Positions.Contains(reelState.Positions.FirstOrDefault())))
						&& activatedSpins.FirstOrDefault().CollectCount != 0)
					{
						mainAction.Add(new SequenceAction(
						new FuncIntervalAction((() =>
						{
							reelBeer.StateMachine.SendEvent(new ParamEvent<string>("nalivay"));
							this._reelEngine.FrozenReels.Add(reelState.Positions.FirstOrDefault().GetValueOrDefault());

						}), true),
						new EmptyIntervalAction((reelBeer.StateMachine.FindStateById("nalivay").EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration),
						new FuncIntervalAction((() =>
						{
							if (reelState.SubType == "act_mult")
							{
								var winTextList = multiplier.FindAllById<BitmapTextNode>("mult_txt");
								if (winTextList != null && winTextList.Any())
								{
									foreach (var winText in winTextList)
									{
										{ winText.Text = reelState.TotalJackPotWin.ToString(); }
									}
								}
								multiplier.StateMachine.SendEvent(new ParamEvent<string>("show"));

							}
						}), true)));
					}
					// When no spins remain, the reel is hidden, removed from FrozenReels, its
					// meter is set to collect_0 and its multiplier is hidden. The wait uses the
					// duration of the hide state.
					if (activatedSpins.FirstOrDefault().CollectCount == 0)
					{
						mainAction.Add(new SequenceAction(
						new FuncIntervalAction((() =>
						{
							reelBeer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
							this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + 0));
							multiplier.StateMachine.SendEvent(new ParamEvent<string>("hide"));
						}), true),
						new EmptyIntervalAction((reelBeer.StateMachine.FindStateById("hide").EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration)));

					}
					if (reelState.CollectCount == 0 && activatedSpins.FirstOrDefault().CollectCount == 0 && reelBeer.StateMachine.FindStateById("full").Status == Pulse.Fsm.StateStatus.Entered)
					{
						mainAction.Add(new SequenceAction(
						new FuncIntervalAction((() =>
						{
							reelBeer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
							this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + 0));
							multiplier.StateMachine.SendEvent(new ParamEvent<string>("hide"));
						}), true),
						new EmptyIntervalAction((reelBeer.StateMachine.FindStateById("hide").EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration)));
					}
				}
			}
			return new ParallelAction(mainAction);


		}

		/// <summary>
		/// Builds the act_extra meter animations that run alongside CreateExtraAction's flights.
		/// For each symbol 13 to 18 on a reel whose state is act_extra, a pooled special.scene
		/// plays at the symbol and the reel's meter then moves to collect_{CollectCount}. It
		/// neither checks nor sets _haveUpdated; its only caller checks it.
		/// </summary>
		private AbstractAction CreateCollectExtraAction()
		{
			var reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			var activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_base")?.ToList();
			if (activatedSpins == null || !activatedSpins.Any())
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

			if (reelsStates == null || !reelsStates.Any())
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();
			}
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
			{
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();
			}
				
			if (reelsStates == null || !reelsStates.Any())
				return new EmptyIntervalAction(0);
			var actionsParallelActionExtra = new List<AbstractAction>();
			actionsParallelActionExtra.Add(new EmptyIntervalAction(0));
			var mixedActions = new List<AbstractAction>();
			mixedActions.Add(new EmptyIntervalAction(0));

			foreach (var reelState in reelsStates)
			{
				if (activatedSpins == null || !activatedSpins.Any())
					activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

				// Before any animation, reels at three with no spins remaining are restored and
				// unfrozen. This runs once per number text node found, and not at all when the
				// reel has no number node.
				if (reelState.CollectCount == 3)
				{
					var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelState.Positions.FirstOrDefault());
					if (textNode != null && textNode.Any())
					{
						foreach (var text in textNode)
						{
							if (activatedSpins.FirstOrDefault().CollectCount == 0)
							{
								UnPrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
								this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							}
						}
					}
				}
			}
			for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count(); i++)
			{
				var currentReel = i;
				// reelsStates is indexed by the reel index i, so it must hold one entry per view
				// reel, in reel order. The part_ node is found through that entry's position.
				var part = this._root.FindById("part_" + reelsStates[currentReel].Positions.FirstOrDefault());
				for (int k = 0; k < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); ++k)
				{
					if (!(i >= 0 && i <= 4 && k >= 0 && k < 3) || _gameStateMachine.CurrentResponse == null)
					{
						return new EmptyIntervalAction(0);
					}
					int position = _reelEngine.GetPosition(i, k);
					int symbolId = _gameStateMachine.CurrentResponse.ViewReels[i][k];
					switch (symbolId)
					{
						case 13:
						case 14:
						case 15:
						case 16:
						case 17:
						case 18:
							{
								var buffActionParallelAction = new List<AbstractAction>();
								buffActionParallelAction.Add(new EmptyIntervalAction(0));
								var entity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
								if (entity == null)
									return new EmptyIntervalAction(0);

								int rollDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim");
								Vector2D entityPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
								var currentLine = k;

								var collectScene = CreateCollectExtraScene();
								// The state name joins the row with CollectCount − 1. Example: row
								// 2 and CollectCount 2 select anim_2_1, and that state's enter
								// duration is the wait before the meter update.
								int entityAnimDuration = ((collectScene.StateMachine.FindStateById("anim_" + k + "_" + (reelsStates[currentReel].CollectCount - 1))).EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration;

								buffActionParallelAction.Add(new SequenceAction(
								new FuncIntervalAction((() =>
								{
									collectScene.TransformModel.Position = entityPos;
									_reelsSoundModel.GetSoundInstance("collect").Stop("");
									_reelsSoundModel.GetSoundInstance("collect").Play("");
									collectScene.StateMachine.SendEvent(new ParamEvent<string>("anim_" + currentLine + "_" + (reelsStates[currentReel].CollectCount - 1)));
								}), true),
								new EmptyIntervalAction(entityAnimDuration),
								new FuncIntervalAction((() =>
								{
									var collectBar = _root.FindById("collect_" + reelsStates[currentReel].Positions.FirstOrDefault().ToString());
									collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + reelsStates[currentReel].CollectCount));
								}), true),
						new FuncIntervalAction((() => {
							// After the scene is reset, a reel at three shows its remaining spins,
							// and its part node plays part_anim when that remaining count is
							// exactly 3. The scene then goes back to the pool.
							collectScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
							if (reelsStates[currentReel].CollectCount == 3)
							{
								var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelsStates[currentReel].Positions.FirstOrDefault());
								if (textNode != null && textNode.Any())
								{
									foreach (var text in textNode)
									{
										if (activatedSpins.FirstOrDefault().CollectCount == 0)
										{ text.Text = ""; }
										else
										{ text.Text = activatedSpins.FirstOrDefault().CollectCount.ToString(); }
										if (activatedSpins.FirstOrDefault().CollectCount == 3)
											part.StateMachine.SendEvent(new ParamEvent<string>("part_anim"));
									}
								}

							}

							ReturnCollectExtraScene(collectScene);
						}), true)
					));
								// Only act_extra reels are animated. The scenes taken for other
								// subtypes go straight back to the pool.
								if (reelsStates[currentReel].SubType == "act_extra")
									actionsParallelActionExtra.Add(new SequenceAction(buffActionParallelAction));
								else
									ReturnCollectExtraScene(collectScene);
								break;
							}
						default:

							break;
					}

				}
			}

			mixedActions.Add(new ParallelAction(actionsParallelActionExtra));
			return new ParallelAction(mixedActions);
		}

		/// <summary>
		/// Builds the per-symbol collect animation for every symbol 13 to 18 in view. The
		/// animations are grouped by the reel's subtype, and each one moves the reel's meter to
		/// collect_{CollectCount}. Returns an empty action without reel states or once _haveUpdated
		/// is set, and it sets the flag itself once the build is done.
		/// </summary>
		private AbstractAction CreateCollectAction()
		{
			var reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			var activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_base")?.ToList();
			if (activatedSpins == null || !activatedSpins.Any())
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

			if (reelsStates == null || !reelsStates.Any())
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();
			}
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
			{
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();
			}

			if (reelsStates == null || !reelsStates.Any() || _haveUpdated)
				return new EmptyIntervalAction(0);
			var actionsParallelAction = new List<AbstractAction>();
			actionsParallelAction.Add(new EmptyIntervalAction(0));
			var actionsParallelActionBase = new List<AbstractAction>();
			actionsParallelActionBase.Add(new EmptyIntervalAction(0));
			var actionsParallelActionMulty = new List<AbstractAction>();
			actionsParallelActionMulty.Add(new EmptyIntervalAction(0));
			var actionsParallelActionFs = new List<AbstractAction>();
			actionsParallelActionFs.Add(new EmptyIntervalAction(0));
			var mixedActions = new List<AbstractAction>();
			mixedActions.Add(new EmptyIntervalAction(0));

			foreach (var reelState in reelsStates)
			{
				if (activatedSpins == null || !activatedSpins.Any())
					activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

				// Before any animation, reels at three with no spins remaining are restored and
				// unfrozen. This runs once per number text node found on that reel.
				if (reelState.CollectCount == 3)
				{
					var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelState.Positions.FirstOrDefault());
					if (textNode != null && textNode.Any())
					{
						foreach (var text in textNode)
						{
							if (activatedSpins.FirstOrDefault().CollectCount == 0)
							{
								UnPrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
								this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							}
						}
					}
				}
				// Reels at zero get their counter blanked and are restored and unfrozen when there
				// is no ActivatedSpinsRemain entry or its count is 0.
				if (reelState.CollectCount == 0)
				{
					var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelState.Positions.FirstOrDefault());
					if (textNode != null && textNode.Any())
					{
						foreach (var text in textNode)
						{
							if (activatedSpins == null || !activatedSpins.Any() || activatedSpins.FirstOrDefault().CollectCount == 0)
							{
								text.Text = "";
								UnPrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
								this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							}
						}
					}
				}
			}
			var counterActions = new List<AbstractAction>();
			counterActions.Add(new EmptyIntervalAction(0));
			for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count(); i++)
			{
				var currentReel = i;
				var part = this._root.FindById("part_" + reelsStates[currentReel].Positions.FirstOrDefault());
				for (int k = 0; k < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); ++k)
				{
					if (!(i >= 0 && i <= 4 && k >= 0 && k < 3) || _gameStateMachine.CurrentResponse == null)
					{
						return new EmptyIntervalAction(0);
					}
					int position = _reelEngine.GetPosition(i, k);
					int symbolId = _gameStateMachine.CurrentResponse.ViewReels[i][k];
					switch (symbolId)
					{
						case 13:
						case 14:
						case 15:
						case 16:
						case 17:
						case 18:
							{
								var buffActionParallelAction = new List<AbstractAction>();
								buffActionParallelAction.Add(new EmptyIntervalAction(0));
								var entity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
								if (entity == null)
									return new EmptyIntervalAction(0);

								int rollDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim");
								Vector2D entityPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
								var currentLine = k;

								// Each symbol cell takes its own collect scene. The cell's
								// sequence returns the scene after the meter update, and subtypes
								// with no group return it at once so the pool is not drained.
								var collectScene = CreateCollectScene();
								int entityAnimDuration = ((collectScene.StateMachine.FindStateById("anim_" + k + "_" + (reelsStates[currentReel].CollectCount - 1))).EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration;

								buffActionParallelAction.Add(new SequenceAction(
								new FuncIntervalAction((() =>
								{
									// The symbol's icon node enters collect, the collect sound is
									// stopped and replayed, and the scene is placed on the symbol
									// and plays anim_{row}_{CollectCount−1}.
									entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.SendEvent(new ParamEvent<string>("collect"));
									_reelsSoundModel.GetSoundInstance("collect").Stop("");
									_reelsSoundModel.GetSoundInstance("collect").Play("");
									collectScene.TransformModel.Position = entityPos;
									collectScene.StateMachine.SendEvent(new ParamEvent<string>("anim_" + currentLine + "_" + (reelsStates[currentReel].CollectCount - 1)));
								}), true),
								new EmptyIntervalAction(entityAnimDuration),
								new FuncIntervalAction((() =>
								{
									var collectBar = _root.FindById("collect_" + reelsStates[currentReel].Positions.FirstOrDefault().ToString());
									collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + reelsStates[currentReel].CollectCount));
								}), true),
						new FuncIntervalAction((() => {
							collectScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
							if (reelsStates[currentReel].CollectCount == 3)
							{
								var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelsStates[currentReel].Positions.FirstOrDefault());
								if (textNode != null && textNode.Any())
								{
									foreach (var text in textNode)
									{

											if (activatedSpins.FirstOrDefault().CollectCount == 0)
											{ text.Text = ""; }
											else
											{ text.Text = activatedSpins.FirstOrDefault().CollectCount.ToString(); }
											if (activatedSpins.FirstOrDefault().CollectCount == 3)
											part.StateMachine.SendEvent(new ParamEvent<string>("part_anim"));
									}
								}

							}

							ReturnCollectScene(collectScene);
						}), true),
								new FuncIntervalAction((() => {
									// Symbol 17 also plays the entity's own anim state. Every
									// sequence waits rollDuration, the length of that anim, before
									// its icon node goes to default0.
									if (symbolId == 17)
										_reelEngine.StartAnimation(entity, "anim");
								}), true),
						new EmptyIntervalAction(rollDuration),
								new FuncIntervalAction((() =>
								{
									if (symbolId == 17)
										_reelEngine.StopAnimation(entity, "anim");
									entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.SendEvent(new ParamEvent<string>("default0"));
								}), true)));
								// A null SubType is treated like act_regular. Any subtype outside
								// the listed ones gets no animation, and its collect scene goes
								// straight back to the pool.
								if (reelsStates[currentReel].SubType == null || reelsStates[currentReel].SubType == "act_regular")
									actionsParallelAction.Add(new SequenceAction(buffActionParallelAction));
								else if (reelsStates[currentReel].SubType == "act_mult")
									actionsParallelActionBase.Add(new SequenceAction(buffActionParallelAction));
								else if (reelsStates[currentReel].SubType == "act_prize")
									actionsParallelActionMulty.Add(new SequenceAction(buffActionParallelAction));
								else if (reelsStates[currentReel].SubType == "act_fs" || reelsStates[currentReel].SubType == "act_fs_free")
									actionsParallelActionFs.Add(new SequenceAction(buffActionParallelAction));
								else
									ReturnCollectScene(collectScene);

								
								break;
							}
						default:

							break;
					}

				}
				// counterActions has one entry per view reel and sits in the same parallel group
				// as the flights. It therefore sets the counter text for reels at three when the
				// animation starts, not after it.
				counterActions.Add(new SequenceAction(
									new FuncIntervalAction((() => {
										if (reelsStates[currentReel].CollectCount == 3)
										{
											var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelsStates[currentReel].Positions.FirstOrDefault());
											if (textNode != null && textNode.Any())
											{
												foreach (var text in textNode)
												{

														if (activatedSpins.FirstOrDefault().CollectCount == 0)
														{ text.Text = ""; }
														else
														{ text.Text = activatedSpins.FirstOrDefault().CollectCount.ToString(); }
														if (activatedSpins.FirstOrDefault().CollectCount == 3)
														part.StateMachine.SendEvent(new ParamEvent<string>("part_anim"));
												}
											}

										}

									}), true)));


			}

			// The four subtype groups and the counters all go into one ParallelAction and start
			// together. The grouping only decides which subtypes get animated.
			mixedActions.Add(new ParallelAction(actionsParallelAction));
			mixedActions.Add(new ParallelAction(actionsParallelActionBase));
			mixedActions.Add(new ParallelAction(actionsParallelActionMulty));
			mixedActions.Add(new ParallelAction(actionsParallelActionFs));
			mixedActions.Add(new ParallelAction(counterActions));
			// Set at build time, so even an animation run on _collectActivator blocks further
			// builders until FillReelWithBeer clears the flag.
			_haveUpdated = true;

			// A count above 1 means at least one act_fs or act_fs_free animation beyond the
			// placeholder, and the action is returned so the state waits on it. Otherwise the
			// animation runs on _collectActivator and the state continues at once with an empty
			// action.
			if (actionsParallelActionFs.Count > 1)
			{
				return new ParallelAction(mixedActions);
			}
			else
            {
				_collectActivator.End();
				_collectActivator.Action = new ParallelAction(mixedActions);
				_collectActivator.Start();
				return new EmptyIntervalAction(0);
            }
			
		}

		/// <summary>
		/// Builds the same animation as CreateCollectAction, but always returns it for the
		/// EndFreeSpins sequence to wait on, and never uses _collectActivator.
		/// </summary>
		private AbstractAction CreateAwaitableCollectAction()
		{
			var reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			var activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_base")?.ToList();
			if (activatedSpins == null || !activatedSpins.Any())
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

			if (reelsStates == null || !reelsStates.Any())
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();
			}
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
			{
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
				activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();
			}

			if (reelsStates == null || !reelsStates.Any() || _haveUpdated)
				return new EmptyIntervalAction(0);
			var actionsParallelAction = new List<AbstractAction>();
			actionsParallelAction.Add(new EmptyIntervalAction(0));
			var actionsParallelActionBase = new List<AbstractAction>();
			actionsParallelActionBase.Add(new EmptyIntervalAction(0));
			var actionsParallelActionMulty = new List<AbstractAction>();
			actionsParallelActionMulty.Add(new EmptyIntervalAction(0));
			var actionsParallelActionFs = new List<AbstractAction>();
			actionsParallelActionFs.Add(new EmptyIntervalAction(0));
			var mixedActions = new List<AbstractAction>();
			mixedActions.Add(new EmptyIntervalAction(0));

			foreach (var reelState in reelsStates)
			{
				if (activatedSpins == null || !activatedSpins.Any())
					activatedSpins = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatedSpinsRemain_free")?.ToList();

				if (reelState.CollectCount == 3)
				{
					var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelState.Positions.FirstOrDefault());
					if (textNode != null && textNode.Any())
					{
						foreach (var text in textNode)
						{
							if (activatedSpins.FirstOrDefault().CollectCount == 0)
							{
								UnPrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
								this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							}
						}
					}
				}
				if (reelState.CollectCount == 0)
				{
					var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelState.Positions.FirstOrDefault());
					if (textNode != null && textNode.Any())
					{
						foreach (var text in textNode)
						{
							if (activatedSpins == null || !activatedSpins.Any() || activatedSpins.FirstOrDefault().CollectCount == 0)
							{
								text.Text = "";
								UnPrepareReel(reelState.Positions.FirstOrDefault().GetValueOrDefault());
								this._reelEngine.FrozenReels.Remove(reelState.Positions.FirstOrDefault().GetValueOrDefault());
							}
						}
					}
				}
			}
			var counterActions = new List<AbstractAction>();
			counterActions.Add(new EmptyIntervalAction(0));
			for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count(); i++)
			{
				var currentReel = i;
				var part = this._root.FindById("part_" + reelsStates[currentReel].Positions.FirstOrDefault());
				for (int k = 0; k < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); ++k)
				{
					if (!(i >= 0 && i <= 4 && k >= 0 && k < 3) || _gameStateMachine.CurrentResponse == null)
					{
						return new EmptyIntervalAction(0);
					}
					int position = _reelEngine.GetPosition(i, k);
					int symbolId = _gameStateMachine.CurrentResponse.ViewReels[i][k];
					switch (symbolId)
					{
						case 13:
						case 14:
						case 15:
						case 16:
						case 17:
						case 18:
							{
								var buffActionParallelAction = new List<AbstractAction>();
								buffActionParallelAction.Add(new EmptyIntervalAction(0));
								var entity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
								if (entity == null)
									return new EmptyIntervalAction(0);

								int rollDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim");
								Vector2D entityPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
								var currentLine = k;

								var collectScene = CreateCollectScene();
								int entityAnimDuration = ((collectScene.StateMachine.FindStateById("anim_" + k + "_" + (reelsStates[currentReel].CollectCount - 1))).EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration;

								buffActionParallelAction.Add(new SequenceAction(
								new FuncIntervalAction((() =>
								{
									entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.SendEvent(new ParamEvent<string>("collect"));
									_reelsSoundModel.GetSoundInstance("collect").Stop("");
									_reelsSoundModel.GetSoundInstance("collect").Play("");
									collectScene.TransformModel.Position = entityPos;
									collectScene.StateMachine.SendEvent(new ParamEvent<string>("anim_" + currentLine + "_" + (reelsStates[currentReel].CollectCount - 1)));
								}), true),
								new EmptyIntervalAction(entityAnimDuration),
								new FuncIntervalAction((() =>
								{
									var collectBar = _root.FindById("collect_" + reelsStates[currentReel].Positions.FirstOrDefault().ToString());
									collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + reelsStates[currentReel].CollectCount));
								}), true),
						new FuncIntervalAction((() => {
							collectScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
							if (reelsStates[currentReel].CollectCount == 3)
							{
								var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelsStates[currentReel].Positions.FirstOrDefault());
								if (textNode != null && textNode.Any())
								{
									foreach (var text in textNode)
									{

										if (activatedSpins.FirstOrDefault().CollectCount == 0)
										{ text.Text = ""; }
										else
										{ text.Text = activatedSpins.FirstOrDefault().CollectCount.ToString(); }
										if (activatedSpins.FirstOrDefault().CollectCount == 3)
											part.StateMachine.SendEvent(new ParamEvent<string>("part_anim"));
									}
								}

							}

							ReturnCollectScene(collectScene);
						}), true),
								new FuncIntervalAction((() => {
									if (symbolId == 17)
										_reelEngine.StartAnimation(entity, "anim");
								}), true),
						new EmptyIntervalAction(rollDuration),
								new FuncIntervalAction((() =>
								{
									if (symbolId == 17)
										_reelEngine.StopAnimation(entity, "anim");
									entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.SendEvent(new ParamEvent<string>("default0"));
								}), true)));
								if (reelsStates[currentReel].SubType == null || reelsStates[currentReel].SubType == "act_regular")
									actionsParallelAction.Add(new SequenceAction(buffActionParallelAction));
								else if (reelsStates[currentReel].SubType == "act_mult")
									actionsParallelActionBase.Add(new SequenceAction(buffActionParallelAction));
								else if (reelsStates[currentReel].SubType == "act_prize")
									actionsParallelActionMulty.Add(new SequenceAction(buffActionParallelAction));
								else if (reelsStates[currentReel].SubType == "act_fs" || reelsStates[currentReel].SubType == "act_fs_free")
									actionsParallelActionFs.Add(new SequenceAction(buffActionParallelAction));
								else
									ReturnCollectScene(collectScene);

								break;
							}
						default:

							break;
					}

				}
				counterActions.Add(new SequenceAction(
									new FuncIntervalAction((() => {
										if (reelsStates[currentReel].CollectCount == 3)
										{
											var textNode = _root.FindAllById<BitmapTextNode>("number_" + reelsStates[currentReel].Positions.FirstOrDefault());
											if (textNode != null && textNode.Any())
											{
												foreach (var text in textNode)
												{

														if (activatedSpins.FirstOrDefault().CollectCount == 0)
														{ text.Text = ""; }
														else
														{ text.Text = activatedSpins.FirstOrDefault().CollectCount.ToString(); }
														if (activatedSpins.FirstOrDefault().CollectCount == 3)
														part.StateMachine.SendEvent(new ParamEvent<string>("part_anim"));
												}
											}

										}

									}), true)));


			}

			mixedActions.Add(new ParallelAction(actionsParallelAction));
			mixedActions.Add(new ParallelAction(actionsParallelActionBase));
			mixedActions.Add(new ParallelAction(actionsParallelActionMulty));
			mixedActions.Add(new ParallelAction(actionsParallelActionFs));
			mixedActions.Add(new ParallelAction(counterActions));
			_haveUpdated = true;

				return new ParallelAction(mixedActions);
			
		}

		/// <summary>
		/// Flies an extra.scene from each symbol 16 to a meter slot of each reel listed in
		/// ExtraActivators, moving that reel's meter forward on each landing. It runs
		/// CreateCollectExtraAction alongside. Returns an empty action without ExtraActivators or
		/// reel states, or once _haveUpdated is set.
		/// </summary>
		private AbstractAction CreateExtraAction()
		{

			var symbols = new Dictionary<int, int>();
			var extraReels = GetSpecialSymbolsByMarker(CurrentResponse, "ExtraActivators")?.ToList();
			var reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_base")?.ToList();
			if (reelsStates == null || !reelsStates.Any())
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				reelsStates = GetSpecialSymbolsByMarker(CurrentResponse, "ActivatorReelState_free")?.ToList();

			if (extraReels == null || !extraReels.Any() || reelsStates == null || !reelsStates.Any() || _haveUpdated)
				return new EmptyIntervalAction(0);

			else
			{
				// Counts, per target reel, how often it appears across all ExtraActivators
				// positions. Example: positions {2} and {2, 4} give {2: 2, 4: 1}.
				var symbolDictionary = new Dictionary<int, int>();
				foreach (var group in extraReels)
				{
					foreach (var pos in group.Positions)
					{
						if (symbolDictionary.ContainsKey(pos.GetValueOrDefault()))
						{
							symbolDictionary[pos.GetValueOrDefault()]++;


						}
						else
						{
							symbolDictionary.Add(pos.GetValueOrDefault(), 1);
						}

					}
				}

				// Each symbol 13 to 18 on a reel already in the dictionary adds one more, and
				// reels that are not targeted are never added. Continuing the example, one such
				// symbol on reel 2 makes it {2: 3, 4: 1}.
				for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count(); i++)
				{
					for (int k = 0; k < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); ++k)
					{
						int symbolId = _gameStateMachine.CurrentResponse.ViewReels[i][k];
						switch (symbolId)
						{
							case 13:
							case 14:
							case 15:
							case 16:
							case 17:
							case 18:
								if (symbolDictionary.ContainsKey(i))
								{
									symbolDictionary[i]++;

								}
								break;
						}
					}
				}
				// symbols is a second dictionary filled from these counts. symbolDictionary is
				// decremented while building to pick holder slots, while symbols is decremented
				// only when each flight lands, to pick the meter state.
				symbols = new Dictionary<int, int>();
				symbols.AddRange(symbolDictionary);

				var actionsParallelAction = new List<AbstractAction>();
				actionsParallelAction.Add(new EmptyIntervalAction(0));
				for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count(); i++)
				{
					for (int k = 0; k < _gameStateMachine.CurrentResponse.ViewReels[i].Count(); ++k)
					{
						if (!(i >= 0 && i <= 4 && k >= 0 && k < 3) || _gameStateMachine.CurrentResponse == null)
						{
							return new EmptyIntervalAction(0);
						}
						int position = _reelEngine.GetPosition(i, k);
						int symbolId = _gameStateMachine.CurrentResponse.ViewReels[i][k];
						if (symbolId == 16)
						{
							var entity = _reelEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position).FirstOrDefault();
							if (entity == null)
								return new EmptyIntervalAction(0);

							int entityLine = i;
							// Each symbol 16 launches one flight per ExtraActivators position, so
							// n such symbols produce n times as many flights.
							foreach (var winGroup in extraReels)
							{
								foreach (var item in winGroup.Positions)
								{
									var extraScene = CreateFsScene();
									Vector2D entityPos = entity.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position"));
									int duration = (extraScene.StateMachine.FindStateById("anim").EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration;


									// The end point is collect_{item}'s position plus its
									// extra_holder_{CollectCount − pending} child. With
									// CollectCount 3 and 3 pending, successive flights to that
									// reel target holders 0, 1 and 2, because the count drops
									// right after each build.
									var animation = new InterpolateIntervalAction<Vector2D>()
									{
										Duration = duration,
										StartValue = entityPos + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
										EndValue = _root.FindById("collect_" + item).TransformModel.Position + _root.FindById("collect_" + item).FindById("extra_holder_" + (reelsStates[item.GetValueOrDefault()].CollectCount - symbolDictionary[item.GetValueOrDefault()])).TransformModel.Position,
										InterpolateFunction = Vector2D.LinearInterpolation
									};

									symbolDictionary[item.GetValueOrDefault()]--;

									animation.ValueChange += (pos) =>
									{
										extraScene.TransformModel.Position = pos;

									};

									// item is copied into finalPos so the landing lambda reads the
									// reel index of this flight.
									var finalPos = item.GetValueOrDefault();
									actionsParallelAction.Add(new SequenceAction(new FuncIntervalAction((() => {
										extraScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
										_reelEngine.StartAnimation(entity, "collect");

									}), true), animation,
							new EmptyIntervalAction(duration),
							new FuncIntervalAction((() =>
							{
								// On landing the pending count drops by one, and the meter moves
								// to collect_{CollectCount − pending}. With CollectCount 3 and 3
								// pending, the landings give collect_1, collect_2 and collect_3.
								symbols[finalPos]--;
								var collectBar = _root.FindById("collect_" + reelsStates[finalPos].Positions.FirstOrDefault());
								if (reelsStates[finalPos].CollectCount - symbols[finalPos] == 3)
									collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + (reelsStates[finalPos].CollectCount - symbols[finalPos])));
								else
									collectBar.StateMachine.SendEvent(new ParamEvent<string>("collect_" + (reelsStates[finalPos].CollectCount - symbols[finalPos])));
								_reelEngine.StopAnimation(entity, "collect");
							}), true), new FuncIntervalAction((() => {
							
							extraScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
							ReturnFsScene(extraScene);
						}), true)
						));
								}

							}

						}
					}
				}

				// The act_extra collect animation is built after the flights and runs in parallel
				// with them, not after them.
				actionsParallelAction.Add(CreateCollectExtraAction());
				return new ParallelAction(actionsParallelAction);
			}
		}
	}
}
