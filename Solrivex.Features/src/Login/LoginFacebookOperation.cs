/*
 * Signs the user in with Facebook natively and then with the authorization service, using the
 * Facebook access token. Native login errors are logged and rethrown, except one native cancel
 * that becomes FacebookIOSLockedInSettingsException. Server authorization follows, and on failure
 * it opens an account-choice operation; the privacy consent check comes last. Any failure after
 * the native login logs out of Facebook before rethrowing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Privacy.Services;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Solrivex.Features.Privacy;

namespace Solrivex.Features.Login
{
	public class LoginFacebookOperation : AsyncOperationBase
	{
		/// <summary>
		/// One logger shared by all instances, used for the login-failure warning.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(LoginFacebookOperation));

		private readonly IAuthorizationService _authorizationService;
		private readonly IFacebookApi _facebookApi;
		private readonly IPrivacyService _privacyService;

		private LoadingSyncronizer _loadingSyncronizer;

		public LoginFacebookOperation(IOperationContext context, IAuthorizationService authorizationService, IFacebookApi facebookApi, IPrivacyService privacyService, LoadingSyncronizer loadingSyncronizer)
			: base(context)
		{
			_authorizationService = authorizationService;
			_facebookApi = facebookApi;
			_privacyService = privacyService;
            _loadingSyncronizer = loadingSyncronizer;
		}

        protected override async Task InternalExecute()
		{
			_loadingSyncronizer.InitTasks();
			IFacebookSession facebookSession;

			try
			{
				await _facebookApi.Login().ConfigureAwait(false);
				facebookSession = _facebookApi.GetFacebookSession();

				// A login that returns without a session was cancelled by the user, which the
				// login screens handle by showing their buttons again.
				if (facebookSession == null)
				{
					throw new FacebookUserCancelledException("No FB Session, probably cancel");
				}
			}
			catch (FacebookException e)
			{
				var exception = e as FacebookAuthenticationFailedException;
				if (exception != null)
				{
					// This native error is converted to FacebookIOSLockedInSettingsException,
					// which leaves without the warning log below.
					if ((exception.NativeError == "Mobile login container cancelled"))
					{
						throw new FacebookIOSLockedInSettingsException("NativeError == 'Mobile login container cancelled'");
					}
				}

                Log.Warn($"login with facebook failed {e.Message}", e);
				throw;
			}

			try
			{
				await FacebookAuthorizeSocial(facebookSession).ConfigureAwait(false);

				// The privacy popup asks only when the Facebook login's consents are not approved
				// yet (a consent the server has no config for counts as approved); a login
				// without all of them is refused, and the login screen handles that.
				if (!await _privacyService.CheckConsents(PrivacyConstants.Facebook).ConfigureAwait(false))
				{
					var approved = await _privacyService.ApproveConsentsIfNeeded(PrivacyConstants.Facebook, PrivacyConstants.Facebook, Context).ConfigureAwait(false);
					if (approved == null || !PrivacyConstants.Facebook.All(approved.Contains))
					{
						throw new PrivacyConsentNotApprovedException();
					}
				}

			}
			catch (Exception e)
			{
				// Undoes the native login on any failure in this block, including a refused
				// consent or a cancelled account choice, then rethrows the original exception.
				await _facebookApi.Logout().ConfigureAwait(false);
				throw;
			}
		}

		public virtual bool IsRelogin => false;

		private async Task FacebookAuthorizeSocial(IFacebookSession fbSession)
		{
			var socialAuthorizationInfo = new SocialAuthorizationInfo
			{
				SocialNetwork = "facebook",
				SocialToken = fbSession.AccessToken
			};

			var authorizationResult = await _authorizationService.AuthorizeSocial(socialAuthorizationInfo).ConfigureAwait(false);

			// A non-blank token returned by the service replaces the Facebook session token.
			if (authorizationResult.Success)
			{
				if (!string.IsNullOrWhiteSpace(authorizationResult.Info.SocialToken))
				{
					_facebookApi.UpdateSessionToken(authorizationResult.Info.SocialToken);
				}
			}
			else
			{
				// A failed authorization is read as a user ambiguity. If the previous user has a
				// social id, the Facebook-to-Facebook chooser opens; otherwise the local-account
				// chooser opens.
				if (authorizationResult.UserAmbiguity.PreviousUser.SocialId != null)
				{
					var operation = await Context.StartChildOperation<FacebookFacebookAmbiguityOperation>(authorizationResult.UserAmbiguity).ConfigureAwait(false);
					ProcessAmbuiguityResult(operation);
				}
				else
				{
					var operation = await Context.StartChildOperation<FacebookLocalAmbiguityOperation>(authorizationResult.UserAmbiguity).ConfigureAwait(false);
					ProcessAmbuiguityResult(operation);
				}
			}
		}

		/// <summary>
		/// Only completion matters here. A chooser closed without completing becomes
		/// FacebookUserCancelledException, which the outer catch turns into a Facebook logout.
		/// </summary>
		private void ProcessAmbuiguityResult(IOperation<DeviceAuthorizationResult> operation)
		{
			if (!operation.IsCompleted)
			{
				throw new FacebookUserCancelledException("Ambiguity cancelled");
			}
		}
	}
}
