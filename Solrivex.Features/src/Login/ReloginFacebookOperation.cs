/*
 * Runs the same Facebook login flow as LoginFacebookOperation with identical dependencies. The
 * only difference is that IsRelogin reports true.
 */
using Facebook.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Privacy.Services;

namespace Solrivex.Features.Login
{
	public class ReloginFacebookOperation : LoginFacebookOperation
	{
		public ReloginFacebookOperation(IOperationContext context, IAuthorizationService authorizationService, IFacebookApi facebookApi, IPrivacyService privacyService, LoadingSyncronizer loadingSyncronizer)
			: base(context, authorizationService, facebookApi, privacyService, loadingSyncronizer)
		{
		}

		public override bool IsRelogin => true;
	}
}
