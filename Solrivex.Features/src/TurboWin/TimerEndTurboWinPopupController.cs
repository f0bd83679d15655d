/*
 * Controller for the turbo win timer-end popup. On initialization it wires both the back-to-game
 * and close buttons to one close handler. Outside standalone mode it also prepares the share
 * checkbox, then picks the win or no-win mode from the sum of previous turbo wins. Closing reports
 * the collection to the server, shares if that applies, stores the server response in the holder
 * and only then completes the operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics.SlotGameTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;

namespace Solrivex.Features.TurboWin
{
    public class TimerEndTurboWinPopupController : OperationControllerBase<ShowTimerEndTurboWinPopupOperation, TimerEndTurboWinPopup>
    {
        private readonly TurboWinHolder _turboWinHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IAppSettings _appSettings;
        private readonly ISlotsApiService _slotsApiService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IClientProperties _clientProperties;

        public TimerEndTurboWinPopupController(TimerEndTurboWinPopup view, ShowTimerEndTurboWinPopupOperation operation,
            TurboWinHolder turboWinHolder, ISharingManager sharingManager, IAppSettings appSettings,
             ISlotsApiService slotsApiService, IAuthorizationHolder authorizationHolder, IClientProperties clientProperties)
            : base(view, operation)
        {
            _turboWinHolder = turboWinHolder;
            _sharingManager = sharingManager;
            _appSettings = appSettings;
            _slotsApiService = slotsApiService;
            _authorizationHolder = authorizationHolder;
            _clientProperties = clientProperties;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupEventHandler(act => View.BackToGameBtnClicked += act,
                act => View.BackToGameBtnClicked -= act, OnCloseBtnClicked);
            SetupEventHandler(act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act, OnCloseBtnClicked);
            // In standalone mode the share checkbox keeps its default state.
            if(!_authorizationHolder.IsStandAlone) 
            {
                View.ShareChb_up_Sync(true);
                View.ShareChb.Down = _sharingManager.DefaultCheckState;
            }
            // A null sum counts as 0, so it selects the no-win mode, just like an explicit 0.
            if (_turboWinHolder.TurboWinInfo.Value.SumOfPreviousTurboWins.GetValueOrDefault() > 0)
            {
                View.Win_coins.Text = NumberFormatter.Format(_turboWinHolder.TurboWinInfo.Value.SumOfPreviousTurboWins.GetValueOrDefault());
                View.Modes_win();
            }
            else
            {
                View.Modes_no_win();
            }
                
        }

        public async Task OnCloseBtnClicked()
        {
            // ShareIfNeeded runs before UpdateTurboWinInfo, so it still reads the gift token and
            // win sum from before the update.
            var previousTurboWins = await _slotsApiService.TurboWinsBoosterResultCollected();
            ShareIfNeeded();

            _turboWinHolder.UpdateTurboWinInfo(previousTurboWins);

            // Completion comes last, so anything awaiting this operation, such as the collect
            // action's lobby refresh, sees the updated holder.
            Operation.Complete(VoidType.Value);
        }

        public void ShareIfNeeded()
        {
            // The property defaults to true when it is not set.
            var shareOnClose = _clientProperties.Get("sharing.shareOnClose", true);
            // Sharing needs all four conditions: the property is on, a gift token exists, the
            // checkbox is checked and the previous win sum is positive.
            if (shareOnClose
                && _turboWinHolder.TurboWinInfo.Value.GiftToken != null
                && View.SharingChecked
                && _turboWinHolder.TurboWinInfo.Value.SumOfPreviousTurboWins.GetValueOrDefault() > 0)
            {
                _appSettings.Sharing = true;
                _sharingManager.ShareTurboWin(_turboWinHolder.TurboWinInfo.Value.GiftToken);
            }
        }
    }
}
