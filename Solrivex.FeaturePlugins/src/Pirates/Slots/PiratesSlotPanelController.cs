/*
 * Drives the Pirates feature's slot panel, turning the feature manager's state into panel visuals:
 * the cannonball balance, treasure chest tooltips, the qualifying-bet gauge and the collapse
 * state. The constructor pulls shared services from the slot's service container. OnInitialize
 * subscribes to the manager's progress events and to the sub-controller's clicks, and OnStart and
 * OnStop attach and detach the game state machine handlers. A spin progress update plays a fly-in
 * animation, counts the balance label up, shows a tooltip and then releases any pending
 * AnimateCurrency wait. A per-update poll watches the current map's treasure chests for warning
 * and ended tooltips, and every panel tooltip passes through one shared position-based queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.FeaturePlugins.Pirates.UI;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Pirates.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.Pirates.Slots
{
	/// <summary>
	/// Serves as the panel for several slot-side contracts at once: qualifying bet, tooltips,
	/// indicator positions, bet gauge, collapse and spin pause. Most members exist to satisfy those
	/// interfaces.
	/// </summary>
	public class PiratesSlotPanelController: CompositeController<GameOperation, PiratesSlotPanel>, IQualifyingBetSupport, IPanelTooltipsSupport,
		IFeatureNameHolder, IIndicatorsPositionsSupport, IBetGaugeProvider, IIndicatorCollapseBehavior, ISpinPauseProcessor, ISlotPanel
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PiratesSlotPanelController>();
		
		private readonly IPiratesManager _headlineManager;
		private readonly IClientProperties _clientProperties;
		private readonly IPiratesClientEvents _headlineClientEvents;
		private readonly IViewFactory _viewFactory;
		private readonly IQualifyingBetService _qualifyingBetService;
		private readonly BaseSlotGame _slotGame;
		private readonly IOrientationConfiguration _orientationConfiguration;
		private readonly IIndicatorCollapseManager _indicatorCollapseManager;
		private readonly IFeatureTooltipFactory _featureTooltipFactory;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly IPanelTooltipBehaviour _panelTooltipBehaviour;
		/// <summary>
		/// The services from here to _slotSession are resolved from the slot's service container in
		/// the constructor.
		/// </summary>
		private BetGaugeShower _betGaugeShower;
		private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
		private readonly IndicatorsPositionsBehaviour _ipBehaviour;
		private StrongRefActionActivator _actionActivator;
		private QualifyingBetBehavior _qbBehavior;
		private SlotSession _slotSession;
		
		/// <summary>
		/// The most recent chest seen active and unrewarded. TryToShowEndedTreasureTooltip compares
		/// against it to detect that the chest has gone.
		/// </summary>
		private PiratesDrowningChestStateDTO _lastActiveTreasureChest;
		private Node _tooltipNode;

		/// <summary>
		/// Makes the good-luck tooltip appear at most once per controller instance.
		/// </summary>
		private bool _goodLuckDisplayed = false;

		/// <summary>
		/// Toggled by EnableTooltips and DisableTooltips. It gates only the keep-eye and good-luck
		/// tooltips, not the treasure or bet tooltips.
		/// </summary>
		private bool _tooltipsEnabled = true;
		/// <summary>
		/// True only while RefreshQb awaits UpdateQB, so progress reloads in that window do not
		/// overwrite the balance.
		/// </summary>
		private bool _ignoreReload = false;

		private bool _featureOpenToastShown;

		/// <summary>
		/// Reentrancy guards for the two async tooltip checks started on each view update. Without
		/// them, every update during an await would start another check.
		/// </summary>
		private bool _showingBeforeEndTreasureTooltip = false;
		private bool _showingEndedTreasureTooltip = false;

		/// <summary>
		/// Builds a new list on each read, registering PiratesPanelSubController as the only child.
		/// </summary>
		public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
		{
			get { 
				var list = new List<CompositeChildRegistration>(); 
				list.Add(new CompositeChildRegistration(typeof(PiratesPanelSubController)));
				return list;
			}
		}

		public string QbFeatureName => EnumEx.GetDescription(QualifyingBetFeatures.Pirates);

		public bool QbInCoins => true;

		public int UnqualifiedBetToastInterval => _clientProperties.Get("pirates.toasts.unqualifiedBet.interval", 5);

		public int NotMaxBetToastInterval => _clientProperties.Get("pirates.toasts.notMaxBet.interval", 10);

		/// <summary>
		/// The cast of Operation.GameView to BaseSlotGame throws if the game view is another type.
		/// The panel registered here is unregistered again in OnStop.
		/// </summary>
		public PiratesSlotPanelController(PiratesSlotPanel view, 
			GameOperation operation,
			IPiratesManager headlineManager,
			IClientProperties clientProperties,
			IPiratesClientEvents headlineClientEvents,
			IViewFactory viewFactory,
			IQualifyingBetService qualifyingBetService,
			IOrientationConfiguration orientationConfiguration,
			IIndicatorCollapseManager indicatorCollapseManager,
			IFeatureTooltipFactory featureTooltipFactory,
			IPanelTooltipBehaviour panelTooltipBehaviour, 
			IndicatorsPositionsBehaviour ipBehaviour
			) : base(view, operation)
		{
			_headlineManager = headlineManager;
			_clientProperties = clientProperties;
			_headlineClientEvents = headlineClientEvents;
			_viewFactory = viewFactory;
			_qualifyingBetService = qualifyingBetService;
			_orientationConfiguration = orientationConfiguration;
			_indicatorCollapseManager = indicatorCollapseManager;
			_featureTooltipFactory = featureTooltipFactory;
			_panelTooltipBehaviour = panelTooltipBehaviour;
			_ipBehaviour = ipBehaviour;
			
			// Driven by the view's frame pulse; it later runs the balance count-up that
			// HeadlineInfoSpinUpdated stages.
			_actionActivator = new StrongRefActionActivator(View.FramePulse);
			_slotGame = (BaseSlotGame)Operation.GameView;
			_betGaugeShower = _slotGame.SlotServiceContainer.GetService<BetGaugeShower>();
            _tooltipQueue = _slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            _slotSession = _slotGame.SlotServiceContainer.GetService<SlotSession>();
			_panelTooltipBehaviour.RegisterPanel(this);

			_gameStateMachine = _slotGame.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
			
			_indicatorCollapseManager.TryToCollapseIndicator(this);
			
			View.arrowBtn_up2();
		}

		/// <summary>
		/// The balance the panel last showed. Spin updates fly the difference from it and count up
		/// from it.
		/// </summary>
		private int _lastBalls = 0;

		protected override void OnInitialize()
		{
			base.OnInitialize();

			if (_headlineManager.Enabled)
			{
				// The tooltip node is created only for the default HUD. If it stays null,
				// GetGaugeTooltip returns null and ShowBetGauge does nothing.
				if (_slotGame.SlotServiceContainer.GetService<IGameResourcesProvider>() is SolrivexGameResourcesProvider provider && !provider.IsCustomHud)
				{
					_tooltipNode = _viewFactory.CreateView<RedBeardTreasure_panelTooltipViewBase>();
					_tooltipNode.DrawOrder = 849;
					_tooltipNode.Initialize();
					// Adding to the scene graph is marshalled onto the game's context.
					ContextMarshaller.Marshal(View.Game, () => _slotGame.FindById("hudMovingNode").AddChild(_tooltipNode));
				}
				
				_qbBehavior = new QualifyingBetBehavior(Operation, this, _qualifyingBetService);
			}

			_ipBehaviour.Init(Operation, View, this);
			
			View.OnUpdate += OnUpdate;
			
			// Each handler is registered together with its add and remove delegates.
			SetupActionEventHandler<CannonballsReceivedArgs>(act => _headlineManager.SpinProgressUpdate += act, act => _headlineManager.SpinProgressUpdate -= act, HeadlineInfoSpinUpdated);
			
			SetupActionEventHandler<bool>(act => _headlineManager.ProgressUpdate += act, act => _headlineManager.ProgressUpdate -= act, HeadlineInfoUpdated);
			
			SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, OnArrowBtnClicked);
			
			SetupActionEventHandler<int, int>(
				act => GetChild<PiratesPanelSubController>().AfterClick += act,
				act => GetChild<PiratesPanelSubController>().AfterClick -= act,
				AfterClick
				);

			// State can still be null at this point; the baseline stays 0 until a later read.
			if (_headlineManager.State != null)
			{
				_lastBalls = _headlineManager.State.CannonballsBalance.GetValueOrDefault();
			}
		}

		private void OnArrowBtnClicked()
		{
			if (View.IsMinimized)
			{
				View.Maximize();
			}
			else
			{
				View.Minimize();
			}
		}

		/// <summary>
		/// Resyncs the baseline balance after a click. The keep-eye tooltip shows only when the
		/// completed count changed to a positive value: 2 to 3 shows it, while 3 to 3 or anything
		/// to 0 does not.
		/// </summary>
		private void AfterClick(int completedBefore, int completedAfter)
		{
			_lastBalls = _headlineManager.State.CannonballsBalance.GetValueOrDefault();
			if (completedAfter > 0 && completedAfter != completedBefore && _tooltipsEnabled)
			{
				ShowTooltip(() => View.tooltip_tooltip_keepEyeShow(), () => View.tooltip_tooltip_keepEyeHide(), 4000);
			}
		}

		/// <summary>
		/// A reload that arrives while RefreshQb runs is skipped; _ignoreReload is set only for that
		/// time.
		/// </summary>
		private void HeadlineInfoUpdated(bool chipsWasCollected)
		{
			if (_headlineManager.State == null || _ignoreReload)
				return;

			// Sets the balance directly, with no count-up animation.
			View.SetBalance(_headlineManager.State.CannonballsBalance.GetValueOrDefault());
		}

		/// <summary>
		/// Builds a temporary fly view and picks the piggy or plain mode state. It then wraps that
		/// state's enter action so the fly, the count-up, a pause and the view's removal run in
		/// order.
		/// </summary>
		private void HeadlineInfoSpinUpdated(CannonballsReceivedArgs args)
		{
			var flyView = _viewFactory.CreateView<RedBeardTreasure_panelLootCollectViewBase>();
			ContextMarshaller.Marshal(View.Game, () =>
			{
				_ipBehaviour.HolderView?.Parent.AddChild(flyView);
			});
            
			Vector2D fromPosition = View.FlyDestination.GetNodeCenter();

			var cannonballsBalance = _headlineManager.State.CannonballsBalance.GetValueOrDefault();
			
			Log.Info($"HeadlineInfoSpinUpdated _lastBalls = {_lastBalls} cannonballsBalance = {cannonballsBalance}");

			// Shows the change since the last displayed balance: for example, a baseline of 120
			// and a new balance of 150 shows 30.
			flyView.Amount.Text = NumberFormatter.FormatCoinsShortRoundDown(Math.Abs(_lastBalls - cannonballsBalance), false);
			flyView.Amount_piggy.Text = NumberFormatter.FormatCoinsShortRoundDown(args.PiggyAmount, false);

			var stateId = args.PiggyCollected ? "indicator_piggy" : "indicator";
			AbstractState state = flyView.Modes.StateMachine.GetChildState(stateId);

			// Moves the mode transform from the origin to the offset between the panel's fly
			// destination and the holder. It reuses the state's own enter duration, or 0 when that
			// action is not an interval action.
			var interpolatePositionAction = new InterpolateIntervalAction<Vector2D>
			{
				StartValue = Vector2D.Zero,
				EndValue = fromPosition - flyView.SnowflakeHolder.GetWorldPosition(),
				Duration = (state.EnterAction as AbstractIntervalAction)?.Duration ?? 0,
				InterpolateFunction = (start, end, progress) => flyView.Modes.TransformModel.Position = start + (end - start) * progress
			};

			// Places the fly view just beneath the panel.
			flyView.DrawOrder = View.DrawOrder - 1;
			
			InterpolateIntervalAction<float> animateTotalBetAction;
			// Counts the label from the old to the new balance over 1000. The ceiling means a
			// frame value of 149.2 shows as 150.
			animateTotalBetAction = new InterpolateIntervalAction<float>
			{
				Duration = 1000,
				StartValue = _lastBalls,
				EndValue = cannonballsBalance,
				InterpolateFunction = MathHelper.LinearInterpolation
			};                
			animateTotalBetAction.ValueChange += val => View.CannonballTxt.Text = NumberFormatter.FormatCoinsShortRoundDown(Math.Ceiling(val), false);
            
			// Only staged here; AnimNumberProgress starts and stops it.
			_actionActivator.Action = new ParallelIntervalAction(animateTotalBetAction);
			// Updated immediately, so an update arriving mid-animation diffs against the new
			// balance.
			_lastBalls = cannonballsBalance;
			
			// Sequence: the original enter action runs in parallel with the move, then
			// AnimNumberProgress, then a 4000 pause, then the fly view is removed from its parent.
			state.EnterAction = new SequenceIntervalAction(
				new ParallelIntervalAction((AbstractIntervalAction)state.EnterAction, interpolatePositionAction),
				new FuncIntervalAction(() => AnimNumberProgress(), true),
				new EmptyIntervalAction(4000),
				new FuncIntervalAction(() => _ipBehaviour.HolderView?.Parent.RemoveChild(flyView, ComponentRemoveMode.Remove), true)
			);
			
			// Leaves any treasure state before the fly plays.
			ShowRegular();
			flyView.blackout_blackout_on();
			
			if (args.PiggyCollected) flyView.Modes_anim_piggy();
			else                     flyView.Modes_anim();
		}

		public void ShowRegular()
		{
			// The timer is reset on every call, even when the panel is not in a treasure state.
			ResetTreasureChestTimer();
			if (!View.PanelStates.StateIn("treasure", "regular_treasure", "regular_dis_treasure"))
				return;

			View.PanelStates.SendEventIfNeeded("treasure_regular");
		}
		
		private void ResetTreasureChestTimer()
		{
			// Stores the current time plus TreasureDurationInSeconds.
			int duration = _headlineManager.TreasureDurationInSeconds;
			_headlineManager.TreasureShownLastTime = DateTime.Now.AddSeconds(duration);
		}
		
		/// <summary>
		/// Plays regular_anim for 2000, returns to regular, then runs the staged count-up for 1000,
		/// which matches its duration, before finishing.
		/// </summary>
		private async Task AnimNumberProgress()
		{
			View.panelStates_regular_anim();
			await Task.Delay(2000);
			
			View.panelStates_regular();
			_actionActivator.Start();
            
			await Task.Delay(1000);
			
			_actionActivator.Stop();
			AnimationCompleted();
		}
		
		/// <summary>
		/// Writes the balance from State at the end, so the label ends on the exact value rather
		/// than on a rounded animation frame. It then releases AnimateCurrency's wait.
		/// </summary>
		private void AnimationCompleted()
		{
			var state = _headlineManager.State;
			var existedCannonballs = state.CannonballsBalance.GetValueOrDefault();
			View.SetBalance(existedCannonballs);

			if (existedCannonballs > 0)
			{
				ShowTooltip(() => View.tooltip_tooltip_shipReadytShow(), () => View.tooltip_tooltip_shipReadyHide(), 4000);
			}
            
			_animationTaskCompletionSource?.TrySetResult(true);
		}

		private Vector2D GetWinTextPosition()
		{
			// Falls back to the zero vector when the game view or the holder node is absent.
			var winHolderMeter = Operation.GameView?.FindById<Node>("TotalWinHolder");
			return winHolderMeter?.GetWorldPosition() ?? Vector2D.Zero;
		}

		protected override void OnStart()
		{
			base.OnStart();

			// Each subscription here has a matching removal in OnStop.
			_gameStateMachine.BeginFreeSpins.Entered += HideViewIfNeeded;
			_gameStateMachine.FreeSpinsRecovery.Entered += HideViewIfNeeded;
			_gameStateMachine.BeginScatter.Entered += HideViewIfNeeded;
			_gameStateMachine.Scatter.Entered += HideViewIfNeeded;
			_gameStateMachine.BeginBonus.Entered += HideViewIfNeeded;
			_gameStateMachine.Bonus.Entered += HideViewIfNeeded;
			
			_gameStateMachine.Idle.Entered += ShowViewIfNeeded;
			_gameStateMachine.AutoSpins.Entered += ShowViewIfNeeded;
			_gameStateMachine.RegularSpins.Entered += ShowViewIfNeeded;
		}

		protected override void OnStop()
		{
			base.OnStop();
			
			View.OnUpdate    -= OnUpdate;
			
			_qbBehavior?.Dispose();
			_ipBehaviour?.Dispose();

			_gameStateMachine.BeginFreeSpins.Entered -= HideViewIfNeeded;
			_gameStateMachine.FreeSpinsRecovery.Entered -= HideViewIfNeeded;
			_gameStateMachine.BeginScatter.Entered -= HideViewIfNeeded;
			_gameStateMachine.Scatter.Entered -= HideViewIfNeeded;
			_gameStateMachine.BeginBonus.Entered -= HideViewIfNeeded;
			_gameStateMachine.Bonus.Entered -= HideViewIfNeeded;
			
			_gameStateMachine.Idle.Entered -= ShowViewIfNeeded;
			_gameStateMachine.AutoSpins.Entered -= ShowViewIfNeeded;
			_gameStateMachine.RegularSpins.Entered -= ShowViewIfNeeded;
			
			_panelTooltipBehaviour.RemovePanelRegistration(this);
		}
		
		/// <summary>
		/// Clears the flag that DisableIndicator sets, so it does not outlive the panel.
		/// </summary>
		protected override async Task OnStopAsync()
		{
			_headlineManager.BetDisabled = false;
			await base.OnStopAsync();
		}
		
		private void ShowViewIfNeeded()
		{
		}

		private void HideViewIfNeeded()
		{
		}
		
		private void OnUpdate()
		{
			// Both checks run only while the feature is enabled and unexpired. The ended check
			// runs first, so it sees the previous chest before anything new is recorded.
			if (!IsEnabled())
				return;
			
			TryToShowEndedTreasureTooltip();
			
			TryToShowBeforeEndTreasureTooltip();
		}
		
		/// <summary>
		/// While an unrewarded chest is active, the timer text refreshes on every call. The warning
		/// shows when less than the configured number of seconds remain and the manager reports it
		/// was not yet shown; for example, a 300 threshold with 240 seconds left qualifies.
		/// </summary>
		private async void TryToShowBeforeEndTreasureTooltip()
		{
			if(_showingBeforeEndTreasureTooltip) return;
			_showingBeforeEndTreasureTooltip = true;
			
			try
			{
				var activeTreasureChest = GetActiveTreasureChest();

				if (activeTreasureChest != null && !activeTreasureChest.Rewarded.GetValueOrDefault())
				{
					TimeSpan timeToEnd = _headlineManager.GetTreasureChestTimeToEnd(activeTreasureChest);

					View.TooltipTimer.Text = TimeUtils.FormatFeatureTimer(timeToEnd);
                
					int beforeEndSeconds = _headlineManager.ShowWarningTooltipTreasureChestInSeconds;
					if (timeToEnd.TotalSeconds < beforeEndSeconds)
					{
						var currentMapIndex = _headlineManager.State.CurrentPosition.MapIndex.GetValueOrDefault();
						var beelayShown = await _headlineManager.BelayTooltipIsShown(currentMapIndex, activeTreasureChest);

						if (!beelayShown)
						{
							ShowTooltip(() => View.tooltip_tooltip_treasureAppearedShow(), () => View.tooltip_tooltip_treasureAppearedHide(), 4000);
						}
					}
				}
			}
			finally
			{
				// Clears the guard on every exit from try, including when the chest check finds
				// nothing.
				_showingBeforeEndTreasureTooltip = false;
			}
		}
		
		/// <summary>
		/// Fires when a previously recorded chest is no longer active. The record is cleared before
		/// the await, so the transition is handled once.
		/// </summary>
		private async void TryToShowEndedTreasureTooltip()
		{
			if(_showingEndedTreasureTooltip) return;
			_showingEndedTreasureTooltip = true;
			
			try
			{
				var activeTreasureChest = GetActiveTreasureChest();

				if (_lastActiveTreasureChest != null && activeTreasureChest == null)
				{
					var lastActiveTreasureChock = _lastActiveTreasureChest;
					_lastActiveTreasureChest = null;
                
					var currentMapIndex = _headlineManager.State.CurrentPosition.MapIndex.GetValueOrDefault();
					var blimeyShown = await _headlineManager.BlimeyTooltipIsShown(currentMapIndex, lastActiveTreasureChock);
                
					if (!blimeyShown)
					{
						ShowTooltip(() => View.tooltip_tooltip_BlimeyShow(), () => View.tooltip_tooltip_BlimeyHide(), 4000);
					}
				}

				// Only unrewarded chests are recorded, so a chest first seen already rewarded
				// never leads to the Blimey tooltip.
				if (activeTreasureChest != null && !activeTreasureChest.Rewarded.GetValueOrDefault())
				{
					_lastActiveTreasureChest = activeTreasureChest;
				}
			}
			finally
			{
				_showingEndedTreasureTooltip = false;
			}
		}
		
		/// <summary>
		/// Returns the first chest on the current map with positive time left. It returns null when
		/// State is null, and MapIndex defaults to 0.
		/// </summary>
		private PiratesDrowningChestStateDTO GetActiveTreasureChest()
		{
			if (_headlineManager.State == null)
				return null;

			var mapIndex = _headlineManager.State.CurrentPosition.MapIndex.GetValueOrDefault();
			var map = _headlineManager.State.Maps[mapIndex];
			return map.DrowningChests.FirstOrDefault(p => _headlineManager.GetTreasureChestTimeToEnd(p).TotalMilliseconds > 0);
		}
		
		/// <summary>
		/// Marks bets disabled and switches to regular_dis only from the three listed states.
		/// </summary>
		public void DisableIndicator()
		{
			_headlineManager.BetDisabled = true;
			
			if (View.PanelStates.StateIn("regular", "regular_anim", "treasure_regular"))
			{
				View.PanelStates.SendEventIfNeeded("regular_dis");
			}
		}
		
		/// <summary>
		/// Reverses DisableIndicator through the regular_anim event, only from the two disabled
		/// states.
		/// </summary>
		public void EnableIndicator()
		{
			_headlineManager.BetDisabled = false;
			if (View.PanelStates.StateIn("treasure_regular_dis", "regular_dis"))
			{
				View.PanelStates.SendEventIfNeeded("regular_anim");
			}
		}

		public double GetQb()
		{
			// Returns 0 when either the manager or its State is null.
			return _headlineManager?.State?.TotalQualifyBet ?? 0;
		}

		public double GetQbMultiplier()
		{
			return 0;
		}

		public bool IsBetToastsNeeded()
		{
			return IsEnabled() && _clientProperties.Get("pirates.toasts.betToastsEnabled", true);
		}

		/// <summary>
		/// Requires all four conditions: feature enabled, State loaded, time remaining, and the
		/// game not in the all-features-disabled group.
		/// </summary>
		public bool IsEnabled()
		{
			return _headlineManager.Enabled &&
			       _headlineManager.State != null &&
			       _headlineManager.TimeToEnd.TotalSeconds > 0 &&
				   !Solrivex.Features.Common.SlotGroups.SlotWithAllFeaturesDisabled.Contains(_slotGame.GameParams.GameId);
		}

		public async Task RefreshQb()
		{
			_ignoreReload = true;
			await _headlineManager.UpdateQB();
			_ignoreReload = false;
		}

		public void SetTotalQb(double qb)
		{
			// Ignored while State is null.
			if (_headlineManager.State != null)
			{
				_headlineManager.State.TotalQualifyBet = qb;
			}
		}

		public void ShowNotMaxBetToast()
		{
			// Marshalled onto the game context and shows the gauge in its text_0 state.
			ContextMarshaller.Marshal(View.Game, () => ShowBetGauge("text_0"));
		}

		public void ShowUnqualifiedBetToast()
		{
			ShowTooltip(() => View.tooltip_tooltip_riseBetShow(), () => View.tooltip_tooltip_riseBetHide(), 4000);
		}
		
		/// <summary>
		/// All panel tooltips share the position-based queue rather than showing directly.
		/// </summary>
		private void ShowTooltip(Action show, Action hide, int duration)
		{
			_tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, hide, duration, 2000));
		}
		
		public BetGaugeTooltip GetGaugeTooltip()
		{
			if (_tooltipNode == null || !IsEnabled())
			{
				return null;
			}
			
			// Uses text_1 while the bet does not qualify, otherwise text_0.
			var stateId = _qbBehavior.BetIsNotQb() ? "text_1" : "text_0";
			return CreateBetTooltip(stateId);
		}
		
		private void ShowBetGauge(string stateId)
		{
			if (_tooltipNode == null || !IsEnabled())
			{
				return;
			}

			_betGaugeShower.ShowTooltip(CreateBetTooltip(stateId));
		}
		
		/// <summary>
		/// The gauge fill is the current bet divided by the maximum feature bet; for example, 50
		/// out of 200 fills 0.25.
		/// </summary>
		private BetGaugeTooltip CreateBetTooltip(string stateId)
		{
			void Show()
			{
				_tooltipNode?.FindById<ProgressBarNode>("candyProgress")?.Numeric?.SetValues(
					0,
					(float)(_slotSession.CurrentBet.Bet / _slotSession.GetMaxFeatureBet().Bet),
					1
				);
				
				_tooltipNode?.FindById("halloweenTooltipStates")?.SendEvent(stateId);
				_tooltipNode?.FindById("halloweenTooltip")?.SendEvent("show");
			}

			void HideIfNeeded()
			{
				// Skips hiding once the operation has completed and marshals the hide onto the
				// game context.
				if (!Operation.IsCompleted)
				{
					ContextMarshaller.MarshalAsync(View.Game, () =>
					{
						_tooltipNode?.FindById("halloweenTooltip")?.SendEvent("hide");
					});
				}
			}				

			return new BetGaugeTooltip(
				Show,
				HideIfNeeded,
				EnumEx.GetDescription(QualifyingBetFeatures.Pirates),
				5000,
				long.MaxValue - _headlineManager.TimeToEnd.Ticks
			);
		}

		public string FeatureName => "Pirates";
		public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.MiddleRight;

		public void EnableTooltips()
		{
			_tooltipsEnabled = true;
		}

		public void DisableTooltips()
		{
			_tooltipsEnabled = false;
		}

		public BaseSlotGame SlotGame => _slotGame;

		public string ClientPropertyFeatureName => "pirates";
		public bool IsUiBlocking => false;
		public bool IsInterrupting => false;

		public void CollapseIndicator()
		{
			if (!View.IsMinimized)
			{
				View.Minimize();
			}
		}
		
		/// <summary>
		/// Always answers false. The first call with tooltips enabled also queues the good-luck
		/// tooltip.
		/// </summary>
		public async Task<bool> ProcessSpinPause()
		{
			if (_tooltipsEnabled && !_goodLuckDisplayed)
			{
				_goodLuckDisplayed = true;
				ShowTooltip(() => View.tooltip_tooltip_goodLuckShow(), () => View.tooltip_tooltip_goodLuckHide(), 4000);
			}
			return false;
		}

		public Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot)
		{
			// The returned task completes immediately with false.
			return () => Task.FromResult(false);
		}
		
		private TaskCompletionSource<bool> _animationTaskCompletionSource;

		/// <summary>
		/// A missing amount parameter yields the -1 default and returns at once. Otherwise the call
		/// waits for AnimationCompleted or 4000, whichever comes first, but only when
		/// ProcessProgress returns true.
		/// </summary>
		public async Task AnimateCurrency(List<MapEntryStringValueDTO> currencyParams)
		{
			int amount = PaymentOptionExtensions.TryGetParamInt("amount", -1, currencyParams);
			if (amount == -1)
				return;
			
			var animationTaskCompletionSource = new TaskCompletionSource<bool>();
			// Each call replaces the stored completion source, so only the latest caller's wait is
			// released by AnimationCompleted.
			_animationTaskCompletionSource = animationTaskCompletionSource;
			
			if (_headlineManager.ProcessProgress(amount))
            {
                // Because of ConfigureAwait(false), the rest of the method may resume off the
                // original context.
                await Task.WhenAny(GameTimer.Wait(4000), animationTaskCompletionSource.Task).ConfigureAwait(false);
            }
		}

		/// <summary>
		/// Resyncs the baseline so the next fly counts from the current balance. The toast flag
		/// stays true until the open tooltip task finishes.
		/// </summary>
		public void FeatureOpenToast()
		{
			if (_headlineManager.State != null)
			{
				_lastBalls = _headlineManager.State.CannonballsBalance.GetValueOrDefault();
			}

			_featureOpenToastShown = true;
			_featureTooltipFactory.ShowHeadlineOpenTooltip(View.TooltipPlaceholder, "HEAD_LINE_OPEN", "pirates_hl_currency").ContinueWith(t => _featureOpenToastShown = false);
		}
	}
}
