/*
 * Runs the settings popup: it wires view buttons to handlers, fills the view from stored app
 * settings, client properties, authorization mode and the last profile response, and completes the
 * operation when the user closes, logs out, deletes the account or connects a social account.
 * Buttons that start other operations (logout, connect, invite, support, terms, privacy, delete)
 * are registered through SetupEventHandler or SetupActionEventHandler, which receive both add and
 * remove lambdas; the checkbox, close and rate buttons are subscribed directly and removed again
 * in OnStop. Toggle handlers copy the view value into IAppSettings and track an analytics event.
 * Child popups are started in the operation's context and their results decide whether this
 * operation completes.
 */
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.View.Animations;
using Solrivex.Features.Avatars;
using Solrivex.Features.BeSocial.ClientEvents;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common;
using Solrivex.Features.DeleteAccount;
using Solrivex.Features.DeleteAccount.UI;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Login;
using Solrivex.Features.Privacy.UI;
using Solrivex.Features.RateUs.UI;
using Solrivex.Features.ShareSheet.ClientEvents;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Pulse.Scene;
using System;
using System.Linq;
using System.Threading.Tasks;
using ButtonNode = Pulse.Scene.ButtonNode;
using Event = Pulse.Events.Event;
using Task = System.Threading.Tasks.Task;

namespace Solrivex.Features.Settings
{
    public class SettingsController : OperationControllerBase<SettingsOperation, SettingsView>
    {
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IAnalyticsService _analytics;
        private readonly IAppSettings _appSettings;
        private readonly IApplicationInfo _applicationInfo;
        private readonly ICustomerSupport _customerSupport;
        private readonly IStore _store;
        private readonly ITreasureBox _treasureBox;
        private readonly IBrowser _browser;
        private readonly IClientProperties _clientProperties;
        private readonly IBeSocialClientEvents _beSocialClientEvents;
        private readonly ISettingsManager _settingsManager;
        private readonly IPaymentService _paymentService;
        private readonly IShareSheetService _shareSheetService;
        private readonly IFbLogger _fbLogger;
        private readonly IVipManager _vipManager;
        private readonly IBrowserInAppCreator _browserInAppCreator;
        private readonly IContextHolder _contextHolder;
        private readonly IProfileService _profileService;
        private readonly IDeleteAccountClientEvents _deleteAccountClientEvents;
        private readonly ISharingManager _sharingManager;

        /// <summary>
        /// Read on each access; defaults to false, so the rate button is shown unless the property
        /// says otherwise.
        /// </summary>
        public bool RateUsIsHided => _clientProperties.Get<bool>("settings.rateUsIshided", false);

        public SettingsController(SettingsView view,
            SettingsOperation operation,
            IUserInfoHolder userInfoHolder,
            IAuthorizationHolder authorizationHolder,
            IUserAvatarSceneProvider userAvatarSceneProvider,
            IAnalyticsService analytics,
            IAppSettings appSettings,
            IApplicationInfo applicationInfo,
            ICustomerSupport customerSupport,
            IStore store,
            ITreasureBox treasureBox,
            IBrowser browser,
            IClientProperties clientProperties,
            IBeSocialClientEvents beSocialClientEvents,
            ISettingsManager settingsManager,
            IPaymentService paymentService,
            IShareSheetService shareSheetService,
            IFbLogger fbLogger,
            IVipManager vipManager,
            IBrowserInAppCreator browserInAppCreator,
            IContextHolder contextHolder,
            IProfileService profileService,
            IDeleteAccountClientEvents deleteAccountClientEvents,
            ISharingManager sharingManager
            ) : base(view, operation)
        {
            _userInfoHolder = userInfoHolder;
            _authorizationHolder = authorizationHolder;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _analytics = analytics;
            _appSettings = appSettings;
            _applicationInfo = applicationInfo;
            _customerSupport = customerSupport;
            _store = store;
            _treasureBox = treasureBox;
            _browser = browser;
            _clientProperties = clientProperties;
            _beSocialClientEvents = beSocialClientEvents;
            _settingsManager = settingsManager;
            _paymentService = paymentService;
            _shareSheetService = shareSheetService;
            _fbLogger = fbLogger;
            _vipManager = vipManager;
            _browserInAppCreator = browserInAppCreator;
            _contextHolder = contextHolder;
            _profileService = profileService;
            _deleteAccountClientEvents = deleteAccountClientEvents;
            _sharingManager = sharingManager;
        }

