/*
 * Runs the piggy bank popup. It loads collectible resources, fills the view with the coin sum,
 * price and loyalty points, wires the buttons, and runs the purchase. A successful purchase goes
 * BuyInternal → PurchasePig → InitPiggyBankOperation → DoBreak, which marshals BreakInner to step
 * the scene state machine through the break animation while the win counter counts up. The
 * _purchased and _purchasing flags are shared with OnStartAsync and with a half-second timer,
 * which completes the operation once the manager's update time passes unless a purchase is
 * running.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Initialization;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.UI
{
	public class PiggyBankController : OperationControllerBase<PiggyBankOperation, Node>
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PiggyBankController");

		private readonly IFbLogger _fbLogger;
		private readonly IPaymentService _paymentService;
		private readonly IAnalyticsService _analyticsService;
		private readonly IPaymentSituationsFacade _paymentSituationsFacade;
		private readonly IBalanceUpdater _balanceUpdater;
		private readonly IPiggyBankManager _piggyBankManager;
		private readonly IPiggyBankClientEvents _piggyBankClientEvents;
		private readonly IClientProperties _clientProperties;
		private readonly IPriceFormatter _priceFormatter;
		private readonly IPredictableTriggerHandler _triggerHandler;
		private readonly IVipManager _vipManager;
		private ActionActivator _actionActivator;

		private double _coins;
		private bool _purchased;
		private bool _purchasing;
		private readonly PiggyBankCollectibleHelper _collectibleHelper;
		private DateTime _timeToUpdate;
		private GameTimer _timer;

		public PiggyBankController(Node view, PiggyBankOperation operation,
			IPiggyBankManager piggyBankManager, IFbLogger fbLogger, IPaymentService paymentService,
			IAnalyticsService analyticsService, IPaymentSituationsFacade paymentSituationsFacade, IBalanceUpdater balanceUpdater,
			IPiggyBankClientEvents piggyBankClientEvents, IClientProperties clientProperties, IPriceFormatter priceFormatter,
			IPredictableTriggerHandler triggerHandler, IVipManager vipManager, ILifetimeScope lifetimeScope)
			: base(view, operation)
		{
			_piggyBankManager = piggyBankManager;
			_fbLogger = fbLogger;
			_paymentService = paymentService;
			_analyticsService = analyticsService;
			_paymentSituationsFacade = paymentSituationsFacade;
			_balanceUpdater = balanceUpdater;
			_piggyBankClientEvents = piggyBankClientEvents;
			_clientProperties = clientProperties;
			_priceFormatter = priceFormatter;
			_triggerHandler = triggerHandler;
			_vipManager = vipManager;
		    // The helper is resolved with View as its first constructor argument, so it works on
		    // this popup's node.
		    _collectibleHelper = lifetimeScope.Resolve<PiggyBankCollectibleHelper>(new PositionalParameter(0, View));
		}

		public IPiggyBankView PiggyView
		{
			get { return (IPiggyBankView)View; }
		}

		protected override void OnInitialize()
		{
			// OnStop removes this same handler.
			PiggyView.PiggyBankTouch.TouchEvent += NodeExtensions.AcceptTouch;
		}

		protected override async Task OnInitializeAsync()
		{
		    // Resources are downloaded before any setup, so SetupInner can build the collectibles
		    // popup from them.
		    await _collectibleHelper.DownloadRequiredResources(_piggyBankManager.PiggyBank);

            _actionActivator = new ActionActivator(View.FramePulse);
			_coins = GetCoinsAmount(_piggyBankManager.PiggyBank);
			Setup(_piggyBankManager.PiggyBank);
			_piggyBankClientEvents.TrackPiggyBankPopup(PiggyBankEventValue.Opened, _coins);

			// When already purchased, only the pig button is wired, and OnStartAsync breaks the
			// pig itself. Returning here skips the price, the other buttons and the expiry timer.
			if (Operation.AlreadyPurchased)
			{
				SetupEventHandler(act => PiggyView.PigBtnClicked += act, act => PiggyView.PigBtnClicked -= act, () => DoBreak(true));
				return;
			}

			// From the inbox the view stays hidden during the purchase, and GetActionForBreakState
			// or the auto branch of BreakInner makes it visible again. If that purchase fails, the
			// operation is marked interrupted and completes without ever being shown.
			if (Operation.PurchaseImmediately)
			{
				if (Operation.RunFromInbox)
				{
					View.Visible = false;
				}
				// With false, DoBreak does not complete the operation, so OnStartAsync decides
				// when to complete.
				_purchased = await BuyInternal(false).ConfigureAwait(false);
				if (!_purchased && Operation.RunFromInbox)
				{
					Operation.Interrupted = true;
					Operation.Complete(false);
					return;
				}
				if (!_purchased)
				{
					PiggyView.BuyBtn.StateMachine.ActivateState("up");
				}
			}
			else
			{
				PiggyView.BuyBtn.StateMachine.ActivateState("up");
			}

			// The product is cached before SetupPaymentInfo formats its price.
			await _priceFormatter.ProductCache.CacheProduct(false, _piggyBankManager.PiggyBank.PaymentOption.ProviderProductId).ConfigureAwait(false);

			SetupInner(_piggyBankManager.PiggyBank);

			if (!_purchased)
			{
				SetupPaymentInfo(_piggyBankManager.PiggyBank.PaymentOption);
			}

			SetupActionEventHandler(act => PiggyView.CloseBtnClicked += act, act => PiggyView.CloseBtnClicked -= act, CloseClicked);
			SetupEventHandler(act => PiggyView.BuyBtnClicked += act, act => PiggyView.BuyBtnClicked -= act, BuyClicked);
			SetupActionEventHandler(act => PiggyView.CloseInfoBtnClicked += act, act => PiggyView.CloseInfoBtnClicked -= act, BackClicked);
			SetupActionEventHandler(act => PiggyView.InfoBtnClicked += act, act => PiggyView.InfoBtnClicked -= act, InfoClicked);
			SetupEventHandler(act => PiggyView.PigBtnClicked += act, act => PiggyView.PigBtnClicked -= act, () => DoBreak(true));

			// The timer ticks every 500 ms. Its deadline is read once from the manager here.
			_timer = new GameTimer(500, 500);
			_timer.Elapsed += OnTimerElapsed;
			_timeToUpdate = _piggyBankManager.TimeToUpdate;
		}

		private void OnTimerElapsed()
		{
			// DateTime.Now is local time, so _timeToUpdate is compared as local time.
			if (!_purchasing && DateTime.Now >= _timeToUpdate)
			{
				Operation.Complete(false);
			}
		}

		/// <summary>
		/// After an immediate purchase with auto break, this waits out the animation and completes.
		/// With manual break, the user must tap the pig instead.
		/// </summary>
		protected override async Task OnStartAsync()
		{
			if (Operation.AlreadyPurchased)
			{
				await DoBreak(true).ConfigureAwait(false);
			}
			if (_purchased && !_clientProperties.Get("piggyBank.manualBreak", false))
			{
				await WaitAnimationAndComplete().ConfigureAwait(false);
			}
		}

		protected virtual void SetupInner(PiggyBankInfoDTO piggyBank)
		{
			// The indicator shows when the current amount has reached the maximum, e.g. 500 of
			// 500, and also when it is above it.
			PiggyView.FullIndicator.StateMachine.ActivateState(piggyBank.State.MaxAmount <= piggyBank.State.CurrentAmount ? "show_indicator" : "hide_indicator");
		    _collectibleHelper.SetupCollectiblesPopup(piggyBank);
		}

		public virtual void Setup(PiggyBankInfoDTO piggyBank)
		{
			PiggyView.WinCounterText.Text = "0";
			// WinText shows the final rounded sum, while WinCounterText starts at 0 and is counted
			// up by CreateWinAnimation.
			PiggyView.WinText.Text = NumberFormatter.Format(Math.Round(GetCoinsAmount(piggyBank)));
			var isVip = _vipManager.IsVipTier;
			VipBadgeHelper.SetVipBadgeState(View, isVip);
		}

		/// <summary>
		/// The base version returns the payment option's EndValue, and subclasses may override it.
		/// </summary>
		protected virtual double GetCoinsAmount(PiggyBankInfoDTO piggyBank)
		{
			return piggyBank.PaymentOption.EndValue;
		}

		public void SetupPaymentInfo(PaymentOptionDTO paymentOption)
		{
			// Every text node with Id PriceText in the scene gets the local price. Null
			// contribution points are shown as 0.
			PiggyView.SceneRoot.Traverse<TextRendererNode>(t =>
			{
				if (t.Id == "PriceText")
				{
					t.SetupLocalPriceSafe(_priceFormatter, paymentOption);
				}
			});
			PiggyView.LoyaltyPoints.Text = NumberFormatter.Format(paymentOption.ContributionPoints ?? 0);
		}

		public bool IsInfoShown()
		{
			var res = false;
			View.Game.Marshal(() =>
			{
				// The check runs inside Marshal, and res stays false unless the info state is
				// active.
				res = PiggyView.Scene.StateMachine.AnyActiveState("info");
			});
			return res;
		}

		private void BackClicked()
		{
			PiggyView.scene_default();
			PiggyView.page_page_0();
		}

		private void InfoClicked()
		{
			PiggyView.scene_info();
			_piggyBankClientEvents.TrackPiggyBankInfo();
		}

		/// <summary>
		/// Break returns true only once the scene has reached a coin step. Manual breaks need
		/// several calls, so the early taps do nothing more here. With complete, the coin animation
		/// and the completion wait are awaited in order. Otherwise the coin animation starts in the
		/// background after 1 s while the caller waits 4 s. OnPiggyBankBroke runs after either
		/// path.
		/// </summary>
		private async Task DoBreak(bool complete)
		{
			if (Break(_clientProperties.Get("piggyBank.manualBreak", false)))
			{
				if (complete)
				{
					await ShowCoinsAnimation();
					await WaitAnimationAndComplete().ConfigureAwait(false);
				}
				else
				{
					Task.Run(async () =>
					{
						await Task.Delay(1000);
						await ShowCoinsAnimation();
					});
					await Task.Delay(4000);
				}
				_piggyBankManager.OnPiggyBankBroke();
			}
		}

		private async Task ShowCoinsAnimation()
		{
			// Coins fly only if a final break state is active.
			if (PiggyView.Scene.StateMachine.AnyActiveState("break_anim_1") ||
				PiggyView.Scene.StateMachine.AnyActiveState("break_anim_1_auto"))
			{
			    // auto vs manual timings should be the same but the animation is performed by different states...
				await Task.Delay(false == Operation.RunFromInbox ? 4000 : 1000);
				var startCoinPosition = View.GetNodeCenter();
				// The coin starts below the node center by half its Y, e.g. Y 200 becomes 300.
				startCoinPosition.Y += startCoinPosition.Y / 2f;
				_balanceUpdater.ResumeUpdateWithCoin(startCoinPosition);
			}
		}

		private async Task WaitAnimationAndComplete()
		{
			// After 2850 ms balance updates resume. The IsCompleted check keeps a close click or
			// the timer from being followed by a second completion.
			await Task.Delay(2850)
				.ConfigureAwait(false);
			_balanceUpdater.ResumeUpdate();
			if (!Operation.IsCompleted)
			{
				_piggyBankClientEvents.TrackPiggyBankPopup(PiggyBankEventValue.Purchased, _piggyBankManager.GetCoinsSafe());
				// The collectibles operation is not awaited, and its failures are logged through
				// Log.
				Operation.Context.StartOperation<PiggyBankShowCollectiblesOperation>().FireAndForget(Log);
				Operation.Complete(true);
			}
		}

		private async Task BuyClicked()
		{
			// The initiator scope wraps the whole purchase, so events raised during it carry
			// BreakButton.
			using (_piggyBankClientEvents.WithEventInitiator(PiggyBankEventInitiator.BreakButton))
			{
				_purchased = await BuyInternal(true).ConfigureAwait(false);
			}
		}

		private async Task<bool> BuyInternal(bool complete)
		{
			try
			{
				// While true, this flag stops the timer from closing the popup mid-purchase. The
				// finally block clears it even if the purchase throws.
				_purchasing = true;
				var res = await PurchasePig().ConfigureAwait(false);
				// Both Completed and ProbablyCompleted count as success. The piggy bank is
				// re-initialized before breaking, and any other status returns false.
				if (res == PaymentStatus.Completed || res == PaymentStatus.ProbablyCompleted)
				{
					await Operation.Context.StartOperation<InitPiggyBankOperation>()
						.ConfigureAwait(false);

					await DoBreak(complete).ConfigureAwait(false);
					return true;
				}
			}
			finally
			{
				_purchasing = false;
			}
			return false;
		}

		private async Task<PaymentStatus> PurchasePig()
		{
			// The currency is passed as "USD" whatever the option's price is in.
			_fbLogger.LogPurchaseInitiated(_piggyBankManager.PiggyBank.PaymentOption.Price, "USD", "piggy_bank_purchase", _piggyBankManager.PiggyBank.PaymentOption.Id.ToString());
			// The spinner shows and the success popup is suppressed for the whole purchase, and
			// the analytics object is disposed once Purchase returns.
			using (Operation.Context.ViewContext.SpinningSection())
			{
				using (_paymentSituationsFacade.DontShowSuccessPopup())
				{
					using (new PiggyBankPaymentAnalytics(_paymentService, _piggyBankManager.PiggyBank.PaymentOption, _analyticsService, _fbLogger, _piggyBankClientEvents))
					{
						return await _paymentService.Purchase(_piggyBankManager.PiggyBank.PaymentOption, _piggyBankManager.PiggyBank.Source, _piggyBankManager.PiggyBank.PaymentOption.Id).ConfigureAwait(false);
					}
				}
			}
		}

		private void CloseClicked()
		{
			// Only the first completion is tracked, so repeated clicks after completion do
			// nothing.
			if (!Operation.IsCompleted)
			{
				CloseTrigger();
				_piggyBankClientEvents.TrackPiggyBankPopup(PiggyBankEventValue.Closed, _piggyBankManager.GetCoinsSafe());
				Operation.Complete(false);
			}
		}

		public void CloseTrigger()
		{
			// The trigger task is not awaited, so closing does not wait for it.
			_triggerHandler.HandleTrigger(Trigger.OnClosePiggy).ConfigureAwait(false);
		}

		public bool Break(bool manualBreak)
		{
			var res = false;
			View.Game.Marshal(() =>
			{
				res = BreakInner(manualBreak);
			});
			return res;
		}

		/// <summary>
		/// In manual mode each call advances one step: default to break, break to break_anim_0,
		/// then break_anim_0 to break_anim_1 with the win counter, returning true. While
		/// break_anim_1 is active it returns true, and any other state gives false. Auto mode shows
		/// the view and jumps straight to break_anim_1_auto.
		/// </summary>
		private bool BreakInner(bool manualBreak = true)
		{
			if (manualBreak)
			{
				if (PiggyView.Scene.StateMachine.AnyActiveState("default"))
				{
					var bState = PiggyView.Scene.StateMachine.GetChildState("break");
					bState.EnterAction = GetActionForBreakState(bState);
					PiggyView.Scene.SendEvent("break");
				}
				else if (PiggyView.Scene.StateMachine.AnyActiveState("break"))
				{
					PiggyView.Scene.SendEvent("break_anim_0");
				}
				else if (PiggyView.Scene.StateMachine.AnyActiveState("break_anim_0"))
				{
					var state1 = PiggyView.Scene.StateMachine.GetChildState("break_anim_1");
					// The state's own enter action runs in parallel with an 850 ms pause followed
					// by the one-second coin counter.
					state1.EnterAction = new ParallelIntervalAction(
						(AbstractIntervalAction)state1.EnterAction,
						new SequenceIntervalAction(new EmptyIntervalAction(850), CreateWinAnimation(_coins))
					);
					PiggyView.Scene.SendEvent("break_anim_1");
					return true;
				}
				else if (PiggyView.Scene.StateMachine.AnyActiveState("break_anim_1"))
				{
					return true;
				}
				return false;
			}
			else
			{
				View.Visible = true;
				if(PiggyView.Scene.StateMachine.AnyActiveState("break_anim_1_auto"))
				{
					return true;
				}
				var state1 = PiggyView.Scene.StateMachine.GetChildState("break_anim_1_auto");
				state1.EnterAction = new ParallelIntervalAction(
					(AbstractIntervalAction)state1.EnterAction,
					new SequenceIntervalAction(new EmptyIntervalAction(850), CreateWinAnimation(_coins))
				);
				PiggyView.Scene.SendEvent("break_anim_1_auto");
				return true;
			}
		}

		private ParallelIntervalAction GetActionForBreakState(AbstractState state)
		{
			// From the inbox the hidden view becomes visible 350 ms into the break state.
			// Otherwise the existing enter action is wrapped alone.
			return Operation.RunFromInbox
				? new ParallelIntervalAction((AbstractIntervalAction)state.EnterAction, new SequenceIntervalAction(new EmptyIntervalAction(350), SetVisibility(true)))
				: new ParallelIntervalAction((AbstractIntervalAction)state.EnterAction);
		}

		private FuncIntervalAction SetVisibility(bool isVisible)
		{
			return new FuncIntervalAction(() => View.Visible = isVisible);
		}

		private AbstractIntervalAction CreateWinAnimation(double sum)
		{
			// The count rises linearly from 0 to the sum over 1000 ms, e.g. with a sum of 1200,
			// halfway shows 600.
			var winCounterAction = new InterpolateIntervalAction<double>
			{
				StartValue = 0,
				EndValue = sum,
				Duration = 1000,
				InterpolateFunction = (start, end, amount) => (start + (end - start) * amount)
			};
			winCounterAction.ValueChange += s =>
			{
				PiggyView.WinCounterText.Text = NumberFormatter.Format(Math.Round(s));
			};
			return winCounterAction;
		}

		/// <summary>
		/// Balance updates resume here as well. The timer is null when initialization returned
		/// early for an already purchased pig, hence the check.
		/// </summary>
		protected override void OnStop()
		{
			_actionActivator.Stop();
			PiggyView.PiggyBankTouch.TouchEvent -= NodeExtensions.AcceptTouch;
			_balanceUpdater.ResumeUpdate();
			if(_timer != null)
			{
				_timer.Stop();
				_timer.Elapsed -= OnTimerElapsed;
			}
			base.OnStop();
		}
	}
}
