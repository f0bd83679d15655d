/*
 * Drives the dice side panel on the slots screen. It hides or shows the panel depending on feature
 * availability and the active machine, and shows progress toward the next dice and the current
 * dice count. UpdateView runs at initialization, on every progress update and feature end, and
 * after the popup flow opened by a click. Every frame the view's OnUpdate refreshes the countdown
 * text, hides the panel once the time has passed zero, and feeds a TimerController built from
 * client properties. Subclasses pick the operation and view types and may override Clicked and
 * OnUpdate.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.UI.Indicators;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.FeaturePlugins.Dice.Slots;
using MetroLog;
using Solrivex.Features.Common;

namespace Solrivex.FeaturePlugins.Dice.UI
{
	public abstract class DicePanelBaseController<TOperation, TView> : OperationControllerBase<TOperation, TView>
		where TOperation : IOperation
		where TView : DiceSlotsPanel
	{
		private readonly IDiceClientEvents _clientEvents;
		private readonly IFlowCoordinator _flowCoordinator;
		protected readonly IDiceManager _featureManager;
		private readonly IAppState _appState;
		protected readonly IBalanceIndicatorPresenter _balanceIndicatorPresenter;
		private readonly IClientProperties _clientProperties;
		/// <summary>
		/// Assigned at the end of OnInitializeAsync, so it is null until then.
		/// </summary>
		private TimerController _timerController;
		/// <summary>
		/// Read from "features.dice.showTimer", defaulting to true; when false,
		/// UpdateTimerController does nothing.
		/// </summary>
		private bool _timerEnabled;

		protected DicePanelBaseController(
		  TView view,
		  TOperation operation,
		  IDiceClientEvents clientEvents,
		  IFlowCoordinator flowCoordinator,
		  IDiceManager featureManager,
		  IAppState appState,
		  IBalanceIndicatorPresenter balanceIndicatorPresenter, 
		  IClientProperties clientProperties)
		  : base(view, operation)
		{
			_clientEvents = clientEvents;
			_flowCoordinator = flowCoordinator;
			_featureManager = featureManager;
			_appState = appState;
			_balanceIndicatorPresenter = balanceIndicatorPresenter;
			_clientProperties = clientProperties;
		}

		protected override async Task OnInitializeAsync()
		{
			await base.OnInitializeAsync().ConfigureAwait(false);
			SetupEventHandler(act => View.panelBtnClicked += act, act => View.panelBtnClicked -= act, Clicked);
			SetupEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, UpdateView);
			SetupEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, UpdateView);
			// Attached directly rather than through SetupEventHandler, so OnStop has to detach it
			// itself.
			View.OnUpdate += OnUpdate;
			// Visibility and values are set right away instead of waiting for the first progress
			// event.
			await UpdateView().ConfigureAwait(false);
			
			// Show and hide timings in seconds, defaulting to 5 and 2, are handed to
			// TimerController along with the view's timer text and state machines.
			double showTimerIndicatorSeconds = _clientProperties.Get("features.dice.showTimerIndicatorSeconds", 5d);
			double hideTimerIndicatorSeconds = _clientProperties.Get("features.dice.hideTimerIndicatorSeconds", 2d);
			_timerEnabled = _clientProperties.Get("features.dice.showTimer", true);
			_timerController = new TimerController(_featureManager.TimeBeforeBlinkingMinutes, showTimerIndicatorSeconds, hideTimerIndicatorSeconds, View.TimerText,
																View.TimerStates, View.TimerPanelStates);
			View.DrawOrder = 970;
		}

		protected override void OnStop()
		{
			base.OnStop();
			View.OnUpdate -= OnUpdate;
		}

		protected virtual void OnUpdate()
		{
			FillTimer(_featureManager.TimeToEnd);
			// Started without awaiting; a failure is reported through Log.
			TaskEx.FireAndForget(TryToHideIndicator(), Log);
			UpdateTimerController();
		}

		private void UpdateTimerController()
		{
			if(!_timerEnabled)
				return;
			// The flag is true when the player has any dice attempts. For example, 3 attempts
			// gives true, while 0 or a null state gives false.
			_timerController.Update(_featureManager.TimeToEnd, (_featureManager.State?.DiceAttempts ?? 0) != 0);
		}

		private async Task TryToHideIndicator()
		{
			// A non-negative TimeToEnd means the countdown is still running. Once it goes
			// negative, this hides the panel on every frame, and HideIndicator's state check makes
			// the repeats do nothing.
			if(_featureManager.TimeToEnd.TotalMilliseconds >= 0)
				return;

			HandleHiddenEven(true);
		}


		/// <summary>
		/// Used for failures of the fire-and-forget hide task.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DicePanelBaseController<TOperation, TView>>();

		private void FillTimer(TimeSpan remainingTime) => View.TimerText.Text = TimeUtils.FormatTimerForNewFeatures(remainingTime);

		protected virtual async Task Clicked()
		{
			_clientEvents.IndicatorEvent(DicePanelEventValue.Clicked);
			// The "dice.popup" flow is awaited before the panel refreshes, so changes made inside
			// the popup are shown on return.
			var flowDescription = new FlowDescription("dice.popup", new FlowActionDescription("dice.popup"));
			await _flowCoordinator.ExecuteFlow(flowDescription);
			await UpdateView();
		}

		protected async Task UpdateView()
		{
			var state = _featureManager.State;
			bool isHidden = IsIndicatorHidden(state);
			HandleHiddenEven(isHidden);
			if(isHidden)
				return;
			// Missing progress or goal values count as 0. For example, progress 30 with goal 120
			// fills the bar to 0.25.
			double nextDiceProgress = state.NextDiceProgress ?? 0.0;
			double newDiceGoal = state.NextDiceGoal ?? 0.0;
			View.IndicatorProgress.Numeric.Value = (float) (nextDiceProgress/newDiceGoal);

			int diceCount = state.DiceAttempts ?? 0;
			// The dice count is shown in short form, rounded down, and the same count is passed to
			// the balance indicator presenter.
			View.Value.Text = NumberFormatter.FormatCoinsShort2RoundDown(diceCount);
			_balanceIndicatorPresenter.ChangeBalanceIndicatorState(View.Indicator, diceCount, true);
		}

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so the panel is hidden when the feature is
		/// unavailable, or when a machine is active and its id is in SlotWithAllFeaturesDisabled.
		/// With no active machine, only availability decides.
		/// </summary>
		protected bool IsIndicatorHidden(Solrivex.Network.Api.Icedice.Dto.IceDiceStateDTO state) => !_featureManager.IsFeatureAvailable
		  || _appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id);

		private void HandleHiddenEven(bool isHidden)
		{
			if(isHidden)
			{
				HideIndicator();
			}
			else
			{
				ShowIndicator();
			}
		}

		public bool IsHidden { get; set; }

		public void HideIndicator()
		{
			// Both hide and show check the current collapse state first, so repeated calls from
			// events or per-frame updates do not restart the transition.
			if(View.CollapsePanelStates.StateIn(View.HideState))
				return;
			View.collapsePanelStates_hide();
		}

		public void ShowIndicator()
		{
			if(!View.CollapsePanelStates.StateIn(View.HideState))
				return;
			// When coming back from hidden, the panel returns to minimized or maximized according
			// to View.IsMinimized.
			if(View.IsMinimized)
			{
				View.collapsePanelStates_minimize();
			}
			else
			{
				View.collapsePanelStates_maximize();
			}
		}
	}
}