        protected override void OnInitialize()
        {
            _fbLogger.LogContent("settings");

            // Handlers passed to SetupEventHandler return a Task, while SetupActionEventHandler
            // takes the plain void Terms_Clicked; minSpan values are passed through as given.
            SetupEventHandler(act => View.deleteAccountBtnClicked += act, act => View.deleteAccountBtnClicked -= act, DeleteAccountClicked);
            SetupEventHandler(act => View.LogOutBtnClicked += act, act => View.LogOutBtnClicked -= act, Logout_Clicked);
            SetupEventHandler(act => View.ConnectBtnClicked += act, act => View.ConnectBtnClicked -= act, Login_Clicked);
            SetupEventHandler(act => View.InviteBtnClicked += act, act => View.InviteBtnClicked -= act, InviteClicked);
            SetupEventHandler(act => View.ContactBtnClicked += act, act => View.ContactBtnClicked -= act, Support_Clicked, minSpan: 1000);
            SetupActionEventHandler(act => View.TermsBtnClicked += act, act => View.TermsBtnClicked -= act, Terms_Clicked, minSpan: 500);
            SetupEventHandler(act => View.PrivacyBtnClicked += act, act => View.PrivacyBtnClicked -= act, Privacy_Clicked, minSpan: 500);
            // These five direct subscriptions must stay in step with the removals in OnStop.
            View.CloseBtnClicked += Close_Clicked;
            View.SoundsCheckboxClicked += Sound_Clicked;
            View.SharingCheckboxClicked += Sharing_Clicked;
            View.NotificationsCheckboxClicked += Notifications_Clicked;
            View.ReteUsBtnClicked += RateUs_Clicked;

            _analytics.TrackScreen("Settings");

            // UpdateView runs before the stored toggle values are applied, and it also starts the
            // avatar icon load.
            UpdateView();

            View.NotificationsEnabled = _appSettings.Notifications;
            View.VolumeValue = _appSettings.Sounds;
            View.SharingEnabled = _appSettings.Sharing;

            // Standalone users or a disabled sharing manager see sharing forced off in the view
            // only; the stored _appSettings.Sharing value is left unchanged.
            if (!_sharingManager.Enabled || _authorizationHolder.IsStandAlone)
            {
                View.SharingEnabled = false;
                View.DisableSharing();
            }

            _analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.Settings));

            // VIP users get a different contact button state.
            if (_vipManager.IsVipTier)
            {
                View.ContactBtn_up2();
            }

            CheckIfSocialLoginAvailable();

