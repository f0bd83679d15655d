/*
 * Startup step that queues game downloads. Every game in all lobby rooms is checked, and each one
 * that is not precompiled and reports that it needs an update is redownloaded. After that, the
 * level-up service downloads content for the next level. The work starts synchronously and a
 * completed task is returned.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.Login.Initialization
{
    public class InitMachinesDownloadsOperation : AsyncOperationBase
    {
        private readonly IMachineController _machineController;
        private readonly ILobbyArenaHolder _lobbyHolder;
        private readonly ILevelUpService _unlockService;

        public InitMachinesDownloadsOperation(IOperationContext context, IMachineController machineController, ILobbyArenaHolder lobbyHolder, ILevelUpService unlockService) : base(context)
        {
            _machineController = machineController;
            _lobbyHolder = lobbyHolder;
            _unlockService = unlockService;
        }

        protected override Task InternalExecute()
        {
            foreach (var machine in _lobbyHolder.AllRoomsGames())
            {
                // The precompiled check runs first, so IsGameNeedUpdate is never asked about
                // precompiled games.
                if (!_machineController.IsPrecompiled(machine) && _machineController.IsGameNeedUpdate(machine))
                    _machineController.StartRedownload(machine);
            }

            _unlockService.DownloadForNextLevel();
            return Task.FromResult(VoidType.Value);
        }
    }
}
