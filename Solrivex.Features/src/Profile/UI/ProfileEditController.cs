/*
 * Runs the edit mode of the profile popup. It keeps a separate copy of the parent controller's
 * profile and writes the user's edits into that copy. Name and email come from text fields, and
 * country, birth date, gender and avatar come from child operations. The copy is sent to the
 * profile service when the user confirms, or when closing and choosing to save. The parent's
 * profile changes only after a save succeeds, through UpdateProfile with the server's result.
 * SetParentController has to run before OnInitializeAsync reaches UpdateView, because UpdateView
 * and LoadIcon read the copy it builds.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Features.Avatars;
using Solrivex.Features.Privacy.Services;
using Pulse.Scene;
using Solrivex.Common.Operations;
using Solrivex.Features.Profile.UI.Alerts;
using Solrivex.Features.Profile.UI.ChooseAvatar;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.Profile.ClientEvents;
using Solrivex.Features.Vip.Services;
using Newtonsoft.Json;
using Pulse;
using Pulse.Events;

namespace Solrivex.Features.Profile.UI
{
    internal class ProfileEditController : OperationControllerBase<ProfilePopupOperation, ProfilePopupView>
    {
        private readonly IProfileService _profileService;
        private readonly IPrivacyService _privacyService;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IBrowser _browser;
        private readonly IProfileClientEvents _profileClientEvents;
        private readonly IVipManager _vipManager;

        /// <summary>
        /// Working copy that receives every edit. CreateProfileForEdit replaces it with a fresh
        /// copy, so it never shares an object with the parent's ProfileResponse.
        /// </summary>
        private UserLocalProfileResponse _profileResponseForEdit;
        /// <summary>
        /// Loaded once during initialization. It is used to turn a country id into a name and is
        /// passed to the country chooser.
        /// </summary>
        private CountryResponse _countryResponseCollection;
        
        private ProfilePopupController _parentController;
        /// <summary>
        /// Position captured at initialization and restored when the soft keyboard hides.
        /// </summary>
        private Vector2D _startViewPosition;

        /// <summary>
        /// Both sides are nullable, so a null flag against false counts as changed, even though a
        /// save sends null as false.
        /// </summary>
        public bool CelebrateWithFriendsChanged => _parentController.ProfileResponse.CelebrateWithFriends != _profileResponseForEdit.CelebrateWithFriends;
        
        public ProfileEditController(ProfilePopupView view, ProfilePopupOperation operation, 
            IProfileService profileService, IPrivacyService privacyService, IUserAvatarSceneProvider userAvatarSceneProvider,
            IUserInfoHolder userInfoHolder, IClientProperties clientProperties, IBrowser browser,
            IProfileClientEvents profileClientEvents, IVipManager vipManager) : base(view, operation)
        {
            _profileService = profileService;
            _privacyService = privacyService;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
            _browser = browser;
            _profileClientEvents = profileClientEvents;
            _vipManager = vipManager;
        }

        /// <summary>
        /// Rebuilds the working copy from the parent's current profile, so any earlier unsaved
        /// edits are discarded.
        /// </summary>
        public void SetParentController(ProfilePopupController parentController)
        {
            _parentController = parentController;
            CreateProfileForEdit();
        }

        protected override async Task OnInitializeAsync()
        {
            // Captured before any keyboard shift so the restore always returns to the resting
            // position.
            _startViewPosition = View.TransformModel.Position;
            // Awaited before the handlers are attached and the view is filled, so the first
            // UpdateView can already resolve the country name.
            _countryResponseCollection = await _profileService.GetCountries();
            View.ConfirmBtnClicked += ConfirmClicked;
            View.EditCountryBtnClicked += EditCountryClicked;
            View.EditBirthBtnClicked += EditBirthClicked;
            View.EditGenderBtnClicked += EditGenderClicked;
            View.PrivacyPolicyBtnClicked += PrivacyClicked;
            View.TermsAndConditionBtnClicked += TermsClicked;
            View.Game.Platform.InputManager.ShowingSoftInput += InputManagerOnShowingSoftInput;
            View.Game.Platform.InputManager.HiddingSoftInput += InputManagerOnHiddingSoftInput;
            UpdateView();
            LoadIcon();
            CheckIfSocialLoginAvailable();
        }

        private void CheckIfSocialLoginAvailable()
        {
            // A missing property counts as enabled; the connect button is hidden only when the
            // property is explicitly false.
            var socialLoginEnabled = _clientProperties.Get<bool>("features.sociallogin.enabled", true);
            if (socialLoginEnabled)
                return;

            View.FBActivityFBConnectBtn.Hidden = true;
        }

        private void InputManagerOnHiddingSoftInput()
        {
            DisableViewButtons(false);
            View.TransformModel.Position = _startViewPosition;
        }

        /// <summary>
        /// Buttons are disabled for any focused listener, but the view moves only for the email or
        /// name field. With a view height of 900, the email field raises it by 400 and the name
        /// field by 100.
        /// </summary>
        private void InputManagerOnShowingSoftInput(IEventListener eventListener)
        {
            DisableViewButtons(true);
            if (eventListener == View.CurrentEmailTxt)
            {
                View.TransformModel.Position = new Vector2D(_startViewPosition.X,
                    _startViewPosition.Y - (4 * View.BoundingRect.Height) / 9);
            }

            if (eventListener == View.UserName)
            {
                View.TransformModel.Position = new Vector2D(_startViewPosition.X,
                    _startViewPosition.Y - View.BoundingRect.Height / 9);
            }
        }

        /// <summary>
        /// Switches Active and IsTouchable together on four buttons; passing true turns them all
        /// off.
        /// </summary>
        private void DisableViewButtons(bool disable)
        {
            View.UserIdBtn.Active = View.UserIdBtn.IsTouchable = !disable;
            View.FBActivityFBConnectBtn.Active = View.FBActivityFBConnectBtn.IsTouchable = View.ConfirmBtn.Active =
                View.ConfirmBtn.IsTouchable = View.PrivacyPolicyBtn.Active = View.PrivacyPolicyBtn.IsTouchable =
                    !disable;
        }

        private void UpdateView()
        {
            // Only an explicit true locks the name field. Null or false leaves its touchability
            // unchanged.
            if (_profileResponseForEdit.DenyChangeName.HasValue && _profileResponseForEdit.DenyChangeName.Value)
            {
                View.UserNameEdit.IsTouchable = false;
            }

            // Country is passed as a display name and birth date as a nullable DateTime, both
            // derived from the working copy.
            View.SetupEditView(_profileResponseForEdit.FullName, _profileResponseForEdit.Email, _profileResponseForEdit.Gender, GetCountry(), GetBirthdayDate());
        }

        private async void LoadIcon()
        {
            // A null AvatarId is passed as a null string. The icon reflects the working copy, so
            // an unsaved avatar choice shows immediately.
            var ic = await _userAvatarSceneProvider.GetIconNode(_userInfoHolder.User.SocialId, _userInfoHolder.User.UserId, View.AvatarSize, null, _profileResponseForEdit.AvatarId?.ToString(), false).ConfigureAwait(false);
            View.SetAvatar(ic, _vipManager.IsVipTier);
        }

        protected override void OnStop()
        {
            // Detaches each handler that OnInitializeAsync attached, so a stopped controller no
            // longer reacts to view or keyboard events.
            base.OnStop();
            View.ConfirmBtnClicked -= ConfirmClicked;
            View.EditCountryBtnClicked -= EditCountryClicked;
            View.EditBirthBtnClicked -= EditBirthClicked;
            View.EditGenderBtnClicked -= EditGenderClicked;
            View.PrivacyPolicyBtnClicked -= PrivacyClicked;
            View.TermsAndConditionBtnClicked -= TermsClicked;
            View.Game.Platform.InputManager.ShowingSoftInput -= InputManagerOnShowingSoftInput;
            View.Game.Platform.InputManager.HiddingSoftInput -= InputManagerOnHiddingSoftInput;
        }

        private async void ConfirmClicked()
        {
            _profileClientEvents.TrackProfileEditPopup(ProfileEventValue.Confirm);
            // Text typed into the fields is not in the copy until it is pulled in here, so this
            // has to happen before the save.
            FillProfileFromEditFields();
            await SaveUserProfile();
        }

        private void PrivacyClicked()
        {
            _profileClientEvents.TrackProfileEditPopup(ProfileEventValue.PrivacyPolicy);
            var privacyUrl = _clientProperties.Get<string>("support.policy", "http://slots-app.example/privacy-policy/");
            _browser.OpenPage(privacyUrl);
        }

        private void TermsClicked()
        {
            _profileClientEvents.TrackProfileEditPopup(ProfileEventValue.Terms);
            // The default is empty, so nothing opens unless the property holds a non-blank
            // address.
            var termsUrl = _clientProperties.Get<string>("support.terms", "");

            if (!string.IsNullOrWhiteSpace(termsUrl))
            {
                _browser.OpenPage(termsUrl);
            }
        }

        /// <summary>
        /// Shows the save prompt only when a compared field differs. If the prompt yields no
        /// result, the controller stays in edit mode with edits kept. True saves, and a validation
        /// error leaves edit mode open with the error shown. False returns to profile mode and
        /// rebuilds the copy, icon and view from the parent's profile.
        /// </summary>
        public async Task CloseClicked()
        {
            FillProfileFromEditFields();
            if (IsUserInfoChanged())
            {
                var actionChooseSave = await Operation.Context.StartChildOperation<ProfileSaveChangesOperation>().ConfigureAwait(false);
                var actionSave = actionChooseSave?.ResultTask?.Result;
                if (actionSave == null)
                    return;

                if (actionSave.Value)
                {
                    await SaveUserProfile().ConfigureAwait(false);
                }
                else
                {
                    _parentController.SetMode(ProfileViewMode.Profile);
                    CreateProfileForEdit();
                    LoadIcon();
                    UpdateView();
                    View.ErrorMessage_empty();
                }
            }
            else
            {
                _parentController.SetMode(ProfileViewMode.Profile);
                View.ErrorMessage_empty();
            }
        }

        private void CreateProfileForEdit()
        {
            // A JSON round trip produces an independent object, so editing the copy never alters
            // the parent's profile.
            _profileResponseForEdit = JsonConvert.DeserializeObject<UserLocalProfileResponse>(JsonConvert.SerializeObject(_parentController.ProfileResponse));
        }

        public async Task SaveUserProfile()
        {
            try
            {
                // Clears any error left from a previous attempt before the new request.
                View.ErrorMessage_empty();
                // A null CelebrateWithFriends is sent as false.
                UserLocalProfileResponse result = await _profileService.SetLocalUserProfile(_profileResponseForEdit.FullName,
                    _profileResponseForEdit.Email, _profileResponseForEdit.Status, _profileResponseForEdit.Country,
                    _profileResponseForEdit.BirthDate, _profileResponseForEdit.Gender, _profileResponseForEdit.AvatarId,
                    _profileResponseForEdit.CelebrateWithFriends ?? false);
                
                // Compares the email returned by the server with the parent's old email, treating
                // null as empty. For example, null against "" counts as unchanged, and email
                // consents are approved only on a real difference.
                var isEmailChanged = string.CompareOrdinal(result.Email ?? "", _parentController.ProfileResponse.Email ?? "") != 0;
                if (isEmailChanged)
                {
                    await _privacyService.ApproveEmailConsentsIfNeeded();
                }

                // Reached only when no exception was thrown. The five caught validation errors
                // skip this step and leave edit mode open; any other exception propagates to the
                // caller.
                _parentController.UpdateProfile(result);
                _parentController.SetMode(ProfileViewMode.Profile);
            }
            catch (ProfileIncorrectEmailException)
            {
                // Each name error shows the general name message first and then its specific
                // reason.
                View.ErrorMessage_show_email();
            }
            catch (ProfileProhibitedWordsException)
            {
                View.ErrorMessage_show_user_name();
                View.ErrorUserName_offensive_name();
            }
            catch (ProfileIncorrectFormatException)
            {
                View.ErrorMessage_show_user_name();
                View.ErrorUserName_invalid_chars();
            }
            catch (ProfileEmptyFullnameException)
            {
                View.ErrorMessage_show_user_name();
                View.ErrorUserName_enter_name();
            }
            catch (ProfileNameTooLongException)
            {
                View.ErrorMessage_show_user_name();
                View.ErrorUserName_too_long();
            }
        }

        /// <summary>
        /// Changes only the copy. The value is sent on the next save, and IsUserInfoChanged does
        /// not look at it; CelebrateWithFriendsChanged reports it instead.
        /// </summary>
        public void SetCelebrateWithFriends(bool enabled) => 
            _profileResponseForEdit.CelebrateWithFriends = enabled;
        
        private void FillProfileFromEditFields()
        {
            _profileResponseForEdit.FullName = View.UserNameEdit.Text;
            // An empty email field is stored as null, so clearing the field matches a parent email
            // that is null.
            _profileResponseForEdit.Email = View.CurrentEmailTxt.Text == "" ? null : View.CurrentEmailTxt.Text;
        }

        /// <summary>
        /// Compares six fields against the parent. Status and CelebrateWithFriends are not
        /// compared. Email is compared ordinally with null treated as empty; the other fields use
        /// plain equality.
        /// </summary>
        private bool IsUserInfoChanged() => 
            _profileResponseForEdit.BirthDate != _parentController.ProfileResponse.BirthDate || string.CompareOrdinal(_profileResponseForEdit.Email ?? "", _parentController.ProfileResponse.Email ?? "") != 0 ||
            _profileResponseForEdit.FullName != _parentController.ProfileResponse.FullName ||
            _profileResponseForEdit.Gender != _parentController.ProfileResponse.Gender || 
            _profileResponseForEdit.Country != _parentController.ProfileResponse.Country ||
            _profileResponseForEdit.AvatarId != _parentController.ProfileResponse.AvatarId;

        public async Task EditAvatarClicked()
        {
            ProfileChooseAvatarOperation editAvatarOperation = await Operation.Context.StartChildOperation<ProfileChooseAvatarOperation>(_profileResponseForEdit.AvatarId).ConfigureAwait(false);
            var editAvatarOperationResult = editAvatarOperation?.ResultTask?.Result;
            if (editAvatarOperationResult != null)
            {
                int? avatarId = editAvatarOperationResult.Value;
                // A negative id means no avatar: -1 becomes null, while 5 stays 5. A null result
                // leaves the avatar unchanged.
                _profileResponseForEdit.AvatarId = avatarId >= 0 ? avatarId : null;
                LoadIcon();
            }
        }

        private async void EditCountryClicked()
        {
            // Preselects the saved country when it is set and non-zero. Otherwise it uses the id
            // of the country whose code matches the autodetected one, or null when there is no
            // match.
            var autodetectedCountry = _countryResponseCollection.Countries.FirstOrDefault(e => e.Code == _profileResponseForEdit.UserCountryAutodetect);
            int? choosenCountry = _profileResponseForEdit.Country != 0 && _profileResponseForEdit.Country != null ? _profileResponseForEdit.Country : autodetectedCountry?.Id;

            var countryChangeOperation = await Operation.Context.StartChildOperation<ProfileChooseCountryOperation>(choosenCountry, _countryResponseCollection).ConfigureAwait(false);
            if(countryChangeOperation?.ResultTask.Result != null)
            {
                // SetupEditView rewrites the name and email fields from the copy, so the typed
                // text is read back first to keep unsaved typing.
                FillProfileFromEditFields();
                _profileResponseForEdit.Country = countryChangeOperation.ResultTask.Result.Id;
                UpdateView();
            }
        }

        private async void EditBirthClicked()
        {
            // Checks the parent's saved profile, not the copy. Once a birth date is saved, only
            // the support operation opens, while a picked but unsaved date can still be picked
            // again.
            if (string.IsNullOrEmpty(_parentController.ProfileResponse.BirthDate))
            {
                ProfileChooseDateOperation chooseDateOperation = await Operation.Context.StartChildOperation<ProfileChooseDateOperation>(GetBirthdayDate()).ConfigureAwait(false);
                if (chooseDateOperation != null && chooseDateOperation.ResultTask.Result.HasValue)
                {
                    // Writes the hour offset followed by a literal "00". A date at midnight in a
                    // +03:00 zone becomes "...T00:00:00+0300", which GetBirthdayDate can parse
                    // back.
                    _profileResponseForEdit.BirthDate = chooseDateOperation.ResultTask.Result.Value.ToString("yyyy-MM-ddTHH:mm:sszz00");
                    View.SetupBirthday(chooseDateOperation.ResultTask.Result.Value);
                }
            }
            else
            {
                await Operation.Context.StartChildOperation<ProfileSupportChangeDateOperation>().ConfigureAwait(false);
            }
        }

        private async void EditGenderClicked()
        {
            ProfileChooseGenderOperation chooseGenderOperation = await Operation.Context.StartChildOperation<ProfileChooseGenderOperation>(GetGender()).ConfigureAwait(false);
            if (chooseGenderOperation != null && chooseGenderOperation.ResultTask.Result.HasValue)
            {
                // Gender is stored as the enum's description string; GetGender converts it back to
                // the enum for the chooser.
                _profileResponseForEdit.Gender = chooseGenderOperation.ResultTask.Result.Value.GetDescription();
                View.SetupGender(chooseGenderOperation.ResultTask.Result.Value.GetDescription());
            }
        }

        private DateTime? GetBirthdayDate()
        {
            if (!string.IsNullOrEmpty(_profileResponseForEdit.BirthDate))
            {
                // Tries a culture-dependent parse first, then the exact format written by
                // EditBirthClicked. ParseExact throws when neither matches.
                if (!DateTime.TryParse(_profileResponseForEdit.BirthDate, out var dateDateTime))
                    dateDateTime = DateTime.ParseExact(_profileResponseForEdit.BirthDate, "yyyy-MM-ddTHH:mm:sszz00",
                        System.Globalization.CultureInfo.InvariantCulture);
                return dateDateTime;
            }

            return null;
        }

        private ProfileGender? GetGender()
        {
            ProfileGender?ret = null;

            if (!string.IsNullOrEmpty(_profileResponseForEdit.Gender))
            {
                ret = EnumEx.GetValueFromDescription<ProfileGender>(_profileResponseForEdit.Gender);
            }

            return ret;
        }

        /// <summary>
        /// Returns an empty string when the list is not loaded, no country is set, or the id is not
        /// in the list.
        /// </summary>
        private string GetCountry()
        {
            if (_countryResponseCollection != null && _profileResponseForEdit.Country != null)
            {
                var ctry = _countryResponseCollection.Countries.FirstOrDefault(e => e.Id == _profileResponseForEdit.Country);
                if (ctry != null)
                {
                    return ctry.Country;
                }
            }

            return "";
        }
    }
}
