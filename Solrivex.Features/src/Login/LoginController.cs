/*
 * Builds the login popups that appear around Facebook sign-in: one shows a Facebook error, and the
 * other lets the user choose when a Facebook login matches a different account from the one
 * already on the device. AmbiguityOperation passes its UserAmbiguity to the controller. The
 * controller fills the view's two user slots and loads both avatars in the background. On OK it
 * either authorizes the new user through IAuthorizationService or shows
 * FacebookReloginWarningOperation. The operation's result is the DeviceAuthorizationResult from
 * that authorization, while closing or pressing back cancels the operation context instead.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Network;
using Solrivex.Shared.Utils;
using Solrivex.Common.Settings;
using Pulse.Scene;
using Solrivex.Common.DownloadableResources;
using Solrivex.Features.Login.Initialization;
using Solrivex.Common;
using Solrivex.Features.Common;
using Solrivex.Common.Util;
using Pulse;
using Solrivex.Features.Avatars;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Features.Privacy.Services;

namespace Solrivex.Features.Login
{
    /// <summary>
    /// Generic popup for choosing between two accounts; TController must accept the ambiguity
    /// through SetupAmbiguity, which OnCreated calls.
    /// </summary>
    public class AmbiguityOperation<TController, TView> : PopupOperation<TController, TView, DeviceAuthorizationResult>
        where TController: IAmbiguityController<TView>
        where TView: Node
    {
        private readonly UserAmbiguity _ambiguity;

        public AmbiguityOperation(UserAmbiguity ambiguity, IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
            _ambiguity = ambiguity;
        }

        protected override void OnCreated()
        {
            // FacebookFacebookAmbiguityController reads the ambiguity in both of its initialize
            // methods without a null check, so it has to be set before they run.
            Controller.SetupAmbiguity(_ambiguity);
        }

        public override bool HandleBackKey()
        {
            // Back cancels the whole operation context instead of completing it, so no
            // DeviceAuthorizationResult is produced.
            Context.Cancel();
            return true;
        }
    }
    
    /// <summary>
    /// Popup that reports a FacebookException and finishes with no value when it is dismissed.
    /// </summary>
    public class FacebookExceptionWarningOperation : PopupOperation<FacebookExceptionWarningController, FacebookExceptionWarning, VoidType>
    {
        private readonly FacebookException _fbException;

        public FacebookExceptionWarningOperation(FacebookException fbException, IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
            _fbException = fbException;
        }

        public override bool HandleBackKey()
        {
            // Unlike AmbiguityOperation, back completes this popup normally with VoidType.Value,
            // the same way its buttons do, instead of cancelling the context.
            Complete(VoidType.Value);
            
            return true;
        }

        protected override void InitControllerAndView(out FacebookExceptionWarningController controller, out FacebookExceptionWarning view)
        {
            // The base creates the controller and view first, then the exception is pushed into
            // the controller so its text reaches the view right after creation.
            base.InitControllerAndView(out controller, out view);
            controller.SetError(_fbException);
        }
    }

    public class FacebookExceptionWarningController : OperationControllerBase<FacebookExceptionWarningOperation,
        FacebookExceptionWarning>
    {
        private FacebookException _fbException;

        public FacebookExceptionWarningController(FacebookExceptionWarning view,
            FacebookExceptionWarningOperation operation) : base(view, operation)
        {
        }

        public void SetError(FacebookException fbException)
        {
            _fbException = fbException;

            // Only FacebookUserMessageException carries text to show; any other FacebookException
            // leaves the view's default title and message in place.
            if (fbException is FacebookUserMessageException fbUserMException)
            {
                View.SetMessage(fbUserMException.Message);
                // A null title keeps the default title, while the message is still replaced.
                if (fbUserMException.Title != null)
                {
                    View.SetTitle(fbUserMException.Title);
                }
            }
        }
        

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The close button and the top button both end the popup in the same way.
            SetupActionEventHandler(act => View.CloseBtnClicked += act, 
                act => View.CloseBtnClicked -= act,
                Close_Clicked);
            
            SetupActionEventHandler(act => View.topBtnClicked += act, 
                act => View.topBtnClicked -= act,
                Close_Clicked);
        }

        private void Close_Clicked()
        {
            Operation.Complete(VoidType.Value);
        }

    }
    
    public class FacebookExceptionWarning: PopupsPopupsGenericPopupViewBase
    {
        /// <summary>
        /// Default texts, kept until SetMessage or SetTitle replaces them; OnInitialize writes
        /// whatever is stored at that point.
        /// </summary>
        private string _message = "Error during connecting facebook. Please try again later.";
        private string _title = "Unable to connect Facebook";

        public FacebookExceptionWarning(Node root): base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Lays out the generic popup as a single-button, multiline message with no close
            // button; the title is written before the multiline switch and the message after it.
            ButtonContainer_one_button();
            UpdateTitle();
            Root_multiline();
            UpdateMessage();
            CloseBtn_hide();
        }
        
        private void UpdateMessage()
        {
            _line0.Text = _message;
        }
        
        private void UpdateTitle()
        {
            _titleText.Text = _title;
        }

        public void SetMessage(string message)
        {
            // The value is kept in the field as well as written now, so OnInitialize, which calls
            // UpdateMessage, shows the latest text.
            _message = message;
            UpdateMessage();
        }

        public void SetTitle(string title)
        {
            _title = title;
            UpdateTitle();
        }
        
        
    }
    
    /// <summary>
    /// Drives the account chooser; its OK path either completes the operation with a social
    /// authorization result or hands off to the relogin warning.
    /// </summary>
    public class FacebookFacebookAmbiguityController : OperationControllerBase<IOperation<DeviceAuthorizationResult>, FacebookFacebookAmbiguityView>, IAmbiguityController<FacebookFacebookAmbiguityView>
    {
        private readonly IFacebookApi _facebookApi;
        private readonly IAuthorizationService _authorizationService;
        /// <summary>
        /// Set by SetupAmbiguity; both initialize methods read it without a null check.
        /// </summary>
        private UserAmbiguity _ambiguity;
        private readonly IAnalyticsService _analytics;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;

        public FacebookFacebookAmbiguityController(FacebookFacebookAmbiguityView view, IOperation<DeviceAuthorizationResult> operation,
                                                  IFacebookApi facebookApi, IAuthorizationService authorizationService, IAnalyticsService analytics,
            IUserAvatarSceneProvider userAvatarSceneProvider) 
            : base(view, operation)
        {
            _facebookApi = facebookApi;
            _authorizationService = authorizationService;
            _analytics = analytics;
            _userAvatarSceneProvider = userAvatarSceneProvider;
        }

        public void SetupAmbiguity(UserAmbiguity ambiguity)
        {
            _ambiguity = ambiguity;
        }

        protected override async Task OnInitializeAsync()
        {
            // Avatars load one after the other, previous user first; after ConfigureAwait(false)
            // the code may resume off the original context, and SetPreviousIcon and SetNewIcon
            // route their node changes through MarshalAsync.
            await base.OnInitializeAsync().ConfigureAwait(false);
            try
            {
                // A null ForceNotSocial counts as false; if this load throws, the new user's
                // avatar is never requested.
                var icon1 = await _userAvatarSceneProvider
                    .GetIconNode(_ambiguity.PreviousUser.SocialId, _ambiguity.PreviousUser.UserId, View.AvatarSize,
                        avatarId: _ambiguity.PreviousUser.Avatar ,notSocial: _ambiguity.PreviousUser.ForceNotSocial ?? false)
                    .ConfigureAwait(false);
                View.SetPreviousIcon(icon1);
                
                var icon2 = await _userAvatarSceneProvider
                    .GetIconNode(_ambiguity.NewUser.SocialId, _ambiguity.NewUser.UserId, View.AvatarSize,
                        avatarId: _ambiguity.NewUser.Avatar ,notSocial: _ambiguity.NewUser.ForceNotSocial ?? false)
                    .ConfigureAwait(false);
                View.SetNewIcon(icon2);
            }
            catch (Exception e)
            {
                // Failures are only logged, so the chooser still works without pictures.
                _analytics.LogException(e);
            }
        }
        

        protected override void OnInitialize()
        {
            // The user 0 slots show the previous account and the user 1 slots the new one;
            // OkClicked depends on that mapping.
            View.SetPreviousUser(_ambiguity.PreviousUser);
            View.SetNewUser(_ambiguity.NewUser);

            // The new account is preselected.
            View.User1Active = true;
            
            // OK is registered with SetupEventHandler because its handler returns a Task; the
            // three plain handlers below are attached with += and removed again in OnStop.
            SetupEventHandler(act => View.OkBtnClicked += act,
                              act => View.OkBtnClicked -= act,
                             OkClicked);
            
            View.CloseBtnClicked += CloseClicked;
            
            View.User0Clicked += OnUser0Clicked;
            View.User1Clicked += OnUser1Clicked;
            
            // The id string lists the new user first, e.g. new 42 and previous 7 give "42, 7"; the
            // Confirmed event uses the same order.
            _analytics.TrackEvent(
                new SelectUserEvent(SelectUserEventValue.Proposed,
                    $"{_ambiguity.NewUser.UserId}, {_ambiguity.PreviousUser.UserId}"));
            
        }

        private void OnUser0Clicked()
        {
            View.User1Active = false;
        }

        private void OnUser1Clicked()
        {
            View.User1Active = true;
        }

        private Task OkClicked()
        {
            // User1Active true means the new account's slot is down, so that account is
            // authorized; otherwise the previous account was chosen.
            return View.User1Active ? NewUserSelected() : PreviousUserSelected();
        }

        private void CloseClicked()
        {
            Operation.Context.Cancel();
        }

        private async Task PreviousUserSelected()
        {
            // Choosing the previous account authorizes nothing; it only shows the relogin warning,
            // naming the new user's display name.
            await ShowWrongUser(_ambiguity.NewUser).ConfigureAwait(false);
        }

        private async Task ShowWrongUser(UserDTO enteredUser)
        {
            var res = await Operation.Context
                .StartChildOperation<FacebookReloginWarningOperation, OkCancelResult>(enteredUser.SafeDisplayName())
                .ConfigureAwait(false);
            
            // Cancel on the warning returns to the chooser with the popup still open; any other
            // answer cancels the whole context.
            if (res == OkCancelResult.Cancel)
            {
                return;
            }
            
            
            Operation.Context.Cancel();
        }

        private async Task NewUserSelected()
        {
            // Reuses the current Facebook session's access token and asks the authorization
            // service to log that token into the new user's account by its id.
            var facebookSession = _facebookApi.GetFacebookSession();

            var socialInfo = new SocialAuthorizationInfo
            {
                SocialNetwork = "facebook",
                SocialToken = facebookSession.AccessToken
            };

            var authorizationResult =
                await _authorizationService.AuthorizeSocial(socialInfo, _ambiguity.NewUser.UserId)
                    .ConfigureAwait(false);

            if (authorizationResult.Success)
            {
                // A blank or missing token from the server leaves the existing session token
                // untouched.
                if (!string.IsNullOrWhiteSpace(authorizationResult.Info.SocialToken))
                {
                    _facebookApi.UpdateSessionToken(authorizationResult.Info.SocialToken);
                }

                var ids = $"{_ambiguity.NewUser.UserId}, {_ambiguity.PreviousUser.UserId}";
                _analytics.TrackEvent(new SelectUserEvent(SelectUserEventValue.Confirmed, ids, _ambiguity.NewUser.UserId));
                // The authorization result becomes the popup's result, which is what
                // AmbiguityOperation returns to its caller.
                Operation.Complete(authorizationResult);
            }
            else
            {
                throw new Exception("How did we get here?");
            }
        }

        protected override void OnStop()
        {
            // Only the handlers attached with += are removed here; the OK handler was registered
            // through SetupEventHandler.
            View.CloseBtnClicked -= CloseClicked;
            View.User0Clicked -= OnUser0Clicked;
            View.User1Clicked -= OnUser1Clicked;
        }
    }
    
    /// <summary>
    /// Binds AmbiguityOperation to the Facebook-to-Facebook controller and view and adds no
    /// behaviour of its own.
    /// </summary>
    public class FacebookFacebookAmbiguityOperation : AmbiguityOperation<FacebookFacebookAmbiguityController, FacebookFacebookAmbiguityView>
    {
        public FacebookFacebookAmbiguityOperation(UserAmbiguity ambiguity, IOperationContext context, IControllerFactory controllerFactory) 
            : base(ambiguity, context, controllerFactory)
        {
        }
    }

    public class FacebookFacebookAmbiguityView : PopupsPopupsSelectUserToLoginViewBase
    {


        public FacebookFacebookAmbiguityView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Both avatars are requested at the size of the user 1 avatar slot.
        /// </summary>
        public Size AvatarSize => _user1avatar.BoundingRect.Size;

        protected override void OnInitialize()
        {
            base.OnInitialize();
        }

        /// <summary>
        /// Setting this presses one slot and releases the other, so exactly one of the two is down;
        /// reading it looks only at user 1.
        /// </summary>
        public bool User1Active
        {
            get => _user1.Down;
            set
            {
                _user1.Down = value;
                _user0.Down = !value;
            }
        }
        
        public void SetPreviousUser(UserDTO user)
        {
            // Balance, level and experience are formatted with NumberFormatter before they are
            // shown.
            NameDisplayHelper.SetNameText(_user0NameText, user.SafeDisplayName());
            _user0BalansText.Text = NumberFormatter.Format(user.Balance);
            _user0LevelText.Text = NumberFormatter.Format(user.Level);
            _user0XpText.Text = NumberFormatter.Format(user.Experience);
        }

        public void SetNewUser(UserDTO user)
        {
            NameDisplayHelper.SetNameText(_user1NameText, user.SafeDisplayName());
            _user1BalansText.Text = NumberFormatter.Format(user.Balance);
            _user1LevelText.Text = NumberFormatter.Format(user.Level);
            _user1XpText.Text = NumberFormatter.Format(user.Experience);
        }

        public void SetPreviousIcon(Node icon1)
        {
            // The icon is added only if it exists and has no parent yet; the slot is cleared
            // first, so it holds a single icon.
            this.MarshalAsync(() =>
            {
                if (icon1 != null && icon1.Parent == null)
                {
                    _user0avatar.RemoveAllChildren();
                    _user0avatar.AddChild(icon1);
                }
            });
            
        }

        public void SetNewIcon(Node icon2)
        {
            this.MarshalAsync(() =>
            {
                if (icon2 != null && icon2.Parent == null)
                {
                    _user1avatar.RemoveAllChildren();
                    _user1avatar.AddChild(icon2);
                }
            });
        }
    }
}
