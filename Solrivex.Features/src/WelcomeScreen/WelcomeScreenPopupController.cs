/*
 * Controls the welcome gift popup. Initialization wires the play and close buttons, picks the
 * analytics trigger (Guest when standalone, FbConnect otherwise) and shows the user's current
 * balance as the bonus. OnStart tracks Displayed. OnStop resumes balance updates, detaches the
 * buttons, and tracks Closed unless the play button has set _notTrackClose. Both buttons complete
 * the operation with no value.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.WelcomeScreen
{
    public class WelcomeScreenPopupController : OperationControllerBase<WelcomeScreenPopupOperation, WelcomeView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAnalyticsService _analytics;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Sum of every bonus passed to SetWelcomeBonus. With the single call in OnInitialize, it
        /// equals the balance shown, for example 250.5.
        /// </summary>
        private double _reward;
        private bool _notTrackClose = false;
        private WelcomeGiftTriger _trigger = WelcomeGiftTriger.Guest;
        
        public WelcomeScreenPopupController(WelcomeView view, WelcomeScreenPopupOperation operation,
            IBalanceUpdater balanceUpdater, IAnalyticsService analytics, IUserInfoHolder userInfoHolder,
        IAuthorizationHolder authorizationHolder) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _analytics = analytics;
            _userInfoHolder = userInfoHolder;
            _authorizationHolder = authorizationHolder;
        }

        protected override void OnInitialize()
        {
            View.ButtonClicked += PlayNowBtnClicked;
            View.CloseBtnClicked += CloseBtnClicked;
            _trigger = _authorizationHolder.IsStandAlone ? WelcomeGiftTriger.Guest : WelcomeGiftTriger.FbConnect;
            // Reads User.Balance directly, so User must already be loaded; a null User throws
            // here.
            SetWelcomeBonus(_userInfoHolder.User.Balance);
        }

        private void SetWelcomeBonus(double bonus)
        {
            View.SetWelcomeBonus(bonus);
            _reward += bonus;
        }

        protected override void OnStart()
        {
            base.OnStart();
            _analytics.TrackEvent(new WelcomeGiftEvent(WelcomeGiftEventValue.Displayed, _trigger, _reward));
        }

        protected override void OnStop()
        {
            _balanceUpdater.ResumeUpdate(true);
            View.ButtonClicked -= PlayNowBtnClicked;
            View.CloseBtnClicked -= CloseBtnClicked;
            if (!_notTrackClose)
                _analytics.TrackEvent(new WelcomeGiftEvent(WelcomeGiftEventValue.Closed, _trigger, _reward));
        }

        private void CloseBtnClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        private void PlayNowBtnClicked()
        {
            Operation.Complete(VoidType.Value);
            _analytics.TrackEvent(new WelcomeGiftEvent(WelcomeGiftEventValue.Collected, _trigger, _reward));
            // Set so that OnStop, if it runs after this point, skips the Closed event.
            _notTrackClose = true;
        }
    }
}