            // Hidden and IsTouchable are both set from the same flag so a hidden button also
            // ignores touches.
            View.ReteUsBtn.Hidden = RateUsIsHided;
            View.ReteUsBtn.IsTouchable = !RateUsIsHided;
        }

        private void CheckIfSocialLoginAvailable()
        {
            // Defaults to true; when enabled the method returns at once and leaves the login
            // controls as they are.
            var socialLoginEnabled = _clientProperties.Get("features.sociallogin.enabled", true);

            if (socialLoginEnabled)
            {
                return;
            }

            // The login label is located by node id "Line1" plus the literal text "LOGIN", so it
            // is only found while that text is displayed.
            var loginText = View.FindAllById<TextRendererNode>("Line1").FirstOrDefault(arg => arg.Text == "LOGIN");

            // Past the early return the flag is false, so each of these lines hides its control;
            // each is skipped when the node is missing.
            if (View.ConnectBtn != null) View.ConnectBtn.Hidden = !socialLoginEnabled;
            if (loginText != null) loginText.Hidden = !socialLoginEnabled;
            if (View.ConnectFbGift != null) View.ConnectFbGift.Hidden = !socialLoginEnabled;
        }

        private async Task InviteClicked()
        {
            // A spinner is shown while sharing is in progress; ConfigureAwait(true) resumes on the
            // captured context, where the spinner section is disposed.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await _shareSheetService.Share(SharingInitiator.Settings).ConfigureAwait(true);
            }
        }

        protected override async Task OnStartAsync()
        {
            // Runs after the view is started, so the treasure tutorial can appear over the
            // settings popup.
            await _treasureBox.TryDisplayTreasureTutorial().ConfigureAwait(false);
        }

        private void Terms_Clicked()
        {
            // An empty default means a missing or blank property makes the button do nothing.
            var url = _clientProperties.Get<string>("support.terms", "");
            if (!string.IsNullOrWhiteSpace(url))
            {
                _browser.OpenPage(url);
            }
        }

        private async Task Privacy_Clicked()
        {
            await Operation.Context.StartChildOperation<PrivacyPolicyOperation>(PrivacyPopupMode.View, null).ConfigureAwait(false);
        }

        private async Task Support_Clicked()
        {
            // Pending store transactions are processed in a child context, which is disposed
            // before the support screen opens, so support sees purchases that were still
            // unfinished.
            _analytics.TrackEvent(new SupportClickedEvent());

            using (var childContext = await Operation.Context.StartChildContext(true).ConfigureAwait(false))
            {
                await _paymentService.ProcessUnfinishedTransactions(childContext).ConfigureAwait(false);
            }

            await _customerSupport.Open().ConfigureAwait(false);
        }

        private async void RateUs_Clicked()
        {
            // Starts the rate popup from the root context rather than this operation's context,
            // with Trigger.BigWin as its trigger.
            var operation = await _contextHolder.RootContext.TryStartInEnvironment<RateUsOperation>(null, Trigger.BigWin, true).ConfigureAwait(false);
            // Only the Rate result opens the store page and records the analytics event; any other
            // result ends the handler quietly.
            if (operation.ResultTask.Result == RateUsResult.Rate)
            {
                _store.OpenRateUs();
                _analytics.TrackEvent(new RateUsEvent(RateUsValue.Processed, RateUsInitiator.Settings, ""));
            }
        }

        private void Notifications_Clicked()
        {
            // The view holds the new value when the click arrives, so it is copied into settings
            // first and the tracked value is read back from settings.
            _appSettings.Notifications = View.NotificationsEnabled;
            _analytics.TrackEvent(new PushesClickedEvent(_appSettings.Notifications));
        }

        private void Sound_Clicked()
        {
            // The in-app browser gets the same volume so pages it opens later start at this level.
            _browserInAppCreator.DefaultSoundValue = View.VolumeValue;
            _appSettings.Sounds = View.VolumeValue;
            // The event only records on or off: a volume of 0 is tracked as false, any positive
            // volume as true.
            _analytics.TrackEvent(new SoundClickedEvent(_appSettings.Sounds > 0));
        }

        private void Sharing_Clicked()
        {
            _appSettings.Sharing = View.SharingEnabled;
            _analytics.TrackEvent(new SharingClickedEvent(_appSettings.Sharing));
        }

        private void UpdateView()
        {
            View.SetVersion(_applicationInfo.AppVersion);

            // With social login turned off, the view always shows standalone mode without the
            // share sheet, whatever the authorization state is.
            if (_clientProperties.Get("features.sociallogin.enabled", true) == false)
            {
                View.SetUser(_userInfoHolder.User);
                View.SetStandAloneMode(false);
            }
            else if (!_authorizationHolder.IsStandAlone)
            {
                // Social mode and standalone mode both take whether the share sheet is supported,
                // which decides if sharing is offered.
                View.SetSocialMode(_shareSheetService.ShareSheetSupported);
                View.SetUser(_userInfoHolder.User);
            }
            else
            {
                View.SetUser(_userInfoHolder.User);
                View.SetStandAloneMode(_shareSheetService.ShareSheetSupported);
            }

            UserLocalProfileResponse profile = _profileService.LastProfileResponse;

            // When there is no last profile response, or its avatar id text is empty, the user's
            // stored avatar is used; for example a null profile gives null here and falls back to
            // User.Avatar.
            var responseAvatarId = profile?.AvatarId.ToString();
            var avatarId = !string.IsNullOrEmpty(responseAvatarId) ? responseAvatarId : _userInfoHolder.User.Avatar;
            LoadIcon(_userInfoHolder.User.SocialId, _userInfoHolder.User.UserId, avatarId);

            // One flag, default false, sets Visible, IsTouchable and Active together, so the
            // delete button is either fully usable or fully absent.
            View.DeleteAccountBtn.Active = View.DeleteAccountBtn.IsTouchable = View.DeleteAccountBtn.Visible = _clientProperties.Get("features.deleteAccount.enabled", false);
        }

        /// <summary>
        /// Runs as async void from UpdateView, so initialization does not wait for the icon and an
        /// exception here does not reach OnInitialize.
        /// </summary>
        private async void LoadIcon(string socialId, string userId, string avatarId)
        {
            // Passes the view's AvatarSize so the icon node matches the avatar frame.
            var ic = await _userAvatarSceneProvider.GetIconNode(socialId, userId, View.AvatarSize, null, avatarId).ConfigureAwait(false);
            View.SetAvatar(ic);
        }

        private async Task Logout_Clicked()
        {
            // Standalone users have nothing to log out of, so the button does nothing for them.
            if (!_authorizationHolder.IsStandAlone)
            {
                // Shows the disconnect confirmation popup, which completes with true only when the
                // user confirms.
                var result = await Operation.Context.StartChildOperation<SettingsFbDisconnectOperation>().ConfigureAwait(false);
                if (result?.ResultTask != null && result.ResultTask.Result)
                {
                    _analytics.TrackEvent(new LogoutClickedEvent());

                    // The settings view is hidden without animation before the logout operation
                    // runs, then the stored entry for this user is cleared and this popup
                    // completes.
                    await Operation.Context.ViewContext.Hide(View, new NoAnimationAnimationFactory());
                    await Operation.Context.StartChildOperation<LogoutOperation>().ConfigureAwait(false);
                    ForgetFbRewardForUser();

                    Operation.Complete(VoidType.Value);
                }
            }
        }

        private async Task DeleteAccountClicked()
        {
            _deleteAccountClientEvents.SettingsDeleteAccountClicked();
            // Only a Deleted result closes settings; cancelled or failed attempts leave the popup
            // open.
            var confirmed = await Operation.Context.StartChildOperation<TryDeleteAccountOperation>().ConfigureAwait(false);
            if(confirmed.ResultTask.Result != DeleteAccountResult.Deleted)
            {
                return;
            }
            Operation.Complete(VoidType.Value);
        }

        private void ForgetFbRewardForUser()
        {
            // Removes the current user's key from the "fba" main section; the existence check
            // keeps DeleteKey from being called for a missing key.
            var section = _settingsManager.GetMainSection("fba");
            if (section.KeyExists(_userInfoHolder.User.UserId))
            {
                section.DeleteKey(_userInfoHolder.User.UserId);
            }
        }

        private async Task Login_Clicked()
        {
            // Connecting is only offered to standalone users; for others the handler does nothing.
            if (_authorizationHolder.IsStandAlone)
            {
                try
                {
                    // Analytics and completion run only when the connect operation returns without
                    // throwing.
                    await Operation.Context.StartChildOperation<FConnectOperation>().ConfigureAwait(false);
                    _analytics.TrackEvent("Fconnect", "FromSettings");
                    _beSocialClientEvents.TrackSuccess("settings");
                    _fbLogger.LogRegistrationCompleted("facebook");
                    Operation.Complete(VoidType.Value);
                }
                catch (FacebookUserCancelledException)
                {
                    // A user cancel is tracked and swallowed, so settings stay open.
                    _beSocialClientEvents.TrackCancelled("settings");
                }
                catch (Exception e)
                {
                    _beSocialClientEvents.TrackFail("settings", e.ToString());
                    // Other failures are tracked with their full text and rethrown to the caller.
                    throw;
                }
            }
        }

        private void Close_Clicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // Base cleanup runs first, then the direct subscriptions made in OnInitialize are
            // removed.
            base.OnStop();
            View.CloseBtnClicked -= Close_Clicked;
            View.SoundsCheckboxClicked -= Sound_Clicked;
            View.SharingCheckboxClicked -= Sharing_Clicked;
            View.NotificationsCheckboxClicked -= Notifications_Clicked;
            View.ReteUsBtnClicked -= RateUs_Clicked;
        }
    }
}
