/*
 * Refreshes the user's balance by fetching user info from the lobby service, storing it in the
 * user info holder, then resuming the balance updater. The steps run in that order: fetch, store,
 * resume.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.UserService.Dto;
using MetroLog;

namespace Solrivex.Common.Services
{
    public class BalanceRefreshService : IBalanceRefreshService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BalanceRefreshService");

        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ILobbyService _lobbyService;
        private readonly IBalanceUpdater _balanceUpdater;

        public BalanceRefreshService(IUserInfoHolder userInfoHolder, ILobbyService lobbyService, IBalanceUpdater balanceUpdater)
        {
            _userInfoHolder = userInfoHolder;
            _lobbyService = lobbyService;
            _balanceUpdater = balanceUpdater;
        }

        public async Task RefreshBalance()
        {
            DetailedUserInfoDTO res = await _lobbyService.GetUserInfo().ConfigureAwait(false);
            // A null result is only logged; it is still passed to UpdateUserInfo and the updater
            // is still resumed.
            if(res == null)
                Log.Error("GetUserinfo returned null");
            
            await _userInfoHolder.UpdateUserInfo(res).ConfigureAwait(false);
            _balanceUpdater.ResumeUpdate(false);
        }
    }
}
