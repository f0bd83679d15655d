/*
 * Drives the puzzle_hl panel on a slot game. It wires view, service and child-controller events at
 * initialization, hides the panel while free-spin, scatter or bonus states run, and shows it again
 * on idle, auto or regular spins. AnimateCurrency passes incoming chips to the service and waits
 * on a shared TaskCompletionSource. ChipReceived resolves that source at once when it skips the
 * animation, and AnimationCompleted resolves it when the animation ends; either way the wait is
 * capped at 4 seconds. The class also answers the qualifying-bet, tooltip and indicator-position
 * interfaces through a QualifyingBetBehavior, which is created only once the service reports
 * itself enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.TextManagement;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.FeaturePlugins.PuzzleHl.UI;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.PuzzleHl.Slots
{
	internal class PuzzleHlSlotPanelController : CompositeController<GameOperation, PuzzleHlSlotPanel>, IQualifyingBetSupport, IPanelTooltipsSupport, IFeatureNameHolder, IIndicatorsPositionsSupport, IIndicatorCollapseBehavior, ISlotPanel
	{
		private readonly IPuzzleHlService _puzzleHlService;

		private readonly IViewFactory _viewFactory;

		private readonly IClientProperties _clientProperties;

		private readonly IPuzzleHlClientEvents _clientEvents;

		private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;

		private readonly IQualifyingBetService _qualifyingBetService;

		private readonly IndicatorsPositionsBehaviour _indicatorsPositionsBehaviour;

		private readonly IFeatureTooltipFactory _featureTooltipFactory;

		private readonly BaseSlotGame _slotGame;

		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		private readonly PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;

		/// <summary>
		/// Null until InitializeQb runs while the service is enabled; InfoUpdated retries creation
		/// as long as it stays null, and OnStop disposes it.
		/// </summary>
		private QualifyingBetBehavior _qbBehavior;

		/// <summary>
		/// Replaced on every AnimateCurrency call, so only the most recent waiter is released by
		/// ChipReceived's early exit or by AnimationCompleted.
		/// </summary>
		private TaskCompletionSource<bool> _animationTaskCompletionSource;

		private bool _tooltipsEnabled = true;

		private int _xChipsAvailableSpinCounter;

		/// <summary>
		/// Builds a new list on each read; its single entry is the PuzzleHlPanelSubController later
		/// fetched with GetChild.
		/// </summary>
		public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
		{
			get
			{
				List<CompositeChildRegistration> children = new List<CompositeChildRegistration>();
				children.Add(new CompositeChildRegistration(typeof(PuzzleHlPanelSubController)));
				return children;
			}
		}

		public string QbFeatureName => "puzzle_hl";

		public bool QbInCoins => true;

		/// <summary>
		/// Both toast intervals come from client properties, with defaults of 5 and 10 when the
		/// keys are absent.
		/// </summary>
		public int UnqualifiedBetToastInterval => _clientProperties.Get("puzzleHl.toasts.unqualified_bet_toast_interval", 5);

		public int NotMaxBetToastInterval => _clientProperties.Get("puzzleHl.toasts.max_bet_toast_interval", 10);

		public string FeatureName => "PuzzleHl";

		public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.MiddleLeft;

		public BaseSlotGame SlotGame => _slotGame;

		public string ClientPropertyFeatureName => "puzzle_hl";

		/// <summary>
		/// The operation's GameView must be a BaseSlotGame or the cast throws; the state machine
		/// and tooltip queue are resolved once from that game's service container.
		/// </summary>
		public PuzzleHlSlotPanelController(PuzzleHlSlotPanel view, GameOperation operation, IPuzzleHlService puzzleHlService, IViewFactory viewFactory, IClientProperties clientProperties, IPuzzleHlClientEvents clientEvents, IPanelTooltipBehaviour panelTooltipBehaviour, IQualifyingBetService qualifyingBetService, IndicatorsPositionsBehaviour indicatorsPositionsBehaviour, IFeatureTooltipFactory featureTooltipFactory)
			: base(view, operation)
		{
			_puzzleHlService = puzzleHlService;
			_viewFactory = viewFactory;
			_clientProperties = clientProperties;
			_clientEvents = clientEvents;
			_panelTooltipBehaviour = panelTooltipBehaviour;
			_qualifyingBetService = qualifyingBetService;
			_indicatorsPositionsBehaviour = indicatorsPositionsBehaviour;
			_featureTooltipFactory = featureTooltipFactory;
			_slotGame = (BaseSlotGame)base.Operation.GameView;
			_gameStateMachine = _slotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
			_tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
		}

		/// <summary>
		/// Each Setup* helper receives add and remove delegates along with the handler, so the
		/// subscription can be undone later.
		/// </summary>
		protected override async Task OnInitializeAsync()
		{
			await base.OnInitializeAsync().ConfigureAwait(continueOnCapturedContext: false);
			SetupActionEventHandler(delegate(Action act)
			{
				base.View.arrowBtnClicked += act;
			}, delegate(Action act)
			{
				base.View.arrowBtnClicked -= act;
			}, OnArrowClicked);
			SetupEventHandler(delegate(Action act)
			{
				_puzzleHlService.InfoUpdated += act;
			}, delegate(Action act)
			{
				_puzzleHlService.InfoUpdated -= act;
			}, InfoUpdated);
			SetupActionEventHandler(delegate(Action<int> act)
			{
				_puzzleHlService.ChipReceived += act;
			}, delegate(Action<int> act)
			{
				_puzzleHlService.ChipReceived -= act;
			}, ChipReceived);
			PuzzleHlPanelSubController subController = GetChild<PuzzleHlPanelSubController>();
			SetupActionEventHandler(delegate(Action act)
			{
				subController.PuzzlePopupClosed += act;
			}, delegate(Action act)
			{
				subController.PuzzlePopupClosed -= act;
			}, OnPuzzlePopupClosed);
			// If the service is not yet enabled here, _qbBehavior stays null and InfoUpdated
			// creates it later.
			await InitializeQb().ConfigureAwait(continueOnCapturedContext: false);
			_indicatorsPositionsBehaviour.Init(base.Operation, base.View, this);
		}

		/// <summary>
		/// The one-piece-left case wins: it also initializes the multiplier tooltip but queues only
		/// the keep-spinning tooltip, and the hurry tooltip is queued only when that case does not
		/// apply.
		/// </summary>
		private void OnPuzzlePopupClosed()
		{
			if (_puzzleHlService.NeedToShowOnePieceLeftTooltip)
			{
				_puzzleHlService.InitOnePieceLeftTooltip(state: true);
				_puzzleHlService.InitMultiplierTooltip(state: true);
				ShowTooltip(delegate
				{
					base.View.tooltip_show_game_keepSpinningTooltip();
				});
			}
			else if (_puzzleHlService.NeedToShowMultiplierTooltip)
			{
				_puzzleHlService.InitMultiplierTooltip(state: true);
				ShowTooltip(delegate
				{
					base.View.tooltip_show_game_hurryTooltip();
				});
			}
		}

		/// <summary>
		/// Creates the QB behavior at most once; later info updates leave an existing one alone.
		/// </summary>
		private async Task InfoUpdated()
		{
			if (_qbBehavior == null)
			{
				await InitializeQb().ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		private async Task InitializeQb()
		{
			if (_puzzleHlService.Enabled)
			{
				_qbBehavior = new QualifyingBetBehavior(base.Operation, this, _qualifyingBetService);
				// The indicator is drawn disabled when the current bet does not qualify and
				// enabled otherwise.
				if (_qbBehavior.BetIsNotQb())
				{
					DisableIndicator();
				}
				else
				{
					EnableIndicator();
				}
			}
		}

		/// <summary>
		/// Six hide handlers attach to entry of the free-spin, recovery, scatter and bonus states,
		/// and three show handlers attach to idle, auto and regular spins; OnStop detaches the same
		/// nine.
		/// </summary>
		protected override async Task OnStartAsync()
		{
			await base.OnStartAsync().ConfigureAwait(continueOnCapturedContext: false);
			_gameStateMachine.BeginFreeSpins.Entered += HideViewIfNeeded;
			_gameStateMachine.FreeSpinsRecovery.Entered += HideViewIfNeeded;
			_gameStateMachine.BeginScatter.Entered += HideViewIfNeeded;
			_gameStateMachine.Scatter.Entered += HideViewIfNeeded;
			_gameStateMachine.BeginBonus.Entered += HideViewIfNeeded;
			_gameStateMachine.Bonus.Entered += HideViewIfNeeded;
			_gameStateMachine.Idle.Entered += ShowViewIfNeeded;
			_gameStateMachine.AutoSpins.Entered += ShowViewIfNeeded;
			_gameStateMachine.RegularSpins.Entered += ShowViewIfNeeded;
			_panelTooltipBehaviour.RegisterPanel(this);
		}

		/// <summary>
		/// Mirrors the OnStartAsync subscriptions. _qbBehavior is null if the service never became
		/// enabled, so it is disposed through a null-conditional call.
		/// </summary>
		protected override void OnStop()
		{
			base.OnStop();
			_gameStateMachine.BeginFreeSpins.Entered -= HideViewIfNeeded;
			_gameStateMachine.FreeSpinsRecovery.Entered -= HideViewIfNeeded;
			_gameStateMachine.BeginScatter.Entered -= HideViewIfNeeded;
			_gameStateMachine.Scatter.Entered -= HideViewIfNeeded;
			_gameStateMachine.BeginBonus.Entered -= HideViewIfNeeded;
			_gameStateMachine.Bonus.Entered -= HideViewIfNeeded;
			_gameStateMachine.Idle.Entered -= ShowViewIfNeeded;
			_gameStateMachine.AutoSpins.Entered -= ShowViewIfNeeded;
			_gameStateMachine.RegularSpins.Entered -= ShowViewIfNeeded;
			_qbBehavior?.Dispose();
			_indicatorsPositionsBehaviour?.Dispose();
			_panelTooltipBehaviour.RemovePanelRegistration(this);
		}

		private void ChipReceived(int amount)
		{
			// With the feature off or without state, the pending AnimateCurrency wait is released
			// immediately and nothing is animated.
			if (!_puzzleHlService.Enabled || _puzzleHlService.State == null)
			{
				_animationTaskCompletionSource?.TrySetResult(result: true);
				return;
			}
			// Lifts the panel to draw order 849 during the flight and keeps the collect view one
			// below it; AnimationCompleted later sets the order to 970.
			base.View.DrawOrder = 849;
			PuzzleHl_panelPackCollectViewBase collectView = _viewFactory.CreateView<PuzzleHl_panelPackCollectViewBase>();
			// An amount of 1 or less shows no label; larger amounts use the short coin format
			// rounded down.
			collectView.Amount.Text = ((amount > 1) ? NumberFormatter.FormatCoinsShortRoundDown(amount) : "");
			base.View.Game.Marshal(delegate
			{
				// The collect view is attached to the holder view's parent through Game.Marshal;
				// when HolderView is null, it is never attached.
				_indicatorsPositionsBehaviour.HolderView?.Parent.AddChild(collectView);
			});
			// The flight target is the node with id "targetPoint", or the panel button if there is
			// none.
			Node node = base.View.FindById("targetPoint") ?? base.View.PanelBtn;
			Vector2D nodeCenter = node.GetNodeCenter();
			AbstractState finalState = collectView.Modes.StateMachine.GetChildState("indicator");
			// Moves the Modes transform from zero toward the target center, minus the snowflake
			// holder's position and its origin Y, over the "indicator" state's entry duration. For
			// example, a target of (300,200), a holder position of (100,50) and an origin Y of 20
			// give an end of (200,130).
			InterpolateIntervalAction<Vector2D> interpolateIntervalAction = new InterpolateIntervalAction<Vector2D>
			{
				StartValue = Vector2D.Zero,
				EndValue = nodeCenter - collectView.SnowflakeHolder.TransformModel.Position - new Vector2D(0f, collectView.SnowflakeHolder.TransformModel.Origin.Y),
				Duration = ((AbstractIntervalAction)finalState.EnterAction).Duration,
				InterpolateFunction = delegate(Vector2D start, Vector2D end, float progress)
				{
					return collectView.Modes.TransformModel.Position = start + (end - start) * progress;
				}
			};
			collectView.DrawOrder = base.View.DrawOrder - 1;
			// Wraps the indicator state's entry action so that its original animation and the
			// flight run in parallel, followed by a step that removes the collect view, plays the
			// panel animation and calls AnimationCompleted. The rewiring happens before
			// blackout_blackout_on and Modes_anim start the view.
			finalState.EnterAction = new SequenceAction(new ParallelIntervalAction((AbstractIntervalAction)finalState.EnterAction, interpolateIntervalAction), new FuncIntervalAction(delegate
			{
				_indicatorsPositionsBehaviour.HolderView?.Parent.RemoveChild(collectView, ComponentRemoveMode.Discard);
				base.View.panelStates_panel_anim();
				AnimationCompleted();
			}, finite: true));
			collectView.blackout_blackout_on();
			collectView.Modes_anim();
		}

		/// <summary>
		/// Ends the chip animation by restoring the panel draw order, refreshing the
		/// sub-controller's view and releasing the wait in AnimateCurrency.
		/// </summary>
		private void AnimationCompleted()
		{
			base.View.DrawOrder = 970;
			GetChild<PuzzleHlPanelSubController>().UpdateView();
			_animationTaskCompletionSource?.TrySetResult(result: true);
		}

		public bool IsEnabled()
		{
			// Requires the service to be enabled, have state and have positive time left, and the
			// game id must not be in SlotWithAllFeaturesDisabled; anything else returns false.
			if (_puzzleHlService.Enabled && _puzzleHlService.State != null && _puzzleHlService.TimeToEnd.TotalSeconds > 0.0)
			{
				return !SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);
			}
			return false;
		}

		public double GetQb()
		{
			return _puzzleHlService.Qb;
		}

		public double GetQbMultiplier()
		{
			return -1.0;
		}

		public bool IsBetToastsNeeded()
		{
			if (IsEnabled())
			{
				// Bet toasts default to on when the property is missing, but only while IsEnabled
				// holds.
				return _clientProperties.Get("puzzleHl.toasts.bet_toast_enabled", defaultValue: true);
			}
			return false;
		}

		public void ShowUnqualifiedBetToast()
		{
		}

		public void ShowNotMaxBetToast()
		{
		}

		public void DisableIndicator()
		{
			base.View.panelBtn_dis();
		}

		public void EnableIndicator()
		{
			base.View.panelBtn_up();
		}

		public void SetTotalQb(double qb)
		{
			// The total is ignored while the service has no state.
			if (_puzzleHlService.State != null)
			{
				_puzzleHlService.State.TotalQualifyBet = qb;
			}
		}

		public Task RefreshQb()
		{
			// Returns an already completed task and refreshes nothing.
			return Task.FromResult(VoidType.Value);
		}

		public void EnableTooltips()
		{
			_tooltipsEnabled = true;
		}

		public void DisableTooltips()
		{
			_tooltipsEnabled = false;
		}

		public void CollapseIndicator()
		{
			if (!base.View.IsMinimized)
			{
				base.View.Minimize();
			}
		}

		private bool IsFreeSpinsOrBonus()
		{
			// True during free spins, bonus or their popups. It is also true after a free-spins
			// response whose event is "finished", as long as the machine is in none of the idle,
			// spin, acceleration or request states, so the show and hide handlers treat that
			// wind-down as free spins.
			if (!base.Operation.IsFreeSpinsOrBonus() && !base.Operation.IsFreeSpinsOrBonusPopup())
			{
				if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" && !_gameStateMachine.RootState.AnyActiveState("idle") && !_gameStateMachine.RootState.AnyActiveState("regularSpin") && !_gameStateMachine.RootState.AnyActiveState("AutoSpin") && !_gameStateMachine.RootState.AnyActiveState("accelerate") && !_gameStateMachine.RootState.AnyActiveState("makeRequest") && !_gameStateMachine.RootState.AnyActiveState("waitAccelerationcomplete"))
				{
					return !_gameStateMachine.RootState.AnyActiveState("waitRequest");
				}
				return false;
			}
			return true;
		}

		public async Task AnimateCurrency(List<Network.Api.Common.Dto.MapEntryStringValueDTO> currencyParams)
		{
			// Nothing happens without a "chip_type" entry, or when the amount is missing or equals
			// the -1 fallback.
			Network.Api.Common.Dto.MapEntryStringValueDTO chipType = currencyParams.FirstOrDefault((Network.Api.Common.Dto.MapEntryStringValueDTO par) => par.Key == "chip_type");
			if (chipType != null)
			{
				int amount = PaymentOptionExtensions.TryGetParamInt("amount", -1, currencyParams);
				if (amount != -1)
				{
					// The new source is stored before ProcessNewChips runs, so a ChipReceived
					// raised from within that call resolves this source and not an older one.
					TaskCompletionSource<bool> animationTaskCompletionSource = new TaskCompletionSource<bool>();
					_animationTaskCompletionSource = animationTaskCompletionSource;
					// A false result from ProcessNewChips returns at once without waiting.
					if (_puzzleHlService.ProcessNewChips(chipType.Value, amount))
					{
						// Task.WhenAny does not cancel the slower task; the 4000 ms timer only
						// stops the caller from waiting forever if the animation never finishes.
						await Task.WhenAny(GameTimer.Wait(4000), animationTaskCompletionSource.Task).ConfigureAwait(continueOnCapturedContext: false);
					}
				}
			}
		}

		public void FeatureOpenToast()
		{
			_featureTooltipFactory.ShowHeadlineOpenTooltip(base.View.TooltipPlaceholder, "HEAD_LINE_OPEN", "puzzle_chips");
		}

		private void ShowViewIfNeeded()
		{
			// The IsHidden check keeps repeated state entries from replaying the show animation.
			if (!IsFreeSpinsOrBonus() && _puzzleHlService.Enabled && base.View.IsHidden)
			{
				base.View.Show(animate: true);
			}
		}

		private void HideViewIfNeeded()
		{
			// Counterpart of ShowViewIfNeeded, run on entry to the free-spin, scatter and bonus
			// states.
			if (IsFreeSpinsOrBonus() && _puzzleHlService.Enabled && !base.View.IsHidden)
			{
				base.View.Hide(animate: true);
			}
		}

		private void OnArrowClicked()
		{
			// Reports the click before toggling between minimized and maximized.
			_clientEvents.Panel(PuzzleHlPanelEventValue.ArrowClicked);
			if (base.View.IsMinimized)
			{
				base.View.Maximize();
			}
			else
			{
				base.View.Minimize();
			}
		}

		private void ShowTooltip(Action show)
		{
			// Queues onto the game's shared position-based tooltip queue, with an empty second
			// callback and the values 4000 and 2000 as SlotPanelActionTooltip expects them.
			_tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, delegate
			{
			}, 4000, 2000));
		}
	}
}
