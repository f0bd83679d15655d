/*
 * Asynchronous operation step that forces the lobby holder to change its lobby, then returns a
 * task that has already completed.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.Login.Initialization
{
	public class RefreshLobbyScrollOperation : AsyncOperationBase
	{
		private readonly ILobbyArenaHolder _lobbyHolder;

		public RefreshLobbyScrollOperation(IOperationContext context, ILobbyArenaHolder lobbyHolder) : base(context)
		{
			_lobbyHolder = lobbyHolder;
		}

		protected override Task InternalExecute()
		{
			// Called synchronously, so the lobby change has been requested before the operation
			// reports completion.
			_lobbyHolder.ForceLobbyChange();

			return Task.FromResult(VoidType.Value);
		}

	}
}
