/*
 * App-level state: the active machine, events for a machine start and a return to lobby, game
 * completion, activate and deactivate, the game action scheduler, a settable disposing flag and
 * moving machine sound between operations.
 */
using System;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Common
{
    public interface IAppState
    {
        Machine ActiveMachine { get; }

        event Action<Machine> StartedMachine;

        event Action BackToLobby;

        void CompleteGame(GameResult gameResult);

        void DeactivateGame();

        void ActivateGame();

        IGameActionsScheduler GetActionScheduler();

        bool IsDisposing { get; set; }

        void MoveActiveMachineSoundToOperation(OperationBase operation);

        void MoveActiveMachineSoundToGameOperation();
    }
}
