/*
 * Batch operation that asks the authorization service for the special client config properties,
 * under the batch command authorization.getSpecialClientConfigProperties. It finishes once that
 * request completes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.Initialization
{
	public class RefreshClientPropertiesOperation : BatchOperationBase
	{
		private readonly IAuthorizationService _authorizationService;

		public RefreshClientPropertiesOperation(IOperationContext context, IAuthorizationService authorizationService)
			: base(context)
		{
			_authorizationService = authorizationService;
		}

		protected override async Task InternalExecute()
		{
			//get client properties in batches
			await _authorizationService.GetSpecialClientConfigProperties().ConfigureAwait(false);
		}

		/// <summary>
		/// Command name that links this operation to the server batch that returns these
		/// properties.
		/// </summary>
		public override string BatchCommandName => "authorization.getSpecialClientConfigProperties";
	}
}
