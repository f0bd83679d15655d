/*
 * Controls the popup that pays out the buzzer booster reward. On initialization it logs the
 * display and subscribes the collect button. It shows or hides the share checkbox using the same
 * rule as the boost-me popup and shows the balance delta from the operation's collect result. It
 * then refreshes user info from the lobby and shows the popup. Collect logs the tap, animates the
 * coins from the button, waits half a second, shares if every condition holds and completes the
 * operation.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.BuzzerBooster.ClientEvents;
using Pulse;
using Solrivex.Common;

namespace Solrivex.Features.BuzzerBooster.UI
{
	public class BuzzerBoosterRewardPopupController : OperationControllerBase<BuzzerBoosterRewardPopupOperation, BuzzerBoosterRewardPopupView>
	{
		private readonly IAuthorizationHolder _authorizationHolder;
		private readonly IAppSettings _appSettings;
		private readonly ISharingManager _sharingManager;
		private readonly IClientProperties _clientProperties;
		private readonly ILobbyService _lobbyService;
		private readonly IUserInfoHolder _userInfoHolder;
		private readonly IBalanceUpdater _balanceUpdater;
		private readonly IBuzzerBoosterClientEvents _clientEvents;

		public BuzzerBoosterRewardPopupController(
			BuzzerBoosterRewardPopupView view,
			BuzzerBoosterRewardPopupOperation operation,
			IAuthorizationHolder authorizationHolder,
			IAppSettings appSettings,
			ISharingManager sharingManager,
			IClientProperties clientProperties,
			ILobbyService lobbyService,
			IUserInfoHolder userInfoHolder,
			IBalanceUpdater balanceUpdater,
			IBuzzerBoosterClientEvents clientEvents)
			: base(view, operation)
		{
			_authorizationHolder = authorizationHolder;
			_appSettings = appSettings;
			_sharingManager = sharingManager;
			_clientProperties = clientProperties;
			_lobbyService = lobbyService;
			_userInfoHolder = userInfoHolder;
			_balanceUpdater = balanceUpdater;
			_clientEvents = clientEvents;
		}

		/// <summary>
		/// Async void: a failed user info refresh is caught here, and Modes_show runs only after
		/// that refresh finishes.
		/// </summary>
		protected override async void OnInitialize()
		{
			_clientEvents.RewardPopup(BuzzerCollectPopupEventValue.Displayed);
			
			base.OnInitialize();

			// The subscribe and unsubscribe lambdas are handed to the base class together, so this
			// controller has no OnStop of its own.
			SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, OnCollectBtnClicked);

			if (_sharingManager.Enabled && _authorizationHolder.IsStandAlone == false)
			{
				View.ShareContainer_show_cbh();
				View.ShareChb.Down = _sharingManager.DefaultCheckState;
			}
			else
			{
				View.ShareContainer_hide_cbh();
			}

			// This relies on the operation carrying a collect result with a non-null UpdatedUser;
			// a null delta shows 0.
			View.WinTxt.Text = NumberFormatter.Format(Operation.CollectResult.UpdatedUser.BalanceDelta ?? 0);

			try
			{
				var res = await _lobbyService.GetUserInfo().ConfigureAwait(false);
				// A null response leaves the held user info as it is.
				if (res != null)
				{
					await _userInfoHolder.UpdateUserInfo(res).ConfigureAwait(false);
				}
			}
			catch (Exception)
			{
				// A failed refresh keeps the held user info; the popup is still shown.
			}

			View.Modes_show();
		}

		public async Task OnCollectBtnClicked()
		{
			_clientEvents.RewardPopup(BuzzerCollectPopupEventValue.Collect);
			
			// No coin type is passed here, while the boost-me popup passes CoinType.Spiral.
			_balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter());

			await GameTimer.Wait(500);

			// Sharing is awaited, so the operation completes only after the share call returns.
			await ShareIfNeeded();

			Operation.Complete(VoidType.Value);
		}

		public async Task ShareIfNeeded()
		{
			// All four checks must pass: sharing enabled, the shareOnClose property (default
			// true), a gift token and a checked box. The Sharing app setting is turned on just
			// before the share call.
			if (_sharingManager.Enabled && _clientProperties.Get("sharing.shareOnClose", true) && Operation.CollectResult.GiftToken != null && View.SharingChecked)
			{
				_appSettings.Sharing = true;
				await _sharingManager.ShareBuzzerBooster(Operation.CollectResult.GiftToken);
			}
		}
	}
}
