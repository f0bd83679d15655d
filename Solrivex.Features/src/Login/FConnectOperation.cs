/*
 * Runs a Facebook relogin and then, when a callback was supplied, a sharing step that gets the
 * stored sharing manager. Relogin starts SafeLoginFacebookOperation with false as its first
 * argument and then awaits the optional callback. A refused privacy consent and a cancelled
 * relogin are both rethrown as FacebookUserCancelledException, so callers handle a single
 * cancellation type.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.Common;
using Solrivex.Features.Privacy.Services;

namespace Solrivex.Features.Login
{
	public class FConnectOperation : ReloginOperation
	{
		private readonly ISharingManager _sharingManager;
		/// <summary>
		/// Optional step that runs after a successful login; it is null when the shorter
		/// constructor is used, and Relogin then skips it.
		/// </summary>
		private readonly Func<ISharingManager, Task> _sharingTask;

		public FConnectOperation(Func<ISharingManager, Task> sharingTask, IOperationContext context, IUserInfoHolder userInfoHolder, IAuthorizationHolder authorizationHolder,
			IAppState appState, IAuthState authState, ISharingManager sharingManager, LoadingSyncronizer loadingSyncronizer)
			: base(context, userInfoHolder, authorizationHolder, appState, authState, loadingSyncronizer)
		{
			_sharingTask = sharingTask;
			_sharingManager = sharingManager;
		}

		/// <summary>
		/// Same as the first constructor but with no sharing step: null is passed for the callback.
		/// </summary>
		public FConnectOperation(IOperationContext context, IUserInfoHolder userInfoHolder, IAuthorizationHolder authorizationHolder, IAppState appState,
			IAuthState authState, ISharingManager sharingManager, LoadingSyncronizer loadingSyncronizer)
			: this(null, context, userInfoHolder, authorizationHolder, appState, authState, sharingManager, loadingSyncronizer)
		{
			_sharingManager = sharingManager;
		}

		protected override async Task Relogin()
		{
			try
			{
				await Context.StartOperation<SafeLoginFacebookOperation>(false).ConfigureAwait(false);
				if (_sharingTask != null)
					await _sharingTask(_sharingManager).ConfigureAwait(false);
			}
			catch (PrivacyConsentNotApprovedException)
			{
				throw new FacebookUserCancelledException("Consent not approved");
			}
			catch (FacebookReloginCancelledException e)
			{
				throw new FacebookUserCancelledException(e.Message);
			}
		}
	}
}
