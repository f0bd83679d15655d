/*
 * Loads the lobby game configuration and stores it in the lobby arena holder. It then starts icon
 * and video downloads for the games the holder lists across its rooms.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.Login.Initialization
{
	public class InitLobbyArenaOperation : BatchOperationBase
	{
		private readonly ILobbyArenaHolder _lobbyArenaHolder;
		private readonly ILobbyService _lobbyService;
		private readonly IGameIconProvider _gameIconProvider;

		public InitLobbyArenaOperation(IOperationContext context, ILobbyArenaHolder lobbyArenaHolder, ILobbyService lobbyService, IGameIconProvider gameIconProvider) : base(context)
		{
			_lobbyArenaHolder = lobbyArenaHolder;
			_lobbyService = lobbyService;
			_gameIconProvider = gameIconProvider;
		}

		public override string BatchCommandName => "game.getGameConfig";

		protected override async Task InternalExecute()
		{
			GameConfigDTO lobbyArena = await _lobbyService.GetLobbyArena().ConfigureAwait(false);
			_lobbyArenaHolder.Lobby = lobbyArena;
			// This call must follow the assignment above, because the games to download are read
			// back from the holder and not from the fetched config.
			StartLoadingIcons();
		}

		private void StartLoadingIcons()
		{
			// ToList enumerates the games once, so both download calls receive the same list.
			var machines = _lobbyArenaHolder.AllRoomsGames().ToList();
			_gameIconProvider.StartIconDownloads(machines);
			_gameIconProvider.StartVideoDownloads(machines);
		}
	}
}
