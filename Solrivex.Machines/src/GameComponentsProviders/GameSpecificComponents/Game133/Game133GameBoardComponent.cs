/*
 * Runs a board-game layer on top of a slot game. It reacts to spin-state changes and to the
 * additional group in each spin response, and builds timed action sequences that move an avatar,
 * update property houses and coin values, show floating win popups and report win totals. The
 * constructor looks up scene nodes and services and builds a table of board cells.
 * CreateSubscriptions then wraps the state machine's enter actions, so that the board is recovered
 * on init, free-spins visuals follow the begin and end popups, and board updates play after the
 * board-game state is entered. Clicks on the avatar and turn buttons start activators kept in a
 * shared list; ClearActivators stops and empties that list, and IsAllJobsFinished checks it.
 * _currentBoardWin and _countOfFs gather values during one spin and are reset when Accelerate is
 * entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133.Game133MiniGames;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

// ReSharper disable AssignNullToNotNullAttribute
// ReSharper disable PossibleLossOfFraction
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    internal class Game133GameBoardComponent : ResponseDependentGameComponentProvider
	{
		/// <summary>
		/// Resolved from the container the first time it is read and cached in _totalWinController;
		/// later reads reuse the same controller.
		/// </summary>
		protected ITotalWinController TotalWinController
		{
			get
			{
				if (_totalWinController == null)
				{
					_totalWinController = Container.GetService<ITotalWinControllerProvider>().Controller;
				}

				return _totalWinController;
			}
		}

		protected ILogger Log { get; } = LogManagerFactory.DefaultLogManager.GetLogger(nameof(Game133GameBoardComponent));

		/// <summary>
		/// The constructor casts the provider's state machine to this type, so it throws
		/// InvalidCastException if the game uses a different state machine.
		/// </summary>
		protected readonly Game133GameStateMachine<ISpinResponse> _game133GameStateMachine;
		private Node _root;
		private Node _avatarSteps;
		private Node _houses;
		private Node _flashLigth;
		/// <summary>
		/// Board winnings shown so far in the current spin. Accelerate_Entered sets it to zero, and
		/// AddCurrentWin adds to it or resets it to the line win.
		/// </summary>
		private double _currentBoardWin;
		/// <summary>
		/// Free spins awarded by extraSpin updates since the last Accelerate. ExtraSpinsAction adds
		/// to it and uses it to work out the free-spin count on display.
		/// </summary>
		private int _countOfFs;
		private Game133ChooseAvatarGame _chooseAvatarGame;
		private Game133ChooseMultiplierGame _chooseMultiplierGame;
		private Game133ChestMiniGame _chestMiniGame;
		private ITotalBetControllerProvider _totalBetControllerProvider;
		private Game133StartFreeSpinsPopupProvider _startFreeSpinsPopupProvider;
		private AbstractButtonNode _chooseAvatarButton;
		private AbstractButtonNode _turnButton;
		private ActionActivator _fadeAction;
		/// <summary>
		/// Activators started by the avatar and turn buttons. While any of them is still started,
		/// IsAllJobsFinished makes new clicks do nothing.
		/// </summary>
		private List<ActionActivator> _actionActivators;
		/// <summary>
		/// -1 stands for no avatar; UpdateAvatarView ignores -1, so an earlier selection is kept.
		/// </summary>
		public int SelectedAvatar = -1;
		/// <summary>
		/// Twenty rows of four nodes each, filled by the constructor's loop.
		/// </summary>
		private List<List<Node>> _cells;
		private bool IsSpinClicked = false;
		private Node _fadeNode;
		private Node _avatar;
		private Node _avatarButton;
		private Node _frameShine;
		private Node _soundNode;
		private Node _cellColor;
		private TextRendererNode _goValueFS;
		private TextRendererNode _bankValueFS;
		private ITotalWinController _totalWinController;
		private Solrivex.Machines.Slots.Common.Footer.IHudCoordinator _hudCordinator;
		private Node _cellAll;
		private Node _floatingTextPopup;
		private SlotSession _slotSession;
		private MultiSceneReelsEngine _reelEngine;
		private IFadeReelsProvider _fadeReelsProvider;
		private IBalanceUpdater _balanceUpdater;
		
		public Game133GameBoardComponent(ServiceContainer container) : base(container)
		{
			_actionActivators = new List<ActionActivator>();
			_game133GameStateMachine = (Game133GameStateMachine<ISpinResponse>)container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
			_root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
			_avatarSteps = _root.FindById("avatars_steps");
			_houses = _root.FindById("houses");
			_flashLigth = _root.FindById("flashLight");
			_fadeNode = _root.FindById("bg_blackout");
			_avatar = _root.FindById("avatars");
			_frameShine = _root.FindById("frame_shine");
			_fadeReelsProvider = container.GetService<IFadeReelsProvider>();
			_cellColor = _root.FindById("cell_color");
			_fadeAction = new ActionActivator(_root.Game);
			_hudCordinator = container.GetService<IHudCoordinator>();
			_startFreeSpinsPopupProvider = container.GetService<Game133StartFreeSpinsPopupProvider>();
			_totalBetControllerProvider = container.GetService<ITotalBetControllerProvider>();
			_slotSession = container.GetService<SlotSession>();
			_bankValueFS = _root.FindById("bank_value") as TextRendererNode;
			_goValueFS = _root.FindById("go_value") as TextRendererNode;
			_balanceUpdater = container.GetService<IBalanceUpdater>();
			_floatingTextPopup = _root.FindById("FloatingTextPopups");
			_reelEngine = (MultiSceneReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
			_cellAll = _root.FindById("cells_all");
			_soundNode = _cellAll.FindById("sound");
			_avatarButton = _root.FindById("avatar_button");
			_chooseAvatarGame = container.GetService<Game133ChooseAvatarGame>();
			_chooseMultiplierGame = container.GetService<Game133ChooseMultiplierGame>();
			_chestMiniGame = container.GetService<Game133ChestMiniGame>();
			_chooseAvatarButton = _root.FindById("avatar_button") as AbstractButtonNode;
			_turnButton = _root.FindById("turn_button") as AbstractButtonNode;
			_cells = new List<List<Node>>();

			// Row i holds cell_i and the cells offset by 5, 10 and 15 modulo 20. For i = 17 that
			// is cell_17, cell_2, cell_7 and cell_12. SetMapBoardValues and IncrementProperty
			// write to all four nodes of a row, while the free-spins mode switches signal only the
			// first.
			for (int i = 0; i < 20; i++)
			{
				_cells.Add(new List<Node>() {_root.FindById("cell_" + i), _root.FindById("cell_" + ((i + 5) % 20)), _root.FindById("cell_" + ((i + 10) % 20)), _root.FindById("cell_" + ((i + 15) % 20)) });
			}

			// Must run last, because the handlers it attaches use the nodes and services looked up
			// above.
			CreateSubscriptions();
		}

		public void CreateSubscriptions()
		{
			// Board recovery and free-spins mode come before the state's own init action. The
			// lambdas read CurrentResponse only when the sequence runs, not when this subscription
			// is made.
			_gameStateMachine.Init.EnterAction = new SequenceAction(
				new LazyAction(() => BoardRecoveryAction()),
				new LazyAction(() => EnableFreeSpinsMode(true)),
				_gameStateMachine.Init.EnterAction
			);

			// Board updates play only after the board-game state's own enter action has completed.
			_game133GameStateMachine.BoardGame.EnterAction = new SequenceAction(
				_game133GameStateMachine.BoardGame.EnterAction,
				new LazyAction(() => ProcessStopAction(new List<string>()))
			);

			// After the begin popup and a 500 ms pause, the board switches to free-spins visuals.
			// It passes recovery false, so a "free" round starts with blank coin values.
			_gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
				_gameStateMachine.BeginFreeSpinsPopup.EnterAction,
				new EmptyIntervalAction(500),
				new LazyAction(() => EnableFreeSpinsMode(false))
			);

			_gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
				_gameStateMachine.EndFreeSpinsPopup.EnterAction,
				new EmptyIntervalAction(500),
				new LazyAction(() => DisableFreeSpinsMode())
			);

			// Lays out the next board before the free-spins state's own enter action, but only on
			// a freshly started "free" round.
			_gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
				new LazyAction(() => CompleteFreeSpinsRecovery()),
				_gameStateMachine.FreeSpins.EnterAction
			);

			_gameStateMachine.Stop.Entered += StopOnEntered;
			_gameStateMachine.Accelerate.Entered += Accelerate_Entered;
			_gameStateMachine.RegularSpins.Entered += RegularSpins;
			_gameStateMachine.Idle.Entered += IdleOnEntered;

			_chooseAvatarButton.Clicked += ChooseAvatarButtonOnClicked;
			_turnButton.Clicked += TurnButtonOnClicked;
		}

		/// <summary>
		/// When the board has updates and the total differs from the line win by more than 0.1, the
		/// balance is locked at the non-line part. For example, a total of 150 with a line win of
		/// 100 locks 50. AddCurrentWin changes the locked amount as each board win is shown.
		/// </summary>
		private void StopOnEntered()
		{
			var winLineTotalScatter = CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(arg => arg.Type == "LinesWin")?.TotalJackPotWin ?? 0;
			var totalWin = CurrentResponse.TotalWin;

			var additionalGroup = Game133HelperComponent.GetAdditionalGroup(CurrentResponse);

			if (additionalGroup?.Update?.Any() == true && Math.Abs(winLineTotalScatter - totalWin) > 0.1)
			{
				_balanceUpdater.LockBalance(totalWin - winLineTotalScatter);
			}
		}

		/// <summary>
		/// An AvatarInit of 0 opens the avatar picker through the same handler as the button, so
		/// the picker is skipped while earlier click jobs are still started.
		/// </summary>
		private void IdleOnEntered()
		{
			var additionalGroup = Game133HelperComponent.GetAdditionalGroup(CurrentResponse);
			SelectedAvatar = additionalGroup.AvatarId;

			if (additionalGroup.AvatarInit == 0)
			{
				ChooseAvatarButtonOnClicked();
			}
		}

		/// <summary>
		/// Replaces whatever action the shared fade activator held with a fade-out 700 ms later.
		/// </summary>
		private void RegularSpins()
		{
			_fadeAction.Action = new SequenceAction(
				new EmptyIntervalAction(700),
				EnableFade(false)
			);

			_fadeAction.Start();
		}

		/// <summary>
		/// Stops the pending fade and any running click jobs, hiding the avatar picker if it is
		/// open, then fades in. The per-spin counters are then reset for the new spin.
		/// </summary>
		private void Accelerate_Entered()
		{
			_fadeAction.Stop();

			_fadeAction.Action = new SequenceAction(
				ClearActivators(),
				EnableFade(true)
			);

			_fadeAction.Start();

			_currentBoardWin = 0;
			_countOfFs = 0;
		}

		/// <summary>
		/// The duration comes from the target state's enter action when that action is an interval
		/// action, and is 100 ms otherwise. With withDelay false only the trigger is returned, so
		/// the caller can run it alongside other actions without waiting.
		/// </summary>
		public AbstractAction FrameShineForWin(int id, string type, bool withDelay = true)
		{
			var state = "cell_" + id;

			if (type == "winAll")
			{
				state = "cell_winall_" + Game133HelperComponent.GetStreetName(id);
			}

			var duration = (_frameShine.StateMachine.FindStateById(state)?.EnterAction as AbstractIntervalAction)?.Duration ?? 100;

			var actions = new List<AbstractAction>()
			{
				new FuncIntervalAction(() =>
				{
					_frameShine.StateMachine.SendEvent(new ParamEvent<string>(state));
				})
			};

			if (withDelay)
			{
				actions.Add(new EmptyIntervalAction(duration));
			}

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Does anything only for a started round named "free". Property cells appear one after
		/// another with a 40 ms pause before each, using recovery and next-board mode.
		/// </summary>
		public AbstractAction CompleteFreeSpinsRecovery()
		{
			if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "started" || CurrentResponse.FreeSpinsInfo.Name != "free") return new EmptyIntervalAction(0);

			var additionalGroup = Game133HelperComponent.GetAdditionalGroup(CurrentResponse);

			var actions = new List<AbstractAction>()
			{
				SetMapBoardValues(additionalGroup.NextBoard, true, true, false, 40)
			};

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Skipped outside free spins and when the event is "added", which is extra spins within a
		/// running round. emptyValues is true only for a live (non-recovery) "free" round, and then
		/// the next board is drawn with blank coin texts.
		/// </summary>
		public AbstractAction EnableFreeSpinsMode(bool recovery)
		{
			if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event == "added")
			{
				return new EmptyIntervalAction(0);
			}

			var actions = new List<AbstractAction>()
			{
				new FuncIntervalAction(() =>
				{
					_avatarButton.StateMachine.SendEvent(new ParamEvent<string>("dis"));
					_turnButton.StateMachine.SendEvent(new ParamEvent<string>("dis"));
					_turnButton.IsTouchable = false;
					_avatarButton.IsTouchable = false;
				}),
				ClearActivators(),
				new FuncIntervalAction(() =>
				{
					foreach (var streets in _cells)
					{
						// Only the first node of each row receives the "fs" event.
						streets.FirstOrDefault()?.StateMachine.SendEvent(new ParamEvent<string>("fs"));
					}
				}),
				NextBoardRecovery(!recovery && CurrentResponse.FreeSpinsInfo.Name == "free")
			};

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Only a finished free-spins round restores the base game. The avatar button's state is
		/// rebuilt from SelectedAvatar.
		/// </summary>
		public AbstractAction DisableFreeSpinsMode()
		{
			if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "finished")
			{
				return new EmptyIntervalAction(0);
			}

			var actions = new List<AbstractAction>()
			{
				new FuncIntervalAction(() =>
				{
					_avatarButton.StateMachine.SendEvent(new ParamEvent<string>("up_av_" + SelectedAvatar));
					_turnButton.StateMachine.SendEvent(new ParamEvent<string>("up"));
					_turnButton.IsTouchable = true;
					_avatarButton.IsTouchable = true;
				}),
				ClearActivators(),
				new FuncIntervalAction(() =>
				{
					foreach (var streets in _cells)
					{
						streets.FirstOrDefault()?.StateMachine.SendEvent(new ParamEvent<string>("base_game"));
					}
				}),
				NextBoardRecovery(false)
			};

			return new SequenceAction(actions);
		}

		/// <summary>
		/// If the avatar picker is showing, it is hidden, and the ConditionAction holds the
		/// sequence until the picker reports itself hidden. The activators are stopped when the
		/// sequence runs, not when it is built.
		/// </summary>
		private AbstractAction ClearActivators()
		{
			List<Pulse.Actions.AbstractAction> actions = new List<AbstractAction>();

			if (_chooseAvatarGame.GameShowed())
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					_chooseAvatarGame.HideGame();
				}));

				actions.Add(new ConditionAction(() => !_chooseAvatarGame.GameShowed()));
			}

			actions.Add(new FuncIntervalAction(() =>
			{
				foreach (var activator in _actionActivators)
				{
					activator.Stop();
				}

				_actionActivators?.Clear();
			}));

			return new SequenceAction(actions);
		}

		/// <summary>
		/// Flashlight animation, a 100 ms pause, then every cell, the avatar steps, the frame
		/// shine, the cell colour overlay and the multiplier game receive "rotate" in the same
		/// step.
		/// </summary>
		public AbstractAction RotateBoard()
		{
			var actions = new List<AbstractAction>()
			{
				new FuncIntervalAction(() =>
				{
					_flashLigth.StateMachine.SendEvent(new ParamEvent<string>("anim"));
				}),

				new EmptyIntervalAction(100),

				new FuncIntervalAction(() =>
				{
					for (int i = 0; i < 20; i++)
					{
						var cell = _root.FindById("cell_" + i);
						cell.StateMachine.SendEvent(new ParamEvent<string>("rotate"));
					}

					_avatarSteps.StateMachine.SendEvent(new ParamEvent<string>("rotate"));
					_frameShine.StateMachine.SendEvent(new ParamEvent<string>("rotate"));
					_cellColor.StateMachine.SendEvent(new ParamEvent<string>("rotate"));
					_chooseMultiplierGame.Rotate();
				}),
			};

			return new SequenceAction(actions);
		}

		private AbstractAction EnableFade(bool enable)
		{
			return new SequenceAction(new[]
				{
					new FuncIntervalAction(() =>
					{
						var state = enable ? "in" : "out";
						_fadeNode.StateMachine.SendEvent(new ParamEvent<string>(state));
					})
				}
			);
		}
		
		/// <summary>
		/// Finished activators stay in the list until ClearActivators empties it, so this check
		/// reads each activator's Started flag rather than the list's size alone.
		/// </summary>
		private bool IsAllJobsFinished()
		{
			return _actionActivators.Count == 0 || (_actionActivators.All(arg => arg.Started == false) == true);
		}

		/// <summary>
		/// If the HUD is not available, the spin controller's SpinButtonClicked is called first,
		/// and the rotation then waits until the HUD is available and no unfinished free-spins
		/// round remains.
		/// </summary>
		private void TurnButtonOnClicked()
		{
			if (!IsAllJobsFinished()) return;

			var actions = new List<AbstractAction>();

			if (!_hudCordinator.IsAvailable)
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					var spinController = Container.GetService<SpinViewController>();
					spinController.SpinButtonClicked();
				}));

				actions.Add(new ConditionAction(() => _hudCordinator.IsAvailable && (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event == "finished")));
			}

			actions.Add(RotateBoard());

			// The activator is added to _actionActivators, so until it stops, both button handlers
			// return early.
			var activator = new ActionActivator(_root.Game)
			{
				Action = new SequenceAction(actions)
			};

			activator.Start();
			_actionActivators.Add(activator);
		}

		private void ChooseAvatarButtonOnClicked()
		{
			if (!IsAllJobsFinished()) return;

			var actions = new List<AbstractAction>();

			if (!_hudCordinator.IsAvailable)
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					var spinController = Container.GetService<SpinViewController>();
					spinController.SpinButtonClicked();
				}));

				actions.Add(new ConditionAction(() => _hudCordinator.IsAvailable && (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event == "finished")));
			}

			actions.Add(ChooseAvatar());

			var activator = new ActionActivator(_root.Game)
			{
				Action = new SequenceAction(actions)
			};

			activator.Start();
			_actionActivators.Add(activator);
		}

		/// <summary>
		/// Houses and board values for the upcoming board run in parallel. A missing group or next
		/// board is logged, and an empty action is returned instead.
		/// </summary>
		public AbstractAction NextBoardRecovery(bool emptyValues)
		{
			var additionalGroup = Game133HelperComponent.GetAdditionalGroup(CurrentResponse);

			if (additionalGroup == null || additionalGroup.NextBoard == null)
			{
				Log.Error("NextBoard is empty. NextBoardRecovery");
				return new EmptyIntervalAction(0);
			}

			var actions = new List<AbstractAction>()
			{
				HousesRecoveryAction(additionalGroup.NextTokens, true),
				SetMapBoardValues(additionalGroup.NextBoard, true, true, emptyValues),
			};

			return new ParallelAction(actions);
		}

		/// <summary>
		/// Restores the avatar, houses, board, GO and parking values and the avatar position in
		/// parallel from the current board, with next-board mode off.
		/// </summary>
		public AbstractAction BoardRecoveryAction()
		{
			var additionalGroup = Game133HelperComponent.GetAdditionalGroup(CurrentResponse);

			if (additionalGroup == null)
			{
				Log.Error("Board is empty. BoardRecoveryAction");
				return new EmptyIntervalAction(0);
			}

			var actions = new List<AbstractAction>()
			{
				UpdateAvatarView(additionalGroup.AvatarId),
				HousesRecoveryAction(additionalGroup.Tokens, true),
				SetMapBoardValues(additionalGroup.Board, true, false, false),
				RecoverParkingAndGoValues(additionalGroup.Attributes),
				RecoverStep(additionalGroup.AvatarPosition)
			};
			
			return new ParallelAction(actions);
		}

		public AbstractAction ChooseAvatar()
		{
			IList<AbstractAction> actions = new List<AbstractAction>();
			actions.Add(_chooseAvatarGame.StartChooseAvatarGame(SelectedAvatar));
			// LazyAction reads the picker's SelectedAvatar only after the picker action has
			// finished, so it gets the player's new choice.
			actions.Add(new LazyAction(() => UpdateAvatarView(_chooseAvatarGame.SelectedAvatar)));
			return new SequenceAction(actions);
		}

		/// <summary>
		/// With no updates in the response, an empty action is returned. Otherwise it ends the
		/// pending fade, fades out, waits 200 ms, plays anticipation on the "move" win positions
		/// and then plays each update in order. A started free-spins round adds 1500 ms at the end,
		/// and a big win adds 1000 ms.
		/// </summary>
		public AbstractAction ProcessStopAction(List<string> supportedActions)
		{
			// Update Events
			var additionalGroup = Game133HelperComponent.GetAdditionalGroup(CurrentResponse);
			var actions = new List<AbstractAction>();

			if (additionalGroup?.Update != null && additionalGroup.Update.Any())
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					_fadeAction.End();
				}));

				actions.Add(EnableFade(false));
				actions.Add(new EmptyIntervalAction(200));

				if (CurrentResponse.WinPositions != null)
				{
					var winPositions = CurrentResponse.WinPositions.FirstOrDefault(arg => arg.Type == "move");
					if (winPositions != null)
					{
						actions.Add(TriggerAnimation(winPositions.Positions.ToArray()));
					}
				}

				foreach (var update in additionalGroup.Update)
				{
					actions.Add(ProcessUpdateAction(update.Type, update.Value, update.Value2, update.Include, additionalGroup.NextBoard));
				}

				if (CurrentResponse.IsFreeSpins)
				{
					if (CurrentResponse.FreeSpinsInfo.Event == "started")
					{
						actions.Add(new EmptyIntervalAction(1500));
					}
					else if (CurrentResponse.BigWinName != null)
					{
						actions.Add(new EmptyIntervalAction(1000));
					}

				}
			}
			else
			{
				return new EmptyIntervalAction(0);
			}
			
			return new SequenceAction(actions);
		}

		/// <summary>
		/// The entity for each position is resolved when this method runs, not when the animation
		/// plays. Each position plays "anticipation" for that animation's duration and then stops
		/// it, and all positions run in parallel.
		/// </summary>
		private AbstractAction TriggerAnimation(int[] positions)
		{
			var animations = new List<AbstractAction>();

			foreach (var position in positions)
			{
				var animationActions = new List<AbstractAction>();
				Entity entity = _reelEngine.GetReelStopedEntities(position, true).FirstOrDefault();

				animationActions.Add(new FuncIntervalAction(() =>
				{
					_reelEngine.StartAnimation(entity, "anticipation");
				}));
					
				animationActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anticipation")));
				animationActions.Add(new FuncIntervalAction(() =>
				{
					_reelEngine.StopAnimation(entity, "anticipation");
				}));

				animations.Add(new SequenceAction(animationActions));
			}

			return new ParallelAction(animations);
		}

		/// <summary>
		/// freeMove truncates Value2 to a single position for anticipation (7.9 becomes 7), then
		/// handles its includes recursively through this method. move and land step the avatar once
		/// and then play their includes through InvokeSubActions.
		/// </summary>
		private AbstractAction ProcessUpdateAction(string type, double value, double value2, IList<InternalUpdateInclude> includes, IList<InternalBoard> nextBoard = null)
		{
			var actions = new List<AbstractAction>();

			switch (type)
			{
				case "freeMove":
					var row = (int) Math.Truncate(value2);
					actions.Add(new FuncIntervalAction(() =>
					{
						_fadeReelsProvider.EnableFade(false);
					}));
					actions.Add(new EmptyIntervalAction(250));
					actions.Add(TriggerAnimation(new [] { row }));

					foreach (var InternalUpdateInclude in includes)
					{
						actions.Add(ProcessUpdateAction(InternalUpdateInclude.Type, InternalUpdateInclude.Value, InternalUpdateInclude.Value2, InternalUpdateInclude.Include, nextBoard));
					}
					break;
				case "move":
					actions.Add(MoveNextCharacterAction());
					actions.Add(InvokeSubActions(includes));
					break;
				case "land":
					actions.Add(MoveNextCharacterAction());
					actions.Add(InvokeSubActions(includes));
					break;
				case "boardUpdateAll":
					// && binds tighter than ||, so the board refreshes in the base game or
					// mid-round in free spins, but not on a round's start or finish.
					if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started" && CurrentResponse.FreeSpinsInfo.Event != "finished" || !CurrentResponse.IsFreeSpins)
					{
						actions.Add(SetMapBoardValues(nextBoard, false, true, false));
					}

					break;
			}
			
			if (!actions.Any())
			{
				return new EmptyIntervalAction(0);
			}
			
			return new SequenceAction(actions);
		}
		
		/// <summary>
		/// Advances the avatar by one step and waits for as long as the step_1 state's interval
		/// action lasts, or 100 ms if that action is not an interval action.
		/// </summary>
		public AbstractAction MoveNextCharacterAction()
		{
			var duration = (_avatarSteps.StateMachine.FindStateById("step_1").EnterAction as AbstractIntervalAction)?.Duration ?? 100;

			return new SequenceAction(new List<AbstractAction>()
			{
				new FuncIntervalAction(() =>
				{
					_avatarSteps.StateMachine.SendEvent(new ParamEvent<string>("next"));
				}),
				new EmptyIntervalAction(duration)
			});
		}

		/// <summary>
		/// Plays the house sound and updates all four nodes of row id in parallel, in live
		/// (non-recovery) mode.
		/// </summary>
		public AbstractAction IncrementProperty(int id, int tokenCount)
		{
			var actions = new List<AbstractAction>();

			actions.Add(new FuncIntervalAction(() =>
			{
				_soundNode.StateMachine.SendEvent(new ParamEvent<string>("play_house"));
			}));

			for (int i = 0; i < _cells[id].Count; i++)
			{
				actions.Add(SetNewPropertyValue(_cells[id][i], tokenCount, id, false, false));
			}

			return new ParallelAction(actions);
		}

		public AbstractAction DecrementTokensAvailable()
		{
			return new FuncIntervalAction(() =>
			{
				_houses.StateMachine.SendEvent(new ParamEvent<string>("next"));
			});
		}

		/// <summary>
		/// Interprets the include tree recursively. rootAction is the type of the enclosing
		/// include, and it decides how incCoins, decCoins and winAmount are shown. For example, go
		/// → incCoins updates the GO value, while go → winAmount shows the "go" popup.
		/// </summary>
		public AbstractAction InvokeSubActions(IList<InternalUpdateInclude> subActions, string rootAction = null, string rootSubType = null)
		{
			if (subActions == null || subActions.Count == 0) return new EmptyIntervalAction(0);

			var actions = new List<AbstractAction>();

			foreach (var action in subActions)
			{
				Node node = _cellAll.FindById("cell_" + action.Id);
				switch (action.Type)
				{
					case "move":
						actions.Add(MoveNextCharacterAction());
						break;

					case "land":
						actions.Add(MoveNextCharacterAction());
						break;

					case "incCoins":
						if (rootAction == "go")
						{
							actions.Add(SetGoValue(action.Value2, false));
						} 
						else if (rootAction == "parking")
						{
							actions.Add(SetParkingValue(action.Value2, false));
						} 
						else
						{
							// The multiplier wheel is shown in the base game or on a free-spins
							// start, but never under a chest.
							var showWheel = (!CurrentResponse.IsFreeSpins || (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started")) && rootAction != "chest";
							actions.Add(SetPropertyCoinsValue(action.Id, action.Value2, action.Value, showWheel, false, false));
							// Under winAll the whole street is shone, and under a chest with
							// subtype allInc the chest case shines it, so the single-cell shine is
							// skipped in both cases.
							if (rootAction != "winAll" && rootSubType != "allInc")
							{
								actions.Add(FrameShineForWin(action.Id, "propertyUp", false));
							}
						}

						break;
					
					// Under a chest, the chest root and subtype are passed down, so the coin
					// updates below it skip the wheel and follow the chest's shine rules.
					// Otherwise propertyUp becomes the root.
					case "propertyUp":
						switch (rootAction)
						{
							case "chest":
								actions.Add(InvokeSubActions(action.Include, rootAction, rootSubType));
								break;
							default:
								actions.Add(InvokeSubActions(action.Include, action.Type));
								break;
						}

						break;

					case "propertyWin":
						switch (rootAction)
						{
							// Both propertyUp and propertyWin have the same amount of actions, but they should be processed differently for case of winAll
							case "winAll":
								actions.Add(InvokeSubActions(action.Include, rootAction));
								break;
							default:
								actions.Add(InvokeSubActions(action.Include, action.Type));
								break;
						}

						break;

					case "incToken":
						actions.Add(IncrementProperty(action.Id, (int)action.Value2));
						break;

					case "decToken":
						actions.Add(DecrementTokensAvailable());
						break;

					case "go":
						actions.Add(InvokeSubActions(action.Include, action.Type));
						break;

					case "passGo":
						actions.Add(InvokeSubActions(action.Include, action.Type));
						break;

					case "parking":
						actions.Add(InvokeSubActions(action.Include, action.Type));
						break;

					case "winAll":
						// The street popup already shows the amount, so winAmount under winAll
						// adds only an empty action.
						actions.Add(FloatingTextPopupShow("win_" + Game133HelperComponent.GetStreetName(action.Id), action.Value, Game133HelperComponent.GetStreetName(action.Id)));
						actions.Add(FrameShineForWin(action.Id, action.Type));
						actions.Add(InvokeSubActions(action.Include, action.Type));
						break;

					case "extraSpin":
						actions.Add(ExtraSpinsAction(action.Value));
						break;
					
					// A winAmount under a root not listed here adds nothing. Under a chest, the
					// amount is added to the win without a popup.
					case "winAmount":
						switch (rootAction)
						{
							case "tax":
								actions.Add(FloatingTextPopupShow("tax", action.Value));
								break;

							case "go":
								actions.Add(FloatingTextPopupShow("go", action.Value));
								break;

							case "parking":
								actions.Add(FloatingTextPopupShow("bank", action.Value));
								break;

							case "passGo":
								actions.Add(FloatingTextPopupShow("go_passing", action.Value));
								break;

							case "propertyWin":
								actions.Add(FloatingTextPopupShow("property", action.Value));
								break;

							case "winAll":
								actions.Add(new EmptyIntervalAction(0));
								break;

							case "chest":
								actions.Add(AddCurrentWin(action.Value));
								break;
						}
						break;

					case "goJail":
						// The popup shows Value2, not Value, before the avatar moves to the jail
						// step.
						actions.Add(FloatingTextPopupShow("subway", action.Value2));
						actions.Add(GoToJailAction());
					break;

					case "tax":
						actions.Add(InvokeSubActions(action.Include, action.Type));

						break;

					case "chest":
						// The chest mini game plays first. With subtype allInc, the street of the
						// first include is shone at the same time as the includes play.
						actions.Add(_chestMiniGame.StartGame(action.Id, action.SubType, action.Include));
						if (action.SubType == "allInc")
						{
							actions.Add(new ParallelAction(new[] { InvokeSubActions(action.Include, action.Type, action.SubType),
								FrameShineForWin(action.Include.FirstOrDefault().Id, "winAll", false)}));
						}
						else
						{
							actions.Add(InvokeSubActions(action.Include, action.Type, action.SubType));
						}

						break;

					// Only GO and parking coin values can go down; under any other root, decCoins
					// adds nothing.
					case "decCoins":
						if (rootAction == "go")
						{
							actions.Add(SetGoValue(action.Value2, false));
						}

						if (rootAction == "parking")
						{
							actions.Add(SetParkingValue(action.Value2, false));
						}

						break;
				}
			}
			
			return new SequenceAction(actions);
		}

		/// <summary>
		/// Acts only when the event is "added". The displayed count is worked out when the action
		/// is built. When the previous response was in free spins with a group, the count is the
		/// previous count plus _countOfFs minus 1. For example, a previous count of 5 and one award
		/// of 3 gives 5 + 3 - 1 = 7, and a second award of 3 in the same spin gives 10.
		/// </summary>
		public AbstractAction ExtraSpinsAction(double count)
		{
			if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "added") return new EmptyIntervalAction(0);

			var actions = new List<AbstractAction>();
			_countOfFs += (int) Math.Truncate(count);
			var countOfFS = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count ?? 0;
			if (PreviousResponse != null && PreviousResponse.IsFreeSpins && PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup != null) {
				countOfFS = (PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count ?? 0) + _countOfFs - 1;
			}

			var controller = _startFreeSpinsPopupProvider.Controller;

			// Setting Event to null when this step runs means later checks that compare Event with
			// null or "added", such as SetNewPropertyValue's free-spins state test, no longer see
			// "added".
			actions.Add(new FuncIntervalAction(() => CurrentResponse.FreeSpinsInfo.Event = null));
			actions.Add(new LazyAction(() => new AwaitableAction(controller.ShowPopupAsync((int) Math.Truncate(count), "freespins_add_" + CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name))));
			actions.Add(new FuncIntervalAction(() =>
			{
				_totalBetControllerProvider.View.SetFreeSpinsMode(countOfFS, countOfFS + (long) (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount ?? 0), _slotSession.IsMaxBet, _slotSession.IsXtremeBetNow, (long) _slotSession.TotalBet, _slotSession.CurrentBet.CalculationType, "free_spins", true);
			}));
			
			actions.Add(new EmptyIntervalAction(350));
			return new SequenceAction(actions);
		}
		
		/// <summary>
		/// Recovery resets the houses to default and jumps to house_N_r, except when N is 40, where
		/// the default state is kept. Live mode advances the houses by one step.
		/// </summary>
		public AbstractAction HousesRecoveryAction(int tokensAvailable, bool recovery)
		{
			var actions = new List<AbstractAction>();
			
			if(recovery)
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					_houses.StateMachine.SendEvent(new ParamEvent<string>("default"));

					if (tokensAvailable != 40)
					{
						_houses.StateMachine.SendEvent(new ParamEvent<string>("house_" + tokensAvailable + "_r"));
					}
				}));
			}
			else
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					_houses.StateMachine.SendEvent(new ParamEvent<string>("next"));
				}));
			}
			
			return new SequenceAction(actions);
		}

		/// <summary>
		/// Only GO and parking entries are used; every other entry type is ignored.
		/// </summary>
		public AbstractAction RecoverParkingAndGoValues(IList<InternalBoard> board)
		{
			if (board == null || board.Count == 0) return new EmptyIntervalAction(0);

			var actions = new List<AbstractAction>();

			foreach (var action in board)
			{
				switch (action.Type)
				{
					case "go":
						actions.Add(SetGoValue(action.Coins, true));
						break;

					case "parking":
						actions.Add(SetParkingValue(action.Coins, true));
						break;
				}
			}

			return new ParallelAction(actions);
		}

		/// <summary>
		/// Entry i goes to _cells[i], so the board must not have more than 20 entries or the
		/// indexer throws. Every entry is handled once for each of the four nodes, which means a GO
		/// or parking value is written four times. With appearDelay above zero, each property entry
		/// waits that long first, which staggers the cells.
		/// </summary>
		public AbstractAction SetMapBoardValues(IList<InternalBoard> board, bool recovery, bool nextBoard, bool emptyValues, int appearDelay = 0)
		{
			var actions = new List<AbstractAction>();

			if (board == null || board.Count == 0)
			{
				return new EmptyIntervalAction(0);
			}

			for (int i = 0; i < board.Count; i++)
			{
				var action = board[i];
				if(action.Type == "property" && appearDelay > 0)
				{
					actions.Add(new EmptyIntervalAction(appearDelay));
				}

				for (int j = 0; j < _cells[i].Count; j++)
				{
					var node = _cells[i][j];

					switch (action.Type)
					{
						case "property":
							actions.Add(SetNewPropertyValue(node, action.Token, i, recovery, nextBoard));
							// Coin values always use recovery mode here. A positive appearDelay
							// still triggers their value animation.
							actions.Add(SetPropertyCoinsValue(i, action.Coins, 0, false, true, emptyValues, appearDelay));

							break;

						case "go":
							actions.Add(SetGoValue(action.Coins, true));
							break;

						case "chest":

							break;

						case "jail":

							break;

						case "ce":

							break;

						case "parking":
							actions.Add(SetParkingValue(action.Coins, true));
							break;
							
						case "goJail":

							break;

						case "tax":

							break;
					}
				}
			}
			
			return new SequenceAction(actions);
		}

        /// <summary>
        /// Sends the avatar to the subway state and waits a fixed 500 ms.
        /// </summary>
        public AbstractAction GoToJailAction()
        {
	        var actions = new List<AbstractAction>();
	        var chestDelay = 500;

			actions.Add(new FuncIntervalAction(() =>
			{
				_avatarSteps.StateMachine.SendEvent(new ParamEvent<string>("subway"));
			}));

			actions.Add(new EmptyIntervalAction(chestDelay));

			return new SequenceAction(actions);
        }

        /// <summary>
        /// The text nodes are found when the action is built. Values under 0.1 blank the board
        /// cells, but the free-spins bank text always gets the formatted value, and the value
        /// animation plays only in live mode.
        /// </summary>
        public AbstractAction SetParkingValue(double coins, bool recovery)
		{
			var cellBankValue = _root.FindAllById<TextRendererNode>("cell_bank_value");
			var cellBankValueAnim = _root.FindAllById<Node>("ValueAnim_bank");

			if (cellBankValue == null) return new EmptyIntervalAction(0);

			return new FuncIntervalAction(() =>
			{
				string formattedCoins = Game133HelperComponent.Format(coins);

				if(coins < 0.1)
				{
					formattedCoins = "";
				}

				foreach (var sprite in cellBankValue)
				{
					sprite.Text = formattedCoins;
				}

				if (!recovery)
				{
					foreach (var node in cellBankValueAnim)
					{
						node.StateMachine.SendEvent(new ParamEvent<string>("anim"));
					}
				}

				_bankValueFS.Text = Game133HelperComponent.Format(coins);
			});
		}

		/// <summary>
		/// Works the same way as SetParkingValue, but for the GO cell texts, their animations and
		/// the GO text.
		/// </summary>
		public AbstractAction SetGoValue(double coins, bool recovery)
		{
			var cellGoValue = _root.FindAllById<TextRendererNode>("cell_go_value");
			var cellGoValueAnim = _root.FindAllById<Node>("ValueAnim_go");

			if (cellGoValue == null) return new EmptyIntervalAction(0);

			return new FuncIntervalAction(() =>
			{
				string formattedCoins = Game133HelperComponent.Format(coins);

				if (coins < 0.1)
				{
					formattedCoins = "";
				}

				foreach (var sprite in cellGoValue)
				{
					sprite.Text = formattedCoins;
				}

				if (!recovery)
				{
					foreach (var node in cellGoValueAnim)
					{
						node.StateMachine.SendEvent(new ParamEvent<string>("anim"));
					}
				}
				_goValueFS.Text = Game133HelperComponent.Format(coins);
			});
		}

		/// <summary>
		/// Order of steps: the optional multiplier wheel, the value animation (in live mode or when
		/// delayed), the rising sound (in live mode when values are not emptied), then the text.
		/// The text becomes a single space when the absolute total is under 0.1 or when emptyValues
		/// is set.
		/// </summary>
		public AbstractAction SetPropertyCoinsValue(int index, double totalCoins, double increment, bool showWheel, bool recovery, bool emptyValues, int delay = 0)
		{
			var actions = new List<AbstractAction>();

			var textValueNodes = _cellAll.FindAllById<TextRendererNode>("value_" + index);
			var textValueNodesAnim = _cellAll.FindAllById<Node>("ValueAnim_" + index);

			if (showWheel)
			{
				actions.Add(_chooseMultiplierGame.StartGame(index, increment));
			}

			actions.Add(new FuncIntervalAction(() =>
			{
				if (!recovery || delay > 0)
				{
					foreach (Node node in textValueNodesAnim)
					{
						node.StateMachine.SendEvent(new ParamEvent<string>("anim"));
					}
				}
			}));

			if (!recovery && !emptyValues)
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					_soundNode.StateMachine.SendEvent(new ParamEvent<string>("play_increasing"));
				}));
			}

			actions.Add(new FuncIntervalAction(() =>
			{
				string formattedCoins = Game133HelperComponent.Format(totalCoins);

				if(Math.Abs(totalCoins) < 0.1)
				{
					formattedCoins = " ";
				}

				if(emptyValues)
				{
					formattedCoins = " ";
				}

				foreach (var node in textValueNodes)
				{

					node.Text = formattedCoins;
				}
			}));

			return new SequenceAction(actions);
		}

		public AbstractAction SetNewPropertyValue(Node cellNode, int tokenCount, int index, bool recovery, bool nextBoard)
		{
			var actions = new List<AbstractAction>();
			if (cellNode == null) return new EmptyIntervalAction(0);

			// Parses the number after the first underscore of the node id, so "cell_7" gives 7; an
			// id without that shape makes Parse throw.
			int cellId = Int32.Parse(cellNode.Id.Split('_')[1]);

			var houseNode = cellNode.FindById("cell_houses_" + index);
			var houseText = cellNode.FindById("value_" + index) as TextRendererNode;
			if (houseNode == null || houseText == null) return new EmptyIntervalAction(0);

			int countPerHotel = 5;
			int maxType = 6;

			// Tokens split into houses and hotels of five, and the state is capped at house_6. 3
			// tokens give house_3, 5 give house_5, 7 give house_6 with 2 houses, and 12 give
			// house_6 with 2 houses and 2 hotels.
			int houses = tokenCount % countPerHotel;
			int hotels = tokenCount / countPerHotel;
			var state = "house_" + Math.Min(houses + (hotels * countPerHotel > 0 ? hotels * countPerHotel : 0), maxType);

			var hotelText = houseNode.FindById("hotel_txt") as TextRendererNode;
			// houseText is looked up again inside the house node. The earlier value_ lookup only
			// decides the early return above.
			houseText = houseNode.FindById("house_txt") as TextRendererNode;
			var houseRotation = houseNode.FindById("house_" + maxType);
			if (hotelText == null || houseText == null)
			{
				Log.Error("Empty hotel text or house text properties. Index: " + index + " id: " + cellNode.Parent.Id);
			}

			var promptAction = false;

			if (recovery)
			{
				state += "_r";
				promptAction = true;
			}

			// A cell with zero tokens shows the default state in both live and recovery mode.
			if (state == "house_0" || state == "house_0_r")
			{
				state = "default";
			}

			// && binds tighter than ||. Free spins override the state to default_fs when drawing a
			// next board before the round finishes, or when recovering while the event is null or
			// "started".
			if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "finished" && nextBoard || (CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event == null || CurrentResponse.FreeSpinsInfo.Event == "started")) && recovery)
			{
				state = "default_fs";
				promptAction = true;
			}

			var duration = (houseNode.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction)?.Duration ?? 0;

			actions.Add(new FuncIntervalAction(() =>
			{
				houseNode.StateMachine.SendEvent(new ParamEvent<string>(state));
			}));

			// Live updates wait 130 ms after the state change before the texts update.
			if (!promptAction)
			{
				actions.Add(new EmptyIntervalAction(130));
			}

			actions.Add(new FuncIntervalAction(() =>
			{
				if (hotelText != null)
				{
					hotelText.Text = Game133HelperComponent.GetFormattedTextForHouses(cellId, hotels);
				}

				if (houseText != null)
				{
					houseText.Text = Game133HelperComponent.GetFormattedTextForHouses(cellId, houses);
				}
			}));

			if (houseText != null)
			{
				var houseDuration = 0;
				// The exact state house_6 only occurs in live mode. With a hotel and more than one
				// house the add_house animation plays, so 7 tokens play it. With exactly one house
				// the show animation plays, so 6 tokens play that.
				if (hotels >= 1 && houses > 1 && state == "house_6" )
				{
					var nodeDuration = (houseRotation.StateMachine.FindStateById("add_house").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
					actions.Add(new FuncIntervalAction(() =>
					{
						houseRotation.StateMachine.SendEvent(new ParamEvent<string>("default_show"));
						houseRotation.StateMachine.SendEvent(new ParamEvent<string>("add_house"));
					}));

					actions.Add(new EmptyIntervalAction(nodeDuration));
				}

				else if (hotels >= 1 && houses == 1 && state == "house_6" )
				{
					var nodeDuration = (houseRotation.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
					actions.Add(new FuncIntervalAction(() =>
					{
						houseRotation.StateMachine.SendEvent(new ParamEvent<string>("default"));
						houseRotation.StateMachine.SendEvent(new ParamEvent<string>("show"));
					}));

					actions.Add(new EmptyIntervalAction(nodeDuration));
				}
			}

			// Capped states with remaining houses keep the rotation node visible. A whole number
			// of hotels hides it, so 10 tokens send "hide".
			if (hotels > 0 && houses > 0 && (state == "house_6" || state == "house_6_r"))
			{
				actions.Add(new FuncIntervalAction(() =>
				{
					houseRotation.StateMachine.SendEvent(new ParamEvent<string>("default_show"));
				}));
			}

			else if(hotels > 0 && houses == 0 && (state == "house_6" || state == "house_6_r"))
			{
				actions.Add(new FuncIntervalAction(() => { 
					houseRotation.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				}));
			}

			// In live mode, once the state's animation has run, the node switches to the matching
			// "_r" resting state.
			if (!recovery && state != "default")
			{
				actions.Add(new EmptyIntervalAction(duration));
				actions.Add(new FuncIntervalAction(() =>
				{
					var stateReplaces = state + "_r";
					houseNode.StateMachine.SendEvent(new ParamEvent<string>(stateReplaces));

				}));

			}

			return new SequenceAction(actions);

		}

		/// <summary>
		/// The "go" type first shows half the amount. After 1600 ms it counts up to the full amount
		/// over 500 ms, then holds for 2200 ms, so 200 shows 100 and rises to 200. Other types wait
		/// for their state's duration, or 100 ms. The reels are faded while the popup shows, and
		/// the full amount is then passed to AddCurrentWin.
		/// </summary>
		public AbstractAction FloatingTextPopupShow(string type, double coins, string propertyGroup = null)
		{
			var groupName = _floatingTextPopup.FindById("group_name") as TextRendererNode;
			var valueText = _floatingTextPopup.FindAllById<TextRendererNode>("value_text");
			var duration = (_floatingTextPopup.StateMachine.FindStateById(type).EnterAction as AbstractIntervalAction)?.Duration ?? 100;

			string initialCoins = Game133HelperComponent.Format(coins);
			if(type == "go")
			{
				initialCoins = Game133HelperComponent.Format(coins/2);
			}

			var actions = new List<AbstractAction>();
			actions.Add(new FuncIntervalAction(() =>
			{
				foreach (var node in valueText)
				{
					node.Text = initialCoins;
				}
				if (groupName != null)
				{
					groupName.Text = propertyGroup;
				}
			}));

			actions.Add(new FuncIntervalAction(() =>
			{
				_fadeReelsProvider.EnableFade(true);
			}));

			actions.Add(new FuncIntervalAction(() =>
			{
				_floatingTextPopup.StateMachine.SendEvent(new ParamEvent<string>(type));
			}));

			if(type == "go")
			{
				actions.Add(new EmptyIntervalAction(1600));
				var textAction = new InterpolateIntervalAction<double>()
				{
					Duration = 500,
					StartValue = coins / 2,
					EndValue = coins,
					InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
				};

				textAction.ValueChange += value =>
				{
					foreach (var node in valueText)
					{
						node.Text = Game133HelperComponent.Format(value);
					}
				};

				actions.Add(textAction);
				actions.Add(new EmptyIntervalAction(2200));
			}
			else
			{
				actions.Add(new EmptyIntervalAction(duration));
			}

			

			actions.Add(new FuncIntervalAction(() =>
			{
				_floatingTextPopup.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
			}));

			actions.Add(new FuncIntervalAction(() =>
			{

				_fadeReelsProvider.EnableFade(false);
			}));

			actions.Add(AddCurrentWin(coins));

			return new SequenceAction(actions);
		}

		/// <summary>
		/// In a running free-spins round, _currentBoardWin is reset to the line win when this
		/// action is built. Because ProcessStopAction builds every step before any of them runs,
		/// the later additions still add up from that base.
		/// </summary>
		public AbstractAction AddCurrentWin(double coins)
		{
			var winLineTotalScatter = CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(arg => arg.Type == "LinesWin")?.TotalJackPotWin ?? 0;

			if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				_currentBoardWin = winLineTotalScatter;
			}

			var actions = new List<AbstractAction>();

			actions.Add(new FuncIntervalAction(() =>
			{
				var runningFs = CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started";
				// Example in the base game: a total of 300, a line win of 100 and a board win of
				// 50 report AddCurrentWin(100, 50) and lock max(300 - 50 - 100, 0) = 150. Balance
				// updates then resume, because no free-spins round is running.
				if (coins > 0.1)
				{
					_currentBoardWin += coins;
					if (runningFs)
					{
						// The first argument is the free-spins total minus this spin's total win.
						TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin, _currentBoardWin);
					}
					else
					{
						if (winLineTotalScatter == 0)
						{
							TotalWinController.ShowTotalWin(_currentBoardWin);
						}
						else
						{
							TotalWinController.AddCurrentWin(winLineTotalScatter, _currentBoardWin);
						}
					}
				}

				_balanceUpdater.LockBalance(Math.Max(CurrentResponse.TotalWin - _currentBoardWin - (runningFs ? 0 : winLineTotalScatter), 0));

				if (!runningFs)
				{
					_balanceUpdater.ResumeUpdate();
				}
			}));
			actions.Add(new EmptyIntervalAction(700));
			return new SequenceAction(actions);
		}

		/// <summary>
		/// Resets the step state machine to default and then jumps straight to the resting state of
		/// the given step.
		/// </summary>
		public AbstractAction RecoverStep(int step)
		{
			return new FuncIntervalAction(() =>
			{
				_avatarSteps.StateMachine.SendEvent(new ParamEvent<string>("default"));
				_avatarSteps.StateMachine.SendEvent(new ParamEvent<string>("step_" + step + "_r"));
			});
		}

		/// <summary>
		/// SelectedAvatar changes when the action is built, while the button and avatar visuals
		/// change when it runs.
		/// </summary>
		public AbstractAction UpdateAvatarView(int avatar)
		{
			if (avatar == -1) return new EmptyIntervalAction(0);
			SelectedAvatar = avatar;
			return new FuncIntervalAction(() =>
			{
				_avatarButton?.StateMachine.SendEvent(new ParamEvent<string>("up_av_" + avatar));
				_avatar?.StateMachine.SendEvent(new ParamEvent<string>("avatar_" + avatar));
			});
		}

		/// <summary>
		/// Detaches the state and button handlers attached in CreateSubscriptions, after nulling
		/// the activator list and the fade activator.
		/// </summary>
		protected override void Deinitialize()
		{
			_actionActivators = null;
			_fadeAction = null;

			if (_gameStateMachine != null)
			{
				_gameStateMachine.Stop.Entered -= StopOnEntered;
				_gameStateMachine.Accelerate.Entered -= Accelerate_Entered;
				_gameStateMachine.RegularSpins.Entered -= RegularSpins;
				_gameStateMachine.Idle.Entered -= IdleOnEntered;
			}

			if (_chooseAvatarButton != null)
			{
				_chooseAvatarButton.Clicked -= ChooseAvatarButtonOnClicked;
			}

			if (_turnButton != null)
			{
				_turnButton.Clicked -= TurnButtonOnClicked;
			}

			base.Deinitialize();
		}
	}
}
