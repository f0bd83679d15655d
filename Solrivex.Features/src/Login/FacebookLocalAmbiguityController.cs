/*
 * Shows a popup where the user picks between the previous and the new user of a UserAmbiguity,
 * then signs in as the chosen one. The ambiguity given to SetupAmbiguity fills both user panels,
 * supplies the avatar icons loaded in OnInitializeAsync, and provides the ids sent to analytics.
 * The popup starts with the new user selected. OK authorizes the chosen account with the current
 * Facebook token and completes the operation with the result, while close cancels the operation
 * context.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Avatars;
using Solrivex.Network.Api.Authorization.Dto;

namespace Solrivex.Features.Login
{
	public class FacebookLocalAmbiguityController : OperationControllerBase<IOperation<DeviceAuthorizationResult>, FacebookLocalAmbiguityView>,
		IAmbiguityController<FacebookLocalAmbiguityView>
	{
		private readonly IFacebookApi _facebookApi;
		private readonly IAuthorizationService _authorizationService;
		/// <summary>
		/// Set only by SetupAmbiguity. OnInitialize and OnInitializeAsync both dereference it, so
		/// it must be set before the controller initializes.
		/// </summary>
		private UserAmbiguity _ambiguity;
		private readonly IAnalyticsService _analytics;
		private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;

		public FacebookLocalAmbiguityController(FacebookLocalAmbiguityView view, IOperation<DeviceAuthorizationResult> operation, IFacebookApi facebookApi, IAuthorizationService authorizationService, IAnalyticsService analytics, IUserAvatarSceneProvider userAvatarSceneProvider)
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
			await base.OnInitializeAsync().ConfigureAwait(false);

			// The icons load one after the other. If the first lookup throws, the second is never
			// requested and neither slot changes.
			try
			{
				// ReSharper disable once PossibleInvalidOperationException
				var icon1 = await _userAvatarSceneProvider
					.GetIconNode(_ambiguity.PreviousUser.SocialId, _ambiguity.PreviousUser.UserId, View.AvatarSize,
						avatarId: _ambiguity.PreviousUser.Avatar)
					.ConfigureAwait(false);
				View.SetPreviousIcon(icon1);

				// ReSharper disable once PossibleInvalidOperationException
				var icon2 = await _userAvatarSceneProvider
					.GetIconNode(_ambiguity.NewUser.SocialId, _ambiguity.NewUser.UserId, View.AvatarSize,
						avatarId: _ambiguity.NewUser.Avatar)
					.ConfigureAwait(false);
				View.SetNewIcon(icon2);
			}
			catch (Exception e)
			{
				// Icon failures are only logged, so the popup still works with empty avatar slots.
				_analytics.LogException(e);
			}
		}

		protected override void OnInitialize()
		{
			View.SetPreviousUser(_ambiguity.PreviousUser);
			View.SetNewUser(_ambiguity.NewUser);
			// Preselects the new user, so pressing OK without touching the toggles signs in as the
			// new user.
			View.User1Active = true;

			// OK is wired through SetupEventHandler, which takes the subscribe and unsubscribe
			// actions and the Task-returning OkClicked. The three plain handlers below are removed
			// by hand in OnStop.
			SetupEventHandler(act => View.OkBtnClicked += act, act => View.OkBtnClicked -= act, OkClicked);

			View.CloseBtnClicked += CloseClicked;
			View.User0Clicked += OnUser0Clicked;
			View.User1Clicked += OnUser1Clicked;
			// The Proposed event lists both ids as "new, previous"; for example, new user 42 and
			// previous user 17 give "42, 17".
			_analytics.TrackEvent(new SelectUserEvent(SelectUserEventValue.Proposed,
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
			// Reads the toggle at click time: when User1Active is true the new user is authorized,
			// otherwise the previous one.
			return View.User1Active ? NewUserSelected() : PreviousUserSelected();
		}

		private void CloseClicked()
		{
			// Cancels instead of completing, so LoginFacebookOperation finds the ambiguity
			// operation not completed and throws FacebookUserCancelledException.
			Operation.Context.Cancel();
		}

		private async Task PreviousUserSelected()
		{
			await SelectUser(_ambiguity.PreviousUser).ConfigureAwait(false);
		}

		private async Task NewUserSelected()
		{
			await SelectUser(_ambiguity.NewUser).ConfigureAwait(false);
		}

		private async Task SelectUser(global::Solrivex.Network.Api.Common.Dto.UserDTO selectedUser)
		{
			// The access token of the current Facebook session is sent together with the chosen
			// user id, whereas the plain login call sends no user id.
			var facebookSession = _facebookApi.GetFacebookSession();

			var socialInfo = new SocialAuthorizationInfo
			{
				SocialNetwork = "facebook",
				SocialToken = facebookSession.AccessToken
			};

			var authorizationResult = await _authorizationService
				.AuthorizeSocial(socialInfo, selectedUser.UserId)
				.ConfigureAwait(false);

			if (authorizationResult.Success)
			{
				// A non-blank token in the reply replaces the Facebook session token. A blank one
				// keeps the old token.
				if (!string.IsNullOrWhiteSpace(authorizationResult.Info.SocialToken))
				{
					_facebookApi.UpdateSessionToken(authorizationResult.Info.SocialToken);
				}

				var ids = $"{_ambiguity.NewUser.UserId}, {_ambiguity.PreviousUser.UserId}";
				// The Confirmed event repeats the "new, previous" id string and adds the id of the
				// chosen user.
				_analytics.TrackEvent(new SelectUserEvent(SelectUserEventValue.Confirmed, ids, selectedUser.UserId));
				Operation.Complete(authorizationResult);
			}
			else
			{
				// A failed authorization throws and leaves the operation uncompleted.
				throw new Exception("How did we get here?");
			}
		}

		protected override void OnStop()
		{
			View.CloseBtnClicked -= CloseClicked;
			View.User0Clicked -= OnUser0Clicked;
			View.User1Clicked -= OnUser1Clicked;
		}
	}
}
