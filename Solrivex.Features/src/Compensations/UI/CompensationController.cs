/*
 * Drives a compensation popup: it fills the view with a compensation, a reward or both, plus the
 * player's first name and the host name, and it tracks displayed, closed and collected events.
 * Both buttons end in CloseView. For OK, CloseView may first wait the compensation's anim_delay;
 * it plays the coin balance animation for coin compensations and for rewards, then completes the
 * popup operation with true for OK or false for close. Stopping the controller resumes balance
 * updates.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;
using Solrivex.Features.Compensations.Services;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationController : OperationControllerBase<PopupOperation<CompensationController, Node, bool>, Node>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ICompensationClientEvents _compensationClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IProfileService _profileService;
        private readonly IUserInfoHolder _userInfoHolder;

        /// <summary>
        /// Compensation and reward are independent; either, both or neither may be set, and each
        /// one that is set gets its own tracking event and balance step.
        /// </summary>
        private SimpleCompensationDTO _compensation;
        private UserRewardDTO _reward;

        public CompensationController(
            Node view,
            PopupOperation<CompensationController, Node, bool> operation,
            IBalanceUpdater balanceUpdater,
            ICompensationClientEvents compensationClientEvents,
            IAuthorizationHolder authorizationHolder,
            IProfileService profileService,
            IUserInfoHolder userInfoHolder)
            : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _compensationClientEvents = compensationClientEvents;
            _authorizationHolder = authorizationHolder;
            _profileService = profileService;
            _userInfoHolder = userInfoHolder;
        }

        /// <summary>
        /// Like SetReward, this must be called before OnInitialize for the view to show the value;
        /// CloseView reads the field whenever the popup closes.
        /// </summary>
        public void SetCompensation(SimpleCompensationDTO compensation)
        {
            _compensation = compensation;
        }

        public void SetReward(UserRewardDTO reward)
        {
            _reward = reward;
        }

        /// <summary>
        /// View is cast on each access, so the view node must implement ICompensationView or an
        /// InvalidCastException is thrown.
        /// </summary>
        public ICompensationView CompensationView => (ICompensationView) View;

        protected override void OnInitialize()
        {
            // A failure while wiring the buttons is swallowed, so the name, host and content setup
            // below still runs.
            try
            {
                SetupEventHandler(act => CompensationView.OkBtnClicked += act, act => CompensationView.OkBtnClicked -= act, OkClicked);
                SetupEventHandler(act => CompensationView.CloseBtnClicked += act, act => CompensationView.CloseBtnClicked -= act, CloseClicked);
            }
            catch
            {

            }

            SetupUserName(View);
            SetupHost(View);


            if (_compensation != null)
            {
                CompensationView.SetCompensation(_compensation);
                _compensationClientEvents.TrackCompensationPopup(CompensationEventValue.Displayed, _compensation);
            }

            if (_reward != null)
            {
                CompensationView.SetReward(_reward);
                _compensationClientEvents.TrackCompensationPopup(CompensationEventValue.Displayed, _reward);
            }
        }

        /// <summary>
        /// Leaves the view untouched when the UserNameStates node or its UserName text node is
        /// missing.
        /// </summary>
        public void SetupUserName(Node view)
        {
            var userNameNode = view.FindById("UserNameStates");
            var userName = userNameNode?.FindById<TextRendererNode>("UserName");
            if (userNameNode == null || userName == null)
                return;

            string name = "";

            // In standalone mode a name is shown only when the profile marks the user name as
            // editable. Otherwise the profile's FullName is used, falling back to the user info
            // name when no profile response is loaded.
            if (_authorizationHolder.IsStandAlone)
            {
                name = _profileService.LastProfileResponse?.HasEditableUserName == true
                    ? _profileService.LastProfileResponse.FullName
                    : "";
            }
            else
            {
                name = _profileService.LastProfileResponse == null
                    ? _userInfoHolder.User.Name
                    : _profileService.LastProfileResponse.FullName;
            }

            if (!string.IsNullOrEmpty(name))
            {
                // Only the first of the two parts from SplitNameInTwo is shown.
                NameDisplayHelper.SplitNameInTwo(name, out var firstName, out var _);
                name = firstName;
            }

            userName.Text = name;
            // The state event picks the layout: without_name for an empty name, with_name
            // otherwise.
            userNameNode.SendEvent(string.IsNullOrEmpty(name) ? "without_name" : "with_name");
        }

        public void SetupHost(Node view)
        {
            var hostNameNode = view.FindById("HostNameStates");
            var hostName = hostNameNode?.FindById<TextRendererNode>("HostName");
            if (hostNameNode == null || hostName == null)
                return;

            // A missing profile response and an empty HostedBy both give an empty host name and
            // the without_name state.
            var name = _profileService.LastProfileResponse == null || string.IsNullOrEmpty(_profileService.LastProfileResponse.HostedBy)
                ? ""
                : _profileService.LastProfileResponse.HostedBy;

            hostName.Text = name;
            hostNameNode.SendEvent(string.IsNullOrEmpty(name) ? "without_name" : "with_name");
        }

        /// <summary>
        /// Tracking comes before CloseView, so the closed event is recorded before any balance
        /// animation wait.
        /// </summary>
        private Task CloseClicked()
        {
            if (_compensation != null)
                _compensationClientEvents.TrackCompensationPopup(CompensationEventValue.Closed, _compensation);
            if (_reward != null)
                _compensationClientEvents.TrackCompensationPopup(CompensationEventValue.Closed, _reward);
            return CloseView(false);

        }

        /// <summary>
        /// Tracks Collected for each item that is set, then closes with true.
        /// </summary>
        private Task OkClicked()
        {
            if (_compensation != null)
                _compensationClientEvents.TrackCompensationPopup(CompensationEventValue.Collected, _compensation);
            if (_reward != null)
                _compensationClientEvents.TrackCompensationPopup(CompensationEventValue.Collected, _reward);
            return CloseView(true);
        }

        private async Task CloseView(bool closeResult)
        {
            if (_compensation != null)
            {
                // The delay comes from the compensation params and defaults to 0. Only the OK path
                // with a positive value waits; for example, anim_delay 500 waits 500 ms before the
                // coin step.
                int animationDelay = _compensation.GetCompensationParam<int>("anim_delay", 0);
                if (closeResult && animationDelay > 0)
                {
                    await Task.Delay(animationDelay).ConfigureAwait(false);
                    // Back on the game thread before the view and the balance animation are used.
                    await SwitchContext.To(View.Game);
                }

                // Coin compensations animate coins from the OK button position, then wait 800 on
                // the game timer before the popup completes.
                if (_compensation.HasCurrency(CurrencyType.Coins))
                {
                    _balanceUpdater.ResumeUpdateWithCoin(CompensationView.ButtonPosition, CoinType.Spiral);
                    await GameTimer.Wait(800).ConfigureAwait(false);
                }
            }

            if (_reward != null)
            {
                // A reward with no Amount adds 0 to the shown balance before the same coin
                // animation.
                _balanceUpdater.AddBalanceToShown(_reward.Amount ?? 0);
                _balanceUpdater.ResumeUpdateWithCoin(CompensationView.ButtonPosition, CoinType.Spiral);
                await GameTimer.Wait(800).ConfigureAwait(false);
            }

            // Completion comes only after every wait, so the operation's result arrives after the
            // animations.
            Operation.Complete(closeResult);
        }

        protected override void OnStop()
        {
            // Called with true on every stop, whichever button closed the popup.
            _balanceUpdater.ResumeUpdate(true);
        }
    }
}
