/*
 * Shows the popup that unlocks the piggy bank for a rewarded level-map step, then animates the
 * piggy from the popup toward the top-bar button and closes. The operation hands the step to the
 * controller and plays the popup's hide event before finishing. The controller initialises the
 * piggy bank, wires OK and close to FlyPiggyAndClose, records the level as rewarded and completes
 * the operation; OK also opens the piggy bank flow. The view wraps its own root in a popup holder.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.Features.PiggyBank;
using Solrivex.Features.PiggyBank.Initialization;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
	public class UnlockPiggyOperation : PopupOperation<UnlockPiggyController, UnlockPiggyView, VoidType>
	{
		private readonly LevelMapRewardedStepDTO _rewardStep;

		private Task _flyPiggyAndClose;

		public UnlockPiggyOperation(LevelMapRewardedStepDTO rewardStep, IOperationContext context, IControllerFactory controllerFactory)
			: base(context, controllerFactory)
		{
			_rewardStep = rewardStep;
		}

		protected override bool ManualAnimation => true;
		
		protected override bool ManualFogging => true;

		protected override bool LazyHide => false;

		protected override void OnCreated()
		{
			base.OnCreated();
			Controller.Setup(_rewardStep);
		}

		protected override async Task FinishExecution()
		{
			// The hide event is awaited before the base finish, so the popup's closing plays out
			// first.
			await View.PopupHolder.Popup.SendEventAndWait("hide_popup").ConfigureAwait(false);
			await base.FinishExecution().ConfigureAwait(false);
		}

		public override bool HandleBackKey()
		{
			// The key is always consumed; the first press acts like the close button, and later
			// presses or presses after completion do nothing.
			if (IsCompleted || _flyPiggyAndClose != null) return true;
			
			_flyPiggyAndClose = Controller.CloseClicked();
			
			return true;
		}
	}

	public class UnlockPiggyController : OperationControllerBase<UnlockPiggyOperation, UnlockPiggyView>
	{
		private readonly IPiggyBankManager _piggyBankManager;
		private readonly IViewFactory _viewFactory;
		private readonly ITopButtonsProvider _topButtonsProvider;
		private readonly ILevelMapService _levelMapService;
		private readonly ILevelMapClientEvents _levelMapClientEvents;
		private readonly IFlowCoordinator _flowCoordinator;

		private LevelMapRewardedStepDTO _rewardStep;

		public UnlockPiggyController(UnlockPiggyView view, 
			UnlockPiggyOperation operation,
			IPiggyBankManager piggyBankManager,
			IViewFactory viewFactory,
			ITopButtonsProvider topButtonsProvider,
			ILevelMapService levelMapService,
			ILevelMapClientEvents levelMapClientEvents,
			IFlowCoordinator flowCoordinator) : base(view, operation)
		{
			_piggyBankManager = piggyBankManager;
			_viewFactory = viewFactory;
			_topButtonsProvider = topButtonsProvider;
			_levelMapService = levelMapService;
			_levelMapClientEvents = levelMapClientEvents;
			_flowCoordinator = flowCoordinator;
		}

		protected override async Task OnInitializeAsync()
		{
			await base.OnInitializeAsync().ConfigureAwait(false);

			await Operation.Context.StartOperation<InitPiggyBankOperation>().ConfigureAwait(false);

			SetupEventHandler(act => View.okBtnClicked += act,
				act => View.okBtnClicked -= act,
				OkClicked);
			SetupEventHandler(act => View.closeBtnClicked += act,
				act => View.closeBtnClicked -= act,
				CloseClicked);
			View.PopupHolder.popup_show_popup_Sync();

			SwitchToKickStartAndFillProgress();
			
			_levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyUnlock, LevelMapPopupEventValue.Displayed, _rewardStep.Level);
		}

		private async Task OkClicked()
		{
			_levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyUnlock, LevelMapPopupEventValue.OkClicked, _rewardStep.Level);
			await FlyPiggyAndClose(true).ConfigureAwait(false);
		}

		public async Task CloseClicked()
		{
			_levelMapClientEvents.PopupEvent(LevelMapPopup.PiggyUnlock, LevelMapPopupEventValue.CloseClicked, _rewardStep.Level);
			await FlyPiggyAndClose(false).ConfigureAwait(false);
		}

		public void SwitchToKickStartAndFillProgress()
		{
			View.Modes_kick_start_Sync();
			View.PiggyView.Modes_anim_piggy_Sync();
		}
		
		public async Task FlyPiggyAndClose(bool showPiggyPopup)
		{
			var collectView = _viewFactory.CreateView<LevelUpMapPopupsCollectViewBase>();
			collectView.Initialize();
			AddMovingToIndicatorState(collectView);

			// Order matters: the kick-start mode closes, the collect view is attached on the game
			// thread via Marshal, then its indicator animation, patched by
			// AddMovingToIndicatorState, is awaited.
			await View.Modes.SendEventAndWait("kick_start_close").ConfigureAwait(false);

			View.Game.Marshal(() =>
			{
				View.PiggyHolder.AddChild(collectView);
			});

			await collectView.Modes.SendEventAndWait("indicator").ConfigureAwait(false);

			// The level is recorded as rewarded only after the fly animation finishes, then the
			// top-bar piggy button is set up.
			await _levelMapService.UpdateLastRewardedLevel(_rewardStep.Level).ConfigureAwait(false);

			_topButtonsProvider.TopButtons.SetupPiggyBank();
			// Not awaited: the collect view is disposed on the game thread after
			// GameTimer.Wait(1500) while this method carries on.
			GameTimer.Wait(1500)
				.ContinueWith(_ => View.Game.Marshal(() =>
				{
					View.PiggyHolder.RemoveChild(collectView, ComponentRemoveMode.Dispose);
				}));
			
			// Only the OK path waits and opens the piggy bank flow; both paths then complete the
			// operation.
			if (showPiggyPopup)
			{
				await GameTimer.Wait(500).ConfigureAwait(false);

				await _flowCoordinator.ExecuteFlow(new FlowDescription("show_piggy_bank",
					new FlowActionDescription("show_piggy_bank"))).ConfigureAwait(false);
			}

			Operation.Complete(VoidType.Value);
		}

		private void AddMovingToIndicatorState(LevelUpMapPopupsCollectViewBase collectView)
		{
			var from = _topButtonsProvider.TopButtons.PiggyHolder;
			var commonParent = from.GetCommonParent(View.PiggyHolder);

			var fromPos = from.PositionToParent(commonParent);
			var toPos = View.PiggyHolder.PositionToParent(commonParent);

			var stateToFillChanges = collectView.Modes.StateMachine.GetChildState("indicator");
			
			var fromAction = (AbstractIntervalAction)stateToFillChanges.EnterAction;
			// The move runs from zero to fromPos - toPos over the existing action's duration; e.g.
			// from (100, 900) and to (400, 300) give an end offset of (-300, 600).
			var newAction = ActionHelper.CreateMoveAction(Vector2D.Zero, fromPos - toPos, fromAction.Duration, collectView);

			// The original enter action is kept and run in parallel with the move, so the
			// indicator state plays both.
			stateToFillChanges.EnterAction = new ParallelIntervalAction(newAction, fromAction);
		}
		
		public void Setup(LevelMapRewardedStepDTO rewardStep)
		{
			_rewardStep = rewardStep;
		}
	}

	public class UnlockPiggyView : LevelUpMapPopupsPiggyPopupsViewBase
	{
		public LevelUpMapPopupsPopupHolderViewBase PopupHolder { get; }
		public LevelUpMapPiggyPiggyViewBase PiggyView { get; }
		
		public UnlockPiggyView(Node root, IViewFactory viewFactory) : base(root)
		{
			PopupHolder = viewFactory.CreateView<LevelUpMapPopupsPopupHolderViewBase>();
				
			// The root is detached and placed inside PopupHolder, which then takes the root's
			// former place under the same parent.
			var parent = root.Parent;
			root.Parent.RemoveChild(root);
			PopupHolder.PopupHolder.AddChild(root);
			parent.AddChild(PopupHolder);

			PiggyView = viewFactory.CreateView<LevelUpMapPiggyPiggyViewBase>();
			PiggyVideoHolder.AddChild(PiggyView);
		}
	}
}
