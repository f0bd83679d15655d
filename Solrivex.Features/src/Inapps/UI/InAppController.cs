/*
 * Shows one in-app message popup and turns the user's choice into an InAppResult. The operation
 * builds the controller and passes it the message through SetInApp, so the message is in place
 * before initialization runs. Initialization wires the view's button events, fills the user-name
 * and host slots from the cached profile, and updates server-side seen state for once-style
 * messages. Accepting saves any edited fields and may write a new email into the local profile.
 * Any validation failure other than an incorrect email still completes the popup. Disposables from
 * the message manager live until OnStop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Privacy.Services;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.UI
{
    public class InAppController<TInAppView> : OperationControllerBase<ShowInAppOperation<TInAppView>, TInAppView> where TInAppView : Node, IInAppView
    {
        private readonly IInAppService _inAppService;
        private readonly IInAppManager _inappManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IProfileService _profileService;
        private readonly IPrivacyService _privacyService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IInAppMessageManager _inAppMessageManager;

        /// <summary>
        /// Set only by SetInApp, which the operation calls right after creating the controller; the
        /// async init and the click handlers dereference it without a null check.
        /// </summary>
        private InAppMessageDTO _inAppMessage;
        /// <summary>
        /// Returned by the message manager when it sets up the view parameters, and released in
        /// OnStop.
        /// </summary>
        private IDisposable _toDispose;

        /// <summary>
        /// Looked up again on every access, so it may be null when the view has no email tooltip;
        /// callers use null-conditional access.
        /// </summary>
        private Node EmailErrorTooltip => View.FindById("edit_email_tooltip");

        public InAppController(
            TInAppView view,
            ShowInAppOperation<TInAppView> operation,
            IInAppService inAppService,
            IInAppManager inappManager,
            IFlowCoordinator flowCoordinator,
            IProfileService profileService,
            IPrivacyService privacyService,
            IAuthorizationHolder authorizationHolder,
            IUserInfoHolder userInfoHolder,
            IInAppMessageManager inAppMessageManager) : base(view, operation)
        {
            _inAppService = inAppService;
            _inappManager = inappManager;
            _flowCoordinator = flowCoordinator;
            _profileService = profileService;
            _privacyService = privacyService;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
            _inAppMessageManager = inAppMessageManager;
        }

        protected override void OnInitialize()
        {
            // The accept handler is async, so it goes through SetupEventHandler; close and
            // don't-show are plain actions.
            SetupEventHandler(act => View.ButtonClicked += act, act => View.ButtonClicked -= act, InApp_Accepted);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, InApp_Closed);
            SetupActionEventHandler(act => View.DontShowClicked += act, act => View.DontShowClicked -= act, DontShow_Clicked);
            SetupUserName(View);
            SetupHost(View);
        }

        protected override async Task OnInitializeAsync()
        {
            // Base initialization runs before any use of the message or the services.
            await base.OnInitializeAsync().ConfigureAwait(false);
            // For "once" and "onceADay" messages, the last-seen time is recorded as soon as the
            // popup shows. In-app initialization then starts again. A missing Id is sent as 0.
            if (_inAppMessage.AppearanceType == "once" || _inAppMessage.AppearanceType == "onceADay")
            {
                await _inAppService.UpdateUserLastSeenInApp(_inAppMessage.Id ?? 0).ConfigureAwait(false);
                await Operation.Context.StartOperation<InitInAppsOperation>().ConfigureAwait(false);
            }

            // The message manager applies the message's parameters to the view and returns a
            // handle that OnStop disposes.
            _toDispose = await _inAppMessageManager.SetupViewParams(_inAppMessage, View).ConfigureAwait(false);
        }

        public void SetupUserName(Node view)
        {
            var userNameStates = view.FindById("UserNameStates");
            var userName = userNameStates?.FindById<TextRendererNode>("UserName");
            // If the view has no user-name slot, nothing is changed and no state event is sent.
            if (userNameStates == null || userName == null)
            {
                return;
            }

            string editedUserName;
            if (_authorizationHolder.IsStandAlone)
            {
                // A standalone user shows a name only when the profile marks the name as editable;
                // otherwise the name is empty.
                editedUserName = (_profileService.LastProfileResponse != null && (_profileService.LastProfileResponse.HasEditableUserName ?? false)) ? _profileService.LastProfileResponse.FullName : "";
            }
            else
            {
                // Otherwise the profile's full name is used, or the user info's name if no profile
                // response has been cached yet.
                editedUserName = _profileService.LastProfileResponse != null ? _profileService.LastProfileResponse.FullName : _userInfoHolder.User.Name;
            }

            if (!string.IsNullOrEmpty(editedUserName))
            {
                // Only the first of the two parts returned by the helper is shown.
                NameDisplayHelper.SplitNameInTwo(editedUserName, out var firstName, out var _);
                editedUserName = firstName;
            }

            userName.Text = editedUserName;

            // The state machine gets "without_name" for an empty result, so the layout can hide
            // the name slot.
            userNameStates.SendEvent(string.IsNullOrEmpty(editedUserName) ? "without_name" : "with_name");
        }

        public void SetupHost(Node view)
        {
            var hostName = _profileService.LastProfileResponse != null && !string.IsNullOrEmpty(_profileService.LastProfileResponse.HostedBy) ? _profileService.LastProfileResponse.HostedBy : "";

            var hostNameStates = view.FindById("HostNameStates");
            var hostNameComponent = hostNameStates?.FindById<TextRendererNode>("HostName");
            if (hostNameStates != null && hostNameComponent != null)
            {
                hostNameComponent.Text = hostName;
                hostNameStates.SendEvent(string.IsNullOrEmpty(hostName) ? "without_name" : "with_name");
            }

            var hostAvatarStates = view.FindById("HostAvatarStates");
            // The host name itself is sent as the event, so the avatar states switch by host name.
            hostAvatarStates?.SendEvent(hostName);
        }

        private void InApp_Closed()
        {
            Operation.Complete(InAppResult.Cancel);
        }

        private async Task InApp_Accepted()
        {
            // Any email error left from an earlier attempt is cleared at the start of every
            // accept.
            EmailErrorTooltip?.StateMachine?.SendEvent(new ParamEvent<string>("incorrectEmail_hide"));
            // "until_click" messages are marked as already seen on the server and dropped from the
            // local manager only when the button is pressed.
            if (_inAppMessage.AppearanceType == "until_click")
            {
                await _inAppService.UpdateUserAlreadySeenInApp(_inAppMessage.Id ?? 0).ConfigureAwait(false);
                _inappManager.ForgetInapp(_inAppMessage);
            }

            var editableParams = _inAppMessage.ExtractEditableParamsFromView(View);
            if (editableParams.Count > 0)
            {
                await _inAppService.SaveEditableParams(_inAppMessage, editableParams).ConfigureAwait(false);

                var emailKeyParam = editableParams.FirstOrDefault(p => p.Key == "email");
                // FirstOrDefault on KeyValuePair yields a default pair with a null key when there
                // is no "email" entry, so a comparison with default detects that case.
                if (!emailKeyParam.Equals(default(KeyValuePair<string, string>)))
                {
                    try
                    {
                        var currentProfile = await _profileService.GetLocalUserProfile().ConfigureAwait(false);
                        // The local profile is written back with every field unchanged except the
                        // email; a null CelebrateWithFriends becomes false.
                        var savedUserInfo = await _profileService.SetLocalUserProfile(currentProfile.FullName, emailKeyParam.Value, currentProfile.Status, currentProfile.Country, currentProfile.BirthDate, currentProfile.Gender, currentProfile.AvatarId, currentProfile.CelebrateWithFriends ?? false).ConfigureAwait(false);
                        // Null emails count as empty, so email consents are approved only when the
                        // saved email really differs from the previous one.
                        var isUpdate = (savedUserInfo.Email ?? "") != (currentProfile.Email ?? "");
                        if (isUpdate)
                        {
                            await _privacyService.ApproveEmailConsentsIfNeeded();
                        }
                    }
                    catch (ProfileIncorrectEmailException exception)
                    {
                        // An incorrect email shows the tooltip and returns without completing, so
                        // the popup stays open for another try.
                        EmailErrorTooltip?.StateMachine?.SendEvent(new ParamEvent<string>("incorrectEmail"));
                        return;
                    }
                    catch (ProfileProhibitedWordsException)
                    {
                    }
                    catch (ProfileIncorrectFormatException)
                    {
                    }
                    catch (ProfileEmptyFullnameException)
                    {
                    }
                    catch (ProfileNameTooLongException)
                    {
                    }
                }
            }

            // Other profile validation errors are caught above, and the flow still reaches this
            // point. The result is Ok when the popup may close, or Again when it may not.
            Operation.Complete(CanCloseInApp() ? InAppResult.Ok : InAppResult.Again);
        }

        private bool CanCloseInApp()
        {
            // True only if popup flows exist and the action is one of the four listed actions.
            return _flowCoordinator.HasPopupFlows() &&
                   (_inAppMessage.Action == "open_contests" || _inAppMessage.Action == "open_machine" || _inAppMessage.Action == "open_share_sheet" || _inAppMessage.Action == "fb_connect");
        }

        private void DontShow_Clicked()
        {
            Operation.Complete(InAppResult.DontShow);
        }

        /// <summary>
        /// Releases what SetupViewParams returned; it is null if async init never reached that
        /// step.
        /// </summary>
        protected override void OnStop()
        {
            _toDispose?.Dispose();
        }

        public void SetInApp(InAppMessageDTO message)
        {
            _inAppMessage = message;
        }
    }
}
