/*
 * Drives the timed boost-me popup. Initialization logs the display, shows the share checkbox only
 * when sharing is enabled and the session is not standalone, and shows the current booster win.
 * Start records the start time, wires the buttons and starts a timer that refreshes the countdown
 * and cancels the popup when time runs out. The boost button activates the booster, refreshes user
 * info, animates the balance and completes with Boost, or with BoostAndShare and the gift token.
 * Later and close complete with Cancel. Stop removes the handlers and stops the timer.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.BuzzerBooster.ClientEvents;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using Pulse;

namespace Solrivex.Features.BuzzerBooster.UI
{
	public class BuzzerBoostMePopupController : OperationControllerBase<BuzzerBoostMePopupOperation, BuzzerBoostMePopupView>
	{
		private readonly IBuzzerBoosterService _buzzerBoosterService;
		private readonly IClientProperties _clientProperties;
		private readonly IBuzzerBoosterClientEvents _clientEvents;
		private readonly IBalanceUpdater _balanceUpdater;
		private readonly IUserInfoHolder _userInfoHolder;
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly ISharingManager _sharingManager;
		private GameTimer _updateTimer;
		/// <summary>
		/// Only its Time, the moment the popup started, is read. The int value is always 0.
		/// </summary>
		private TimedValue<int> _timerExpirationValue;

		/// <summary>
		/// The deadline is the start time plus the configured seconds, 16 by default. A popup
		/// started at 12:00:00 therefore reports 11 seconds at 12:00:05. The value goes negative
		/// after the deadline.
		/// </summary>
		private TimeSpan TimeToEnd => _timerExpirationValue.Time.AddMilliseconds(_clientProperties.Get("features.buzzerBooster.boostMePopupTimerSeconds", 16) * 1000) - DateTime.UtcNow;

		public BuzzerBoostMePopupController(
			BuzzerBoostMePopupView view,
			BuzzerBoostMePopupOperation operation,
			IBuzzerBoosterService buzzerBoosterService,
			IClientProperties clientProperties,
			IBuzzerBoosterClientEvents clientEvents,
			IBalanceUpdater balanceUpdater,
			IUserInfoHolder userInfoHolder,
			IAuthorizationHolder authorizationHolder,
			ISharingManager sharingManager)
			: base(view, operation)
		{
			_buzzerBoosterService = buzzerBoosterService;
			_clientProperties = clientProperties;
			_clientEvents = clientEvents;
			_balanceUpdater = balanceUpdater;
			_userInfoHolder = userInfoHolder;
			_authorizationHolder = authorizationHolder;
			_sharingManager = sharingManager;
		}

		protected override void OnInitialize()
		{
			_clientEvents.BoostMePopup(BuzzerBoostMePopupEventValue.Displayed);
			
			base.OnInitialize();

			if (_sharingManager.Enabled && _authorizationHolder.IsStandAlone == false)
			{
				View.ShareContainer_show_cbh();
				View.ShareChb.Down = _sharingManager.DefaultCheckState;
			}
			else
			{
				View.ShareContainer_hide_cbh();
			}

			// A null win amount is shown as 0.
			View.WinTxt.Text = NumberFormatter.Format(_buzzerBoosterService.CurrentWinState.BoosterWinAmount ?? 0);
		}

		protected override void OnStart()
		{
			base.OnStart();

			// This must be set before UpdateExpirationTime, because TimeToEnd reads it.
			_timerExpirationValue = new TimedValue<int>(DateTime.UtcNow, 0);
			View.buyBtnClicked += OnBoostBtnClicked;
			View.laterBtnClicked += OnCloseBtnClicked;
			View.closeBtnClicked += OnCloseBtnClicked;

			View.Modes_show();

			// Fills in the timer text right away, so the first frame does not wait for the timer's
			// first tick.
			UpdateExpirationTime();

			_updateTimer = new GameTimer(1000, 1000);
			_updateTimer.Elapsed += OnUpdateTimerElapsed;
			_updateTimer.Start();
		}

		private void OnUpdateTimerElapsed()
		{
			UpdateExpirationTime();
			
			// The value is floored, so 0.4 seconds left counts as 0 and cancels, while 1.2 seconds
			// left keeps the popup open.
			if (Math.Floor(TimeToEnd.TotalSeconds) <= 0)
			{
				_clientEvents.BoostMePopup(BuzzerBoostMePopupEventValue.Closed);
				Operation.Complete(new BuzzerBoostMeResult {Type = BuzzerBoostMeResultType.Cancel});
			}
		}

		private void UpdateExpirationTime()
		{
			var time = TimeToEnd;

			// Below 14 seconds the sound plays on every update. With the default of 16 seconds
			// that covers almost the whole countdown.
			if (time.TotalSeconds < 14)
			{
				View.secondsSound_play();
			}

			View.TimerTxt.Text = time.ToString("mm\\:ss");
		}

		protected override void OnStop()
		{
			base.OnStop();
			View.buyBtnClicked -= OnBoostBtnClicked;
			View.laterBtnClicked -= OnCloseBtnClicked;
			View.closeBtnClicked -= OnCloseBtnClicked;
			// The handler is removed before the timer is stopped, so a late tick cannot complete
			// the operation again.
			_updateTimer.Elapsed -= OnUpdateTimerElapsed;
			_updateTimer.Stop();

			View.Modes_default();
		}

		private async void OnBoostBtnClicked()
		{
			// The button is disabled and the countdown stopped before the request. Otherwise a
			// second tap or a timeout could complete the operation while activation is still
			// pending.
			View.BuyBtn.IsTouchable = false;
			_updateTimer.Stop();

			_clientEvents.BoostMePopup(BuzzerBoostMePopupEventValue.Boost);
			
			// send request
			BuzzerBoosterCollectResultResponse collectResult = await _buzzerBoosterService.ActivateBooster();
			// A null response or a null updated user is treated like declining: the operation
			// completes with Cancel.
			if (collectResult?.UpdatedUser == null)
			{
				Operation.Complete(new BuzzerBoostMeResult { Type = BuzzerBoostMeResultType.Cancel });
				return;
			}

			await _userInfoHolder.UpdateUserInfoSafe(collectResult.UpdatedUser.User);

			_balanceUpdater.ResumeUpdateWithCoin(View.BuyBtn.GetNodeCenter(), CoinType.Spiral);

			// The wait gives the coin animation from the buy button time to start before the popup
			// completes.
			await GameTimer.Wait(500);

			BuzzerBoostMeResult result;
			// Sharing needs the shareOnClose property (default true), a gift token and a checked
			// box. This controller does no sharing itself; it passes the token to the caller in
			// the result.
			if (_clientProperties.Get("sharing.shareOnClose", true) && collectResult.GiftToken != null && View.SharingChecked)
			{
				result = new BuzzerBoostMeResult {Type = BuzzerBoostMeResultType.BoostAndShare, GiftToken = collectResult.GiftToken};
			}
			else
			{
				result = new BuzzerBoostMeResult {Type = BuzzerBoostMeResultType.Boost};
			}

			Operation.Complete(result);
		}

		/// <summary>
		/// Shared by the later and close buttons, so both are logged as UseLater.
		/// </summary>
		private void OnCloseBtnClicked()
		{
			_clientEvents.BoostMePopup(BuzzerBoostMePopupEventValue.UseLater);
			Operation.Complete(new BuzzerBoostMeResult {Type = BuzzerBoostMeResultType.Cancel});
		}
	}
}
