/*
 * Adds free-spins, character and icon-swap behavior to a slot game by wrapping the enter actions
 * of several states of the shared game state machine and by handling entry into
 * WaitAccelerationComplete. The wrapped actions are built when a state is entered. They read the
 * current spin response, mainly FreeSpinsInfo with its event and group name "Free1", "Free2" or
 * "Free3" and its special symbol groups, together with the in-game shop's module levels and
 * current page. From these they send named events to scene nodes such as "wizard", "reel_bg",
 * "bonus_0" and the "holder_persN" characters. Several steps wait until a listener node reports an
 * event, using a TaskCompletionSource, and pause for the length of a state's enter animation. The
 * icon steps rewrite reel entities' DrawableIndex and IconNode components, and the acceleration
 * handler rewrites the response's ViewReels before the reels stop.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Features.Bonus.Wrappers;
using Pulse.Actions;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
	/// <summary>
	/// All hooks are installed once in the constructor. Deinitialize removes only the
	/// WaitAccelerationComplete subscription, so the wrapped enter actions stay on the state
	/// machine.
	/// </summary>
	internal class Game120FreeSpinsFeaturesController : GameComponentProvider
	{
		/// <summary>
		/// Set by an as-cast, so it is null when the registered engine is not a
		/// MultiSceneReelsEngine. All reel and line position lookups and all entity access in this
		/// class go through it.
		/// </summary>
		protected readonly MultiSceneReelsEngine _reelEngine;


		/// <summary>
		/// The services below are resolved once in the constructor and shared by every action
		/// builder.
		/// </summary>
		private ServiceContainer _container;
		private GameStateMachine<ISpinResponse> _gameStateMachine;
		private Node _root;
		/// <summary>
		/// Supplies the shop status snapshots (Modules, NextModules, ActResult, Crystals), the
		/// current page and the HUD toggle. Nearly every builder reads these.
		/// </summary>
		private InGameShopController _inGameShop;
		/// <summary>
		/// Also set by an as-cast. It is used to return old icon nodes and fetch new ones by name
		/// when an entity's icon is replaced.
		/// </summary>
		private IMultiSceneIconResourceProvider _iconResourceProvider;
		protected Game120SelectiveJackPotPopupProvider _jackPotPopupProvider;
		/// <summary>
		/// Each field holds the listener wrapper most recently created by one waiting point, so the
		/// wrapper stays referenced while its handler waits. It is replaced the next time the same
		/// builder runs.
		/// </summary>
		private IResourceEntityListener _switchListener1;
		private IResourceEntityListener _switchListener2;
		private IResourceEntityListener _switchListener3;
		private IResourceEntityListener _switchListener4;
		private IResourceEntityListener _transformListener;
		

		public Game120FreeSpinsFeaturesController(ServiceContainer container)
			: base(container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_root = container.GetService<ISlotGame>().GameNode;
			_reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
			// The lookup uses the fully qualified IIconResourceProvider interface and then narrows
			// it to the multi-scene provider.
			_iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;
			_inGameShop = _container.GetService<InGameShopController>();
			_jackPotPopupProvider = _container.GetService<Game120SelectiveJackPotPopupProvider>();

			// The Stop sequence runs the icon transform first, then the jackpot popup, and only
			// then the state's previous enter action. Each new step is a LazyAction, so it is
			// built from the response current when the state is entered, not from the state at
			// construction time.
			_gameStateMachine.Stop.EnterAction =
				new SequenceAction(
					new LazyAction(() => CreateWildTransformAction()),
					new LazyAction(() => ShowJackpotPopup()),
					_gameStateMachine.Stop.EnterAction);

			// On entering FreeSpins, the character level-up animation plays first, then the reel
			// background and bonus scene switch, and then the previous enter behavior.
			_gameStateMachine.FreeSpins.EnterAction =
				new SequenceAction(
					new LazyAction(() => CreateLevelUpCharAction()),
					new LazyAction(() => FeatureActivator()),
					_gameStateMachine.FreeSpins.EnterAction);

			// Recovery restores the group's visual state before the state's own recovery behavior
			// runs.
			_gameStateMachine.FreeSpinsRecovery.EnterAction =
				new SequenceAction(
					new LazyAction(() => CreateFsRecoveryCharAction()),
					_gameStateMachine.FreeSpinsRecovery.EnterAction);


			// The previous ReBuyFreeSpinsPopup enter action is not kept. RegularSpins' enter
			// action runs first, and the end-of-free-spins character step runs after it.
			_gameStateMachine.ReBuyFreeSpinsPopup.EnterAction =
				new SequenceAction(
					_gameStateMachine.RegularSpins.EnterAction,
					new LazyAction(() => CreateEndFsCharAction()));

			// Runs when the response is waited on during acceleration, so the rewritten ViewReels
			// take effect before the reels stop.
			_gameStateMachine.WaitAccelerationComplete.Entered += PreprocessResponse;


			// When Accelerate has no enter action, a zero-length interval stands in so the
			// sequence still holds a valid second member.
			_gameStateMachine.Accelerate.EnterAction =
				new SequenceAction(
					new LazyAction(() =>AddWildAction()),
					_gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0));
		}

		/// <summary>
		/// The HUD is made unavailable on every acceleration, whatever the response. The overlap
		/// animation and the full-grid icon swap run only on the first spin of a "Free1" round.
		/// </summary>
		private AbstractAction AddWildAction()
		{
			_inGameShop.OnHudUnavailable();
			// The condition matches only when free spins have just started and the group is
			// "Free1". Later Free1 spins and the other groups fall through to the empty action.
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free1")
			{
				// The node is looked up when the action is built, and the closures below keep
				// using this reference.
				var featureScene = _root.FindById<Node>("freespins_overlap");

				return new SequenceAction(
					new FuncIntervalAction(() => {featureScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));}),
					new EmptyIntervalAction(((featureScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration)),
					new FuncIntervalAction(() => {ChangeIcons(); featureScene.StateMachine.SendEvent(new ParamEvent<string>("default"));})
				);
			}

			// A zero-length interval keeps the Accelerate sequence valid when there is nothing to
			// show.
			return new EmptyIntervalAction(0);
		}

		private void PreprocessResponse()
		{
			// The method exits without changes when there is no response, no ViewReels, no special
			// groups, or no group of this type.
			if (
				_gameStateMachine.CurrentResponse == null || _gameStateMachine.CurrentResponse.ViewReels == null ||
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				(_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
				 !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "UpgradeSymbolByChance"))) {
				return;
			}

			// Every group of the type is processed, and a cell listed twice is simply written
			// twice with the same value.
			foreach (var group in _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "UpgradeSymbolByChance")) 
			{
				foreach (var position in group.Positions) {
					// A null position becomes 0 through GetValueOrDefault, so it maps to whatever
					// cell the engine gives for position 0.
					var reel = _reelEngine.GetReelByPosition(position.GetValueOrDefault());
					var line = _reelEngine.GetLineByPosition(position.GetValueOrDefault());

					if (_gameStateMachine.CurrentResponse.IsFreeSpins)
						_gameStateMachine.CurrentResponse.ViewReels[reel][line] = 17;
					else
						_gameStateMachine.CurrentResponse.ViewReels[reel][line] = 13;
				}
			}
		}

		/// <summary>
		/// The popup is built only for regular spins. During free spins the Stop state gets a
		/// zero-length action in its place.
		/// </summary>
		private AbstractAction ShowJackpotPopup()
		{
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
			{
				return _jackPotPopupProvider.GetController().BuildOnStopPopupAction(_gameStateMachine.CurrentResponse);
			}
			else
				return new EmptyIntervalAction(0);
		}

		/// <summary>
		/// Does nothing unless free spins have just "started". It then hides the HUD, switches the
		/// reel background to "fs_0", "fs_1" or "fs_2" for Free1, Free2 or Free3, and for Free2
		/// also shows the "bonus_0" scene and waits for its show animation.
		/// </summary>
		private AbstractAction FeatureActivator()
		{
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
			{
				return new EmptyIntervalAction(0);
			}

			_inGameShop.OnHudUnavailable();
			// The steps collected here run one after another in list order.
			var actions = new List<AbstractAction>();
			actions.Add(new SequenceAction(
				new FuncIntervalAction(() =>
				{

					// The group name is checked again when the step runs. An unknown group name
					// sends no background event.
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free1")
					{
						_root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs_0"));
					}
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free2")
					{
						_root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs_1"));
					}
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free3")
					{
						_root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs_2"));
					}
				})
				));





			// This access has no null check, so it needs a non-null CurrentFreeSpinsGroup whenever
			// the event is "started".
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
			{
				
				// The "show" event is sent when the step runs. The pause after it equals the enter
				// length of the "show" state, so the FreeSpins state's own behavior starts after
				// the bonus scene appears.
				var featureScene = _root.FindById<Node>("bonus_0");

				actions.Add(new SequenceAction(
					new FuncIntervalAction(() =>
					{
						featureScene.StateMachine.SendEvent(new ParamEvent<string>("show"));
					}),
					new EmptyIntervalAction(((featureScene.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration))
					));
			}

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Restores the visual state of a resumed free-spins round in one instant step, with no
		/// waiting. It sets the wizard pose and reel background for the group. For Free2 it also
		/// shows "bonus_0" and puts the Free2 character into "idle".
		/// </summary>
		private AbstractAction CreateFsRecoveryCharAction()
		{
			// The shop status is captured once when the action is built, and the closure reads
			// this snapshot later.
			var modulesInfo = _inGameShop.GetActualShopStatus();
			var currentPage = _inGameShop.GetCurrentPage();
			var charLevel = modulesInfo.Modules[currentPage].Level;

			return new SequenceAction(
				new FuncIntervalAction(() =>
				{

					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
					{
						_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_0"));
						_root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs_0"));
					}
					
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
					{
						var featureScene = _root.FindById<Node>("bonus_0");

						featureScene.StateMachine.SendEvent(new ParamEvent<string>("show"));

						_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_1"));
						_root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs_1"));
						// Character node suffixes are capped at 4, so Level 2 selects "pers_1_2"
						// and Level 6 selects "pers_1_4".
						var idlePersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
						_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + idlePersNumber).StateMachine.SendEvent(new ParamEvent<string>("idle"));
					}
					
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
					{
						_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_2"));
						_root.FindById<Node>("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("fs_2"));
						var idlePersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
						_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + idlePersNumber).StateMachine.SendEvent(new ParamEvent<string>("idle"));
					}
				}));

		}

		/// <summary>
		/// Runs after RegularSpins' enter behavior when the rebuy popup state is entered. It acts
		/// only when free spins have "finished", after the character has signalled through its
		/// listener node. It then returns the wizard to the pose for the shop page and sets the
		/// "idle_closed " pose on characters 1 and 2 whose module Status is 0.
		/// </summary>
		private AbstractAction CreateEndFsCharAction()
		{
			// The shop status is read before the finished check, so it is fetched on every call.
			var modulesInfo = _inGameShop.GetActualShopStatus();
			var currentPage = _inGameShop.GetCurrentPage();
			var charLevel = modulesInfo.Modules[currentPage].Level;

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished")
			{
				return new EmptyIntervalAction(0);
			}

			Node featureScene;
			// Free2 has its own path, ending with the "bonus_0" scene being sent "back". The code
			// after this block handles every other group name.
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
			{
				featureScene = _root.FindById<Node>("bonus_0");
				var listenerNode = _root.FindById<Node>("holder_pers1").FindById<Node>("listener");
				// The handler removes itself before completing the task. Without that, a second
				// listener event would call SetResult on a completed source, which throws.
				TaskCompletionSource<object> waitEventTaskSource = new TaskCompletionSource<object>();
				_switchListener1 = new NodeListenerWrapper(listenerNode);
				// The handler is declared as null first so the lambda can refer to itself when it
				// unsubscribes.
				Action<string> switcherHandler = null;
				switcherHandler = (string obj) =>
				{
					_switchListener1.EventProcessed -= switcherHandler;
					waitEventTaskSource.SetResult(null);
				};
				_switchListener1.EventProcessed += switcherHandler;

				// The AwaitableAction holds the sequence until the listener node under
				// "holder_pers1" processes an event. No timeout is set.
				return new SequenceAction(
					new AwaitableAction(waitEventTaskSource.Task),
					new FuncIntervalAction(() =>
					{
						// The page is read again when this step runs, so for example page 2 sends
						// "pers_1_2".
						_root.FindById<Node>("wizard").StateMachine
							.SendEvent(new ParamEvent<string>("pers_1_" + _inGameShop.GetCurrentPage()));
						featureScene.StateMachine.SendEvent(new ParamEvent<string>("back"));
					}),
					new EmptyIntervalAction(((_root.FindById<Node>("wizard").StateMachine.FindStateById("pers_0_1").EnterAction as AbstractIntervalAction).Duration)),
					new FuncIntervalAction(() =>
					{
						// When the shop reports a "NewLevel" result and NextModules exists, the
						// upcoming levels and statuses choose the poses. Otherwise the current
						// Modules are used. Characters 1 and 2 are handled separately, and only
						// those with Status 0 are sent the closed idle event.
						if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
						{
							var idlePersNumber1 = (modulesInfo.NextModules[1].Level > 4 ? 4 : modulesInfo.NextModules[1].Level);
							var idlePersNumber2 = (modulesInfo.NextModules[2].Level > 4 ? 4 : modulesInfo.NextModules[2].Level);
							if (modulesInfo.NextModules[1].Status == 0)
								_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + idlePersNumber1).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
							if (modulesInfo.NextModules[2].Status == 0)
								_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + idlePersNumber2).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
						}
						else
						{
							var idlePersNumber1 = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
							var idlePersNumber2 = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
							if (modulesInfo.Modules[1].Status == 0)
								_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + idlePersNumber1).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
							if (modulesInfo.Modules[2].Status == 0)
								_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + idlePersNumber2).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
						}
					})
					);
			}

			
			 // Every group other than Free3 waits on the listener under "holder_pers0", because
			 // Free2 returned earlier.
			 Node switcher = _root.FindById<Node>("holder_pers0").FindById<Node>("listener");
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
				switcher = _root.FindById<Node>("holder_pers0").FindById<Node>("listener");
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
				switcher = _root.FindById<Node>("holder_pers2").FindById<Node>("listener");

			// This uses the same self-removing handler pattern as the Free2 path, with its own
			// completion source.
			var waitEventTaskSourceSwitch = new TaskCompletionSource<object>();
			_switchListener2 = new NodeListenerWrapper(switcher);
			Action<string> switcherHandlerFreeSpins = null;
			switcherHandlerFreeSpins = (string obj) =>
			{
				_switchListener2.EventProcessed -= switcherHandlerFreeSpins;
				waitEventTaskSourceSwitch.SetResult(null);
			};
			_switchListener2.EventProcessed += switcherHandlerFreeSpins;

			// The pause stays 0 unless the group's character differs from the shop's current page
			// (Free1 with page 0, Free2 with page 1, Free3 with page 2). For example, Free3 with
			// page 0 waits the length of "pers_0_1", while Free3 with page 2 continues at once.
			var fs1OffsetDuration = 0;

			if ((_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1" && _inGameShop.GetCurrentPage() != 0) ||
				(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2" && _inGameShop.GetCurrentPage() != 1) ||
				 _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3" && _inGameShop.GetCurrentPage() != 2)
			{
				fs1OffsetDuration = (_root.FindById<Node>("wizard").StateMachine.FindStateById("pers_0_1").EnterAction as AbstractIntervalAction).Duration;
			}

			return new SequenceAction(
				new AwaitableAction(waitEventTaskSourceSwitch.Task),
				new FuncIntervalAction(() =>
				{

					// The wizard event is made from the group's character index and the page
					// captured at build time. For example, Free1 on page 2 sends "pers_0_2".
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
					{
						_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_0_" + currentPage));
					}
					
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
					{
						_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_2_" + currentPage));
					}
				}),
				new EmptyIntervalAction(fs1OffsetDuration),
				new FuncIntervalAction(() =>
				{
					// The closed-idle logic is the same as in the Free2 path and is based on the
					// same shop snapshot.
					if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
					{
						var idlePersNumber1 = (modulesInfo.NextModules[1].Level > 4 ? 4 : modulesInfo.NextModules[1].Level);
						var idlePersNumber2 = (modulesInfo.NextModules[2].Level > 4 ? 4 : modulesInfo.NextModules[2].Level);
						if (modulesInfo.NextModules[1].Status == 0)
							_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + idlePersNumber1).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
						if (modulesInfo.NextModules[2].Status == 0)
							_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + idlePersNumber2).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
					}
					else
					{
						var idlePersNumber1 = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
						var idlePersNumber2 = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
						if (modulesInfo.Modules[1].Status == 0)
							_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + idlePersNumber1).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
						if (modulesInfo.Modules[2].Status == 0)
							_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + idlePersNumber2).StateMachine.SendEvent(new ParamEvent<string>("idle_closed "));
					}
				})

				);




		}
		/// <summary>
		/// Changes every visible reel cell to drawable index 17 and gives it a fresh icon node. It
		/// then remaps certain indices in the hidden rows above the grid to 8. The changes act
		/// directly on the stopped entities, not on the response.
		/// </summary>
		private void ChangeIcons()
		{
			// With 5 reels and 3 lines this gives 15 cells, numbered 0 to 14.
			var totalCells = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;

			for (long cellIndex = 0; cellIndex < totalCells; cellIndex++)
			{
				// Cells are walked row by row. With 5 reels, cell 7 is reel 7 % 5 = 2 and row 7 /
				// 5 = 1.
				var reelIndex = cellIndex % _reelEngine.ReelConfig.ReelCount;
				var rowIndex = cellIndex / _reelEngine.ReelConfig.ReelCount;

				// Only the first entity found at each cell is changed. An empty cell makes the
				// next line dereference null.
				var entity = _reelEngine.GetStopedEntities((int)reelIndex, (int)rowIndex, true).FirstOrDefault();
				entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 17);

				var iconNode = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
				// The old node goes back to the provider before a replacement is taken, so each
				// cell holds only one pooled icon node.
				if (iconNode != null)
					_iconResourceProvider.ReturnIcon(new List<Node> {iconNode});

				// The node is fetched by the name "icon_17", which matches the index just set.
				var newIconNode =  _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", 17)).FirstOrDefault();
				entity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), newIconNode);

				// The value description is removed so the cell no longer carries an attached value
				// after the swap.
				if (entity.HasComponent<IconValueDescription>(_reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
				{
					entity.RemoveComponent("IconValueDescription");
				}
			}

			// The rows above the grid are addressed with negative indices. With AdditionalUpLines
			// = 2, rows -1 and -2 are visited on each reel.
			for (int reelIndex = 0; reelIndex < _reelEngine.InternalConfig.ReelCount; reelIndex++)
			{
				for (int rowIndex = 1; rowIndex <= _reelEngine.InternalConfig.AdditionalUpLines; rowIndex++)
				{
					var entities = _reelEngine.GetReelStopedEntities(reelIndex, -rowIndex, true);
					foreach (var entity in entities)
						switch (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
						{
							// Only the drawable indices listed here are changed to 8. Any other
							// index in these rows stays as it is.
							case 300:
							case 400:
							case 500:
							case 2300:
							case 2400:
							case 2500:
							case 2301:
							case 2401:
							case 2501:
								entity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 8);
								break;
						}
				}
			}



		}

		/// <summary>
		/// Runs on free-spins "started". If the shop page is not the group's character, it first
		/// waits for the current character's listener, sets that character to idle and switches the
		/// wizard. Next it plays the group character's "win" animation and waits for its length.
		/// Last, when a "NewLevel" result exists, it sends the next module levels to the shop page.
		/// </summary>
		private AbstractAction CreateLevelUpCharAction()
		{
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started")
			{
				return new EmptyIntervalAction(0);
			}
			var modulesInfo = _inGameShop.GetActualShopStatus();
			var currentPage = _inGameShop.GetCurrentPage();
			var actions = new List<AbstractAction>();
			// The HUD is hidden before any step of this sequence is built.
			_inGameShop.OnHudUnavailable();
			
			// The character switch happens only when the group's character index (Free1 to 0,
			// Free2 to 1, Free3 to 2) differs from the current shop page.
			if ((_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1" && _inGameShop.GetCurrentPage() != 0) ||
				(_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2" && _inGameShop.GetCurrentPage() != 1) ||
				 _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3" && _inGameShop.GetCurrentPage() != 2)
			{
				// Picks the node for the current page's character. It prefers the NextModules
				// level when that list is non-empty and caps the level at 4. For example, page 0
				// with Level 3 and next Level 5 gives "holder_pers0" / "pers_0_4".
				var currenIdlePersLevel = (modulesInfo.Modules[currentPage].Level > 4 ? 4 : modulesInfo.Modules[currentPage].Level);
				if (modulesInfo.NextModules != null && modulesInfo.NextModules.Count() != 0)
					currenIdlePersLevel = (modulesInfo.NextModules[currentPage].Level > 4 ? 4 : modulesInfo.NextModules[currentPage].Level);
				var currentCharScene = _root.FindById<Node>("holder_pers"+ currentPage).FindById<Node>("pers_"+currentPage+"_" + currenIdlePersLevel);

				// Both branches wait on the same kind of listener. They differ only in how the
				// Free2 and Free3 idle node is chosen: with a new level, a missing old-level node
				// falls back to the next-level node.
				if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
				{
					var waitEventTaskSourceSwitch = new TaskCompletionSource<object>();
					// The listener is a sibling of the character node, found through its parent
					// holder.
					var switcher = currentCharScene.Parent.FindById("listener");
					_switchListener3 = new NodeListenerWrapper(switcher);
					Action<string> switcherHandler = null;
					switcherHandler = (string obj) =>
					{
						_switchListener3.EventProcessed -= switcherHandler;
						waitEventTaskSourceSwitch.SetResult(null);
					};
					_switchListener3.EventProcessed += switcherHandler;

					actions.Add(new AwaitableAction(waitEventTaskSourceSwitch.Task));


					actions.Add(new SequenceAction(
						new FuncIntervalAction(() =>
						{
							currentCharScene.StateMachine.SendEvent(new ParamEvent<string>("idle"));

							if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
							{
								// The wizard event combines the page and the target character. For
								// example, page 2 in Free1 sends "pers_2_0".
								_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_"+ currentPage+"_" + 0));
							}
							
							if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
							{
								_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_" + currentPage + "_" + 1)); 
								var oldPersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
								var newPersNumber = (modulesInfo.NextModules[1].Level > 4 ? 4 : modulesInfo.NextModules[1].Level);
								// The old pose is used when its node exists, otherwise the new pose.
								if (_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber) != null)
									_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("idle"));
								else
									_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + newPersNumber).StateMachine.SendEvent(new ParamEvent<string>("idle"));
							}

							if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
							{
								_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_"+ currentPage+"_" + 2));
								var oldPersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
								var newPersNumber = (modulesInfo.NextModules[2].Level > 4 ? 4 : modulesInfo.NextModules[2].Level);
								if (_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber) != null)
									_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("idle"));
								else
									_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + newPersNumber).StateMachine.SendEvent(new ParamEvent<string>("idle"));
							}

						}),
						new EmptyIntervalAction(((_root.FindById<Node>("wizard").StateMachine.FindStateById("pers_0_1").EnterAction as AbstractIntervalAction).Duration))

					));

				}
				else
				{
					// Without a new level, only the current Modules levels choose the idle nodes,
					// with no fallback lookup.
					var waitEventTaskSourceSwitch = new TaskCompletionSource<object>();
					var switcher = currentCharScene.Parent.FindById("listener");
					_switchListener4 = new NodeListenerWrapper(switcher);
					Action<string> switcherHandler = null;
					switcherHandler = (string obj) =>
					{
						_switchListener4.EventProcessed -= switcherHandler;
						waitEventTaskSourceSwitch.SetResult(null);
					};
					_switchListener4.EventProcessed += switcherHandler;

					actions.Add(new AwaitableAction(waitEventTaskSourceSwitch.Task));

					actions.Add(new SequenceAction(
						new FuncIntervalAction(() =>
						{
							currentCharScene.StateMachine.SendEvent(new ParamEvent<string>("idle"));

							if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
							{
								_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_"+ currentPage+"_" + 0));
							}
							
							if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
							{
								_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_"+ currentPage+"_" + 1));
								var oldPersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
								_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("idle"));
							}

							if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
							{
								_root.FindById<Node>("wizard").StateMachine.SendEvent(new ParamEvent<string>("pers_"+ currentPage+"_" + 2));
								var oldPersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
								_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("idle"));
							}

						}),
						new EmptyIntervalAction(((_root.FindById<Node>("wizard").StateMachine.FindStateById("pers_0_1").EnterAction as AbstractIntervalAction).Duration))

					));
				}
			}

			// The win duration is measured at build time from the same node that the step will
			// animate. It stays 0 when the group name is none of the three.
			if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
			{
				var durationLevelUpChar1 = 0;
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
				{
					var oldPersNumber = (modulesInfo.Modules[0].Level > 4 ? 4 : modulesInfo.Modules[0].Level);
					var newPersNumber = (modulesInfo.NextModules[0].Level > 4 ? 4 : modulesInfo.NextModules[0].Level);
					// The node for the old level is used when it exists. For example, Level 2 with
					// next Level 3 uses "pers_0_2" if that node is present, and "pers_0_3" if not.
					if (_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber) != null)
						durationLevelUpChar1 = (_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
					else
						durationLevelUpChar1 = (_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + newPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
				}

				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
				{
					var oldPersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
					var newPersNumber = (modulesInfo.NextModules[1].Level > 4 ? 4 : modulesInfo.NextModules[1].Level);
					if (_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber) != null)
						durationLevelUpChar1 = (_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
					else
						durationLevelUpChar1 = (_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + newPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
				}
				
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
				{
					var oldPersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
					var newPersNumber = (modulesInfo.NextModules[2].Level > 4 ? 4 : modulesInfo.NextModules[2].Level);
					if (_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber) != null)
						durationLevelUpChar1 = (_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
					else
						durationLevelUpChar1 = (_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + newPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
				}
				// The closure repeats the same old-or-new node choice, so the "win" event reaches
				// the node whose duration was measured.
				actions.Add(new SequenceAction(
					new FuncIntervalAction(() =>
					{

						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
						{
							var oldPersNumber = (modulesInfo.Modules[0].Level > 4 ? 4 : modulesInfo.Modules[0].Level);
							var newPersNumber = (modulesInfo.NextModules[0].Level > 4 ? 4 : modulesInfo.NextModules[0].Level);
							if (_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber) != null)
								_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
							else
								_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + newPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}

						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
						{
							var oldPersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
							var newPersNumber = (modulesInfo.NextModules[1].Level > 4 ? 4 : modulesInfo.NextModules[1].Level);
							if (_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber) != null)
								_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
							else
								_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + newPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
						
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
						{
							var oldPersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);

							var newPersNumber = (modulesInfo.NextModules[2].Level > 4 ? 4 : modulesInfo.NextModules[2].Level);
							if (_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber) != null)
								_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
							else
								_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + newPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}


					}),
					new EmptyIntervalAction(durationLevelUpChar1)
					));
			}
			else
			{
				// Without a new level, the "win" animation and its duration both come from the
				// current level's node only.
				var durationLevelUpChar1 = 0;
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
				{
					var oldPersNumber = (modulesInfo.Modules[0].Level > 4 ? 4 : modulesInfo.Modules[0].Level);
					durationLevelUpChar1 = (_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
				}

				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
				{
					var oldPersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
					durationLevelUpChar1 = (_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
				}
				
				if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
				{
					var oldPersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
					durationLevelUpChar1 = (_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber).StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration;
				}
				actions.Add(new SequenceAction(
					new FuncIntervalAction(() =>
					{
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
						{
							var oldPersNumber = (modulesInfo.Modules[0].Level > 4 ? 4 : modulesInfo.Modules[0].Level);
							_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
						
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
						{
							var oldPersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
							_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
						
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
						{
							var oldPersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
							_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}

					}),
					new EmptyIntervalAction(durationLevelUpChar1)
				));
			}

			// Runs after the animations and fetches the shop status again instead of using the
			// snapshot. The NextModules and Crystals therefore come from the shop at that moment,
			// and the final argument is false.
			actions.Add(new FuncIntervalAction(() =>
			{
				if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
				{
					_inGameShop.UpdatePageStatus(_inGameShop.GetActualShopStatus().NextModules, _inGameShop.GetActualShopStatus().Crystals, false);
				}

			}));
			// A trailing zero-length step ends the sequence.
			actions.Add(new EmptyIntervalAction(0));
			return new SequenceAction(actions);

		}

		/// <summary>
		/// Runs on Stop unless this is a Free3 free spin or the response has no
		/// "UpgradeSymbolByCondition" group. It plays the current group character's "win" animation
		/// with a fixed pause. Then, all at once, it transforms each listed entity whose drawable
		/// index is 16 or 2 into index 17 with a fresh icon node.
		/// </summary>
		private AbstractAction CreateWildTransformAction()
		{
			// Regular spins are not excluded by the Free3 check, so they reach the transform
			// whenever the upgrade group is present.
			if ((_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free3")
				|| _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "UpgradeSymbolByCondition"))
			{
				return new EmptyIntervalAction(0);
			}

			var modulesInfo = _inGameShop.GetActualShopStatus();
			var currentPage = _inGameShop.GetCurrentPage();
			var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "UpgradeSymbolByCondition");
			var actions = new List<AbstractAction>();
			var newPersNumber = (modulesInfo.Modules[currentPage].Level > 4 ? 4 : modulesInfo.Modules[currentPage].Level);
			var currentChar = _root.FindById<Node>("holder_pers"+ currentPage);
			// The pause after the character step is a fixed 1200 for Free1 and Free2. Unlike the
			// level-up builder, it does not measure the "win" state.
			var durationLevelUpChar =0;
			// A regular spin with upgrade groups may have no FreeSpinsInfo; then no character
			// animation plays and the pause stays 0.
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free1")
				durationLevelUpChar = 1200;

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "Free2")
				durationLevelUpChar = 1200;
			// Each transform sequence is collected here, and all of them run in parallel after the
			// character pause.
			var actionsChar = new List<AbstractAction>();
			actions.Add(new SequenceAction(
				new FuncIntervalAction(() =>
				{
					// Regular spins without a free-spins group skip the character event, but the
					// pause set above still follows.
					if (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup == null) return;
					// The node choice matches the level-up builder. With a new level, a missing
					// old-level node falls back to the next-level node, and without one the
					// current level's node is used.
					if (modulesInfo.ActResult.Any(v => v.Name == "NewLevel") && modulesInfo.NextModules != null)
					{
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
						{
							var oldPersNumber = (modulesInfo.Modules[0].Level > 4 ? 4 : modulesInfo.Modules[0].Level);
							var newPersNumber1 = (modulesInfo.NextModules[0].Level > 4 ? 4 : modulesInfo.NextModules[0].Level);
							if (_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber) != null)
								_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
							else
								_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + newPersNumber1).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
						
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
						{
							var oldPersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
							var newPersNumber1 = (modulesInfo.NextModules[1].Level > 4 ? 4 : modulesInfo.NextModules[1].Level);
							if (_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber) != null)
								_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
							else
								_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + newPersNumber1).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
						
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
						{
							var oldPersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
							var newPersNumber1 = (modulesInfo.NextModules[2].Level > 4 ? 4 : modulesInfo.NextModules[2].Level);
							if (_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber) != null)
								_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
							else
								_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + newPersNumber1).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
					}
					else
					{
						
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free1")
						{
							var oldPersNumber = (modulesInfo.Modules[0].Level > 4 ? 4 : modulesInfo.Modules[0].Level);
							_root.FindById<Node>("holder_pers0").FindById<Node>("pers_0_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
						
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free2")
						{
							var oldPersNumber = (modulesInfo.Modules[1].Level > 4 ? 4 : modulesInfo.Modules[1].Level);
							_root.FindById<Node>("holder_pers1").FindById<Node>("pers_1_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
						
						if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")
						{
							var oldPersNumber = (modulesInfo.Modules[2].Level > 4 ? 4 : modulesInfo.Modules[2].Level);
							_root.FindById<Node>("holder_pers2").FindById<Node>("pers_2_" + oldPersNumber).StateMachine.SendEvent(new ParamEvent<string>("win"));
						}
					}

				}),
				new EmptyIntervalAction(durationLevelUpChar)
			));

			foreach (var group in specialSymbolGroups)
			{
				// Positions are mapped to reel and line by the engine, and a null position is
				// treated as 0.
				foreach (var position in group.Positions)
				{
					var reel = _reelEngine.GetReelByPosition(position.GetValueOrDefault());
					var line = _reelEngine.GetLineByPosition(position.GetValueOrDefault());
					// Only the first stopped entity at the position is checked and transformed.
					var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
					var reelOffset = _reelEngine.InternalConfig.ReelsOffset[reel];
					// Entities with any other drawable index at a listed position are left
					// unchanged.
					if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 16 || entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 2)
					{
						var actionsTransform = new List<AbstractAction>();
						actionsTransform.Add(new FuncIntervalAction(() =>
						{
							// The "transform" animation starts and the entity is marked Visible,
							// so the animation can be seen even if the entity was hidden.
							_reelEngine.StartAnimation(entity, "transform");

							entity.AddComponent("Visible", true);
						}));

						// The wait uses the entity's own "transform" animation length, so the icon
						// swap comes right after the animation ends.
						actionsTransform.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform")));

						actionsTransform.Add(new FuncIntervalAction(() =>
						{
							_reelEngine.StopAnimation(entity, "transform");
							// The drawable index is replaced by removing and re-adding the
							// component, with 17 as the new value.
							entity.RemoveComponent("DrawableIndex");
							entity.AddComponent<int>("DrawableIndex", 17);
							var iconNodeSource = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
							if (iconNodeSource != null)
								_iconResourceProvider.ReturnIcon(new List<Node> { iconNodeSource });

							// The icon name is built from the index just written, so "icon_17" is
							// fetched.
							var newIconNode =  _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))).FirstOrDefault();
							// Every "win_txt" text node on the new icon is blanked, so no value is
							// shown on the replaced icon.
							var WinNode = newIconNode.FindAllById<BitmapTextNode>("win_txt");
							if (WinNode != null && WinNode.Any())
							{
								foreach (var w in WinNode)
								{
									w.Text = "";
								}
							}

							entity.Set<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), newIconNode);
						}));

						actionsChar.Add(new SequenceAction(actionsTransform));

					}
				}
			}

			actions.Add(new EmptyIntervalAction(0));
			// If no entity matched, the parallel action holds no children and the sequence ends
			// after the character pause.
			actions.Add(new ParallelAction(actionsChar));
			return new SequenceAction(actions);
		}
		/// <summary>
		/// Removes the response handler added in the constructor before the base class clean-up
		/// runs.
		/// </summary>
		protected override void Deinitialize()
		{
			_gameStateMachine.WaitAccelerationComplete.Entered -= PreprocessResponse;
			base.Deinitialize();
		}
	}
}
