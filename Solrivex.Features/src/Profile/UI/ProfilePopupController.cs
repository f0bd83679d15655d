/*
 * Drives the profile popup. On initialization it hides the view, wires the button events and
 * fetches the local user's profile. It then links the main, edit and records child controllers
 * back to itself and fills the avatar, user id, Facebook and celebrate-with-friends panels. Only
 * after that does it show the view and switch to the mode the operation was opened with. Every
 * page switch goes through SetMode; in edit mode, close and edit clicks are handed to the edit
 * child instead. Fresh profile data comes back through UpdateProfile, and the owning operation
 * calls SaveUserProfile when it finishes.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Services;
using Solrivex.Features.Avatars;
using Solrivex.Features.BeSocial.ClientEvents;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Login;
using Solrivex.Features.Profile.ClientEvents;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Size = Pulse.Size;

namespace Solrivex.Features.Profile.UI
{
    public class ProfilePopupController : CompositeController<ProfilePopupOperation, ProfilePopupView>
    {
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IVipManager _vipManager;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IProfileService _profileService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAnalyticsService _analytics;
        private readonly IBeSocialClientEvents _beSocialClientEvents;
        private readonly IFbLogger _fbLogger;
        private readonly IClientProperties _clientProperties;
        private readonly IProfileClientEvents _profileClientEvents;
        private readonly IClipboard _clipboard;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ProfilePopupController");

        /// <summary>
        /// Starts as Profile until OnInitializeAsync applies the operation's ViewMode.
        /// CloseClicked, EditClicked and the operation's back-key handling all branch on this
        /// value.
        /// </summary>
        private ProfileViewMode _currentMode = ProfileViewMode.Profile;
        public ProfileViewMode CurrentMode => _currentMode;

        /// <summary>
        /// Set from the profile service during initialization and replaced by UpdateProfile.
        /// LoadIcon and UpdateCelebrateWithFriends read it, so it must be loaded before either
        /// runs.
        /// </summary>
        private UserLocalProfileResponse _profileResponse;
        public UserLocalProfileResponse ProfileResponse => _profileResponse;

        public ProfilePopupController(ProfilePopupView view, ProfilePopupOperation operation, 
            IUserInfoHolder userInfoHolder, IVipManager vipManager, IUserAvatarSceneProvider userAvatarSceneProvider,
            IProfileService profileService, IAuthorizationHolder authorizationHolder, IAnalyticsService analytics,
            IBeSocialClientEvents beSocialClientEvents, IFbLogger fbLogger, IClientProperties clientProperties,
            IProfileClientEvents profileClientEvents, IClipboard clipboard, ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation)
        {
            _userInfoHolder = userInfoHolder;
            _vipManager = vipManager;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _profileService = profileService;
            _authorizationHolder = authorizationHolder;
            _analytics = analytics;
            _beSocialClientEvents = beSocialClientEvents;
            _fbLogger = fbLogger;
            _clientProperties = clientProperties;
            _profileClientEvents = profileClientEvents;
            _clipboard = clipboard;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        /// <summary>
        /// Fire-and-forget; runs after each profile load so the avatar follows the current avatar
        /// id. A profile without an avatar id passes null for avatarId.
        /// </summary>
        private async void LoadIcon()
        {
            var icon = await _userAvatarSceneProvider.GetIconNode(_userInfoHolder.User.SocialId, 
                 _userInfoHolder.User.UserId, View.AvatarSize, avatarId: _profileResponse.AvatarId?.ToString()).ConfigureAwait(false);
            View.SetAvatar(icon, _vipManager.IsVipTier);
        }

        /// <summary>
        /// Four children are registered, each with the flag set to true, and GetChild resolves them
        /// by type. The VIP benefits child is the only one not given a parent reference in
        /// OnInitializeAsync.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => new[]
        {
            new CompositeChildRegistration(typeof(ProfileMainPageController), true),
            new CompositeChildRegistration(typeof(ProfileEditController), true),
            new CompositeChildRegistration(typeof(ProfileVipBenefitsController), true),
            new CompositeChildRegistration(typeof(ProfileRecordsAndGamesController), true)
        };

        protected override async Task OnInitializeAsync()
        {
            // The view stays hidden until the profile is loaded and the panels are filled. It
            // becomes visible only after the Displayed event is tracked.
            View.Visible = false;
            View.CloseBtnClicked += CloseClicked;
            View.EditBtnClicked += EditClicked;
            View.changePictureBtnClicked += EditClicked;
            View.VipTierBtnClicked += VipClicked;
            View.FBActivityFBConnectBtnClicked += FbConnectClicked;
            View.PanelCelebrateFriendsFBConnectBtnClicked += FbConnectClicked;
            View.ProfileBtnClicked += OnProfileBtnClicked;
            View.RecordsBtnClicked += OnRecordsBtnClicked;
            View.UserIdBtnClicked += OnUserIdBtnClicked;
            View.CFCheckboxClicked += OnCelebrateWithFriendsClicked;

            // Awaited before LoadIcon and UpdateView, both of which read _profileResponse.
            _profileResponse = await _profileService.GetLocalUserProfile();

            GetChild<ProfileMainPageController>().SetParentController(this);
            GetChild<ProfileEditController>().SetParentController(this);
            GetChild<ProfileRecordsAndGamesController>().SetParentController(this);

            await base.OnInitializeAsync().ConfigureAwait(false);

            LoadIcon();

            UpdateView();

            _profileClientEvents.TrackProfilePopup(ProfileEventValue.Displayed);
            View.Visible = true;

            CheckIfSocialLoginAvailable();
            
            // Applied last, once the view is visible, so the state machine opens on the requested
            // page.
            SetMode(Operation.ViewMode);
        }

        private void OnCelebrateWithFriendsClicked()
        {
            // Passes the checkbox's pressed state to the edit child. SaveUserProfile later checks
            // that child's CelebrateWithFriendsChanged flag to decide whether to save.
            GetChild<ProfileEditController>().SetCelebrateWithFriends(View.CFCheckbox.Down);
        }

        private void CheckIfSocialLoginAvailable()
        {
            // The property defaults to true when absent. The Facebook activity panel and its
            // connect button are hidden only when it is explicitly off.
            var isSocialLoginAvailable = _clientProperties.Get("features.sociallogin.enabled", true);
            if (isSocialLoginAvailable)
                return;

            View.FBActivity.Hidden = true;
            View.FBActivityFBConnectBtn.Hidden = true;
        }

        /// <summary>
        /// Returns false, so this popup does not opt out of the base class's no-internet handling.
        /// </summary>
        protected override bool IgnoreNoInternet => false;

        public void SetMode(ProfileViewMode viewMode)
        {
            _currentMode = viewMode;
            // The mode is stored at once, but the state-machine event is marshalled onto the
            // view's game context. The visible page can therefore change after SetMode returns.
            // The event carries the mode's description string.
            ContextMarshaller.MarshalAsync(View.Game,() => View.Modes.StateMachine.SendEvent(new ParamEvent<string>(viewMode.GetDescription())));
        }

        private void UpdateView()
        {
            UpdateUserId();
            UpdateFacebookInfo();
            UpdateCelebrateWithFriends();
        }

        private void UpdateUserId()
        {
            View.UserIdText.Text = _userInfoHolder.User.UserId;
        }

        /// <summary>
        /// There are three outcomes. With social login off, the Facebook activity is hidden. For a
        /// user who is not standalone, the activity is hidden and the edit button is enabled only
        /// if profile.allowEditForFacebookUsers is true (default false). For a standalone user, the
        /// edit button is always enabled and the activity shows its connect state.
        /// </summary>
        private void UpdateFacebookInfo()
        {
            var isSocialLoginEnabled = _clientProperties.Get("features.sociallogin.enabled", true);
            if (!isSocialLoginEnabled)
            {
                View.FBActivity_hide();
                return;
            }

            if (!_authorizationHolder.IsStandAlone)
            {
                var allowEditForFacebook = _clientProperties.Get("profile.allowEditForFacebookUsers", false);
                if (allowEditForFacebook)
                {
                    View.EditBtn.Active = true;
                    View.EditBtn_up();
                }

                View.FBActivity_hide();
                return;
            }

            View.EditBtn.Active = true;
            View.EditBtn_up();
            View.FBActivity_connect();
        }

        private void UpdateCelebrateWithFriends()
        {
            var connectToFacebookAvailable = _clientProperties.Get("features.sociallogin.enabled", true);
            var celebrateWithFriendsAvailable = _celebrateWithFriendsService.Enabled;

            // Example: with the feature enabled, social login on and a standalone user, the
            // connect panel is shown with the checkbox cleared.
            if (connectToFacebookAvailable && _authorizationHolder.IsStandAlone && celebrateWithFriendsAvailable)
            {
                View.PanelCelebrateFriends_PanelCelebrateFriends_connect();
                View.CFCheckbox.Down = false;
                return;
            }

            // Reached with the feature enabled only when the user is not standalone, whatever the
            // social-login setting. The default panel is shown and the checkbox mirrors the saved
            // flag, with null read as false.
            if ((connectToFacebookAvailable || !_authorizationHolder.IsStandAlone) && celebrateWithFriendsAvailable)
            {
                View.PanelCelebrateFriends_default();
                View.CFCheckbox.Down = ProfileResponse.CelebrateWithFriends.GetValueOrDefault();
                return;
            }

            // Covers the remaining cases: the feature disabled, or a standalone user with social
            // login off.
            View.PanelCelebrateFriends_dis();
            View.CFCheckbox.Down = false;
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);

            // BenefitsFAQ mode also starts the VIP FAQ child operation after the base start and
            // awaits it.
            if (Operation.ViewMode == ProfileViewMode.BenefitsFAQ)
            {
                await Operation.Context.StartChildOperation<VipFaqOperation>().ConfigureAwait(false);
            }
        }

        protected override void OnStop()
        {
            // Closed is tracked before the base stop runs; the view handlers are detached
            // afterwards.
            _profileClientEvents.TrackProfilePopup(ProfileEventValue.Closed);
            base.OnStop();

            View.CloseBtnClicked -= CloseClicked;
            View.EditBtnClicked -= EditClicked;
            View.changePictureBtnClicked -= EditClicked;
            View.VipTierBtnClicked -= VipClicked;
            View.FBActivityFBConnectBtnClicked -= FbConnectClicked;
            View.PanelCelebrateFriendsFBConnectBtnClicked -= FbConnectClicked;
            View.ProfileBtnClicked -= OnProfileBtnClicked;
            View.RecordsBtnClicked -= OnRecordsBtnClicked;
            View.UserIdBtnClicked -= OnUserIdBtnClicked;
        }

        private void OnProfileBtnClicked()
        {
            SetMode(ProfileViewMode.Profile);
        }

        private void OnRecordsBtnClicked()
        {
            SetMode(ProfileViewMode.RecordsAndGames);
        }

        private void OnUserIdBtnClicked()
        {
            // Copies the raw user id and shows the "copied" tooltip.
            _clipboard.Copy(_userInfoHolder.User.UserId);
            View.tooltipCopied_tooltip_show();
        }

        private async void FbConnectClicked()
        {
            _profileClientEvents.TrackProfilePopup(ProfileEventValue.FbConnect);

            // Only standalone users start the connect flow; for other users the click is only
            // tracked.
            if (_authorizationHolder.IsStandAlone)
            {
                try
                {
                    await Operation.Context.StartChildOperation<FConnectOperation>().ConfigureAwait(false);
                    _analytics.TrackEvent("Fconnect", "FromProfile");
                    _beSocialClientEvents.TrackSuccess("settings");
                    _fbLogger.LogRegistrationCompleted("facebook");
                    // A successful connect completes the popup with null once the analytics calls
                    // have run.
                    Operation.Complete(null);
                }
                catch (FacebookUserCancelledException)
                {
                    // A user cancellation is tracked and swallowed, so the popup stays open.
                    _beSocialClientEvents.TrackCancelled("settings");
                }
                catch (Exception e)
                {
                    _beSocialClientEvents.TrackFail("settings", e.ToString());
                    // Any other failure is tracked with the exception text and rethrown out of
                    // this async void handler.
                    throw;
                }
            }
        }

        private async void CloseClicked()
        {
            // In edit mode, closing is delegated to the edit child rather than completing the
            // popup.
            if (_currentMode == ProfileViewMode.EditProfile)
            {
                await GetChild<ProfileEditController>().CloseClicked().ConfigureAwait(false);
            }
            else
            {
                Operation.Complete(null);
            }
        }

        /// <summary>
        /// Shared by the edit button and the change-picture button. In edit mode both open the
        /// avatar editor through the edit child; otherwise the popup tracks the click and switches
        /// to edit mode.
        /// </summary>
        private async void EditClicked()
        {
            if (_currentMode == ProfileViewMode.EditProfile)
            {
                await GetChild<ProfileEditController>().EditAvatarClicked().ConfigureAwait(false);
            }
            else
            {
                _profileClientEvents.TrackProfilePopup(ProfileEventValue.EditProfile);
                SetMode(ProfileViewMode.EditProfile);
            }
        }

        private void VipClicked()
        {
            _profileClientEvents.TrackProfilePopup(ProfileEventValue.VipClub);
            // The VIP button opens BenefitsTable. BenefitsFAQ is reached only when the operation
            // is opened in that mode, via OnStartAsync.
            SetMode(ProfileViewMode.BenefitsTable);
        }

        /// <summary>
        /// Replaces the cached profile, refreshes the main page and reloads the icon. It then
        /// copies the avatar id (string or null) and the display name into the shared user holder.
        /// </summary>
        public void UpdateProfile(UserLocalProfileResponse result)
        {
            _profileResponse = result;
            GetChild<ProfileMainPageController>().UpdateUserInfo();
            
            LoadIcon();
            
            _userInfoHolder.User.Avatar = _profileResponse.AvatarId?.ToString();
            _userInfoHolder.User.DisplayName = _profileResponse.DisplayName;
        }

        public async Task SaveUserProfile()
        {
            var editController = GetChild<ProfileEditController>();
            // The edit child saves only when its celebrate-with-friends flag has changed;
            // otherwise nothing is sent.
            if (editController.CelebrateWithFriendsChanged)
            {
                await editController.SaveUserProfile().ConfigureAwait(false);
            }
        }
    }
}
