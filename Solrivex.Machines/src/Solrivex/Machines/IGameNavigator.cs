/*
 * Declares checks on whether a machine can start (CanStartMachine and the version and level
 * availability), starting a machine as a task that yields a GameResult, the active machine and
 * current operation, and loading and unloading tasks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Machines
{
    /// <summary>
    /// Starts machines, tells whether a machine can start, and follows the running game.
    /// </summary>
    public interface IGameNavigator
    {
        event Action<string> MachineStarted;

        Machine ActiveMachine { get; }

        GameOperation CurrentGameOperation { get; }

        bool CanStartMachine(Machine machine, bool force = false);

        bool AvailableForCurrentVersion(Machine machine);

        bool AvailableForCurrentLevel(Machine machine);

        Task<GameResult> StartMachine(Machine machine, Dictionary<string, object> inAppParams = null);

        void CompleteGame(GameResult gameResult);

        /// <summary>
        /// Handlers registered here are IGameStartupHandler instances, each with a loading hook and
        /// an unloading hook.
        /// </summary>
        void RegisterGameStartupHandler(IGameStartupHandler gameStartupHandler);

        void UnregisterGameStartupHandler(IGameStartupHandler gameStartupHandler);

        Task LoadingMachine(GameOperation gameOperation);

        Task UnloadingMachine(GameOperation gameOperation);
    }
}
