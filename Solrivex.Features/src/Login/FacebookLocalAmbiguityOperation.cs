/*
 * Runs the local-account chooser popup as an operation that yields a DeviceAuthorizationResult,
 * passing the UserAmbiguity straight to the AmbiguityOperation base.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login
{
	public class FacebookLocalAmbiguityOperation : AmbiguityOperation<FacebookLocalAmbiguityController, FacebookLocalAmbiguityView>
	{
		// ReSharper disable once SuggestBaseTypeForParameter
		public FacebookLocalAmbiguityOperation(UserAmbiguity ambiguity, IOperationContext context, IControllerFactory controllerFactory)
			: base(ambiguity, context, controllerFactory)
		{
		}
	}
}
