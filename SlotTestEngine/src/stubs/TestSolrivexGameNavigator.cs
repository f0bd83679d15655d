/*
 * Runs machine sessions for the simulator. StartMachine opens a counter section and a child
 * context on the game's root context, then runs game operations one after another, following each
 * GoToMachineGameResult to its target machine while CanStartMachine accepts it. The
 * _startingMachine flag is raised for the length of StartMachine so that LoadingMachine runs the
 * registered startup handlers once per call. UnloadingMachine runs their unloading hooks only when
 * the finished operation leads to a startable machine. CurrentGameOperation is set only while an
 * operation runs and backs activation and the action scheduler; the separate _currentGameOperation
 * field backs ActiveMachine and GoToLobby.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Util;
using Solrivex.Machines;
using Solrivex.Machines.Slots;
using Solrivex.Network.Api.Game.Dto;

namespace SlotTestEngine.stubs
{
    internal class TestSolrivexGameNavigator : IGameNavigator, IAppState
    {
        private readonly SlotGame _game;
        private GameOperation _currentGameOperation;
        private readonly IMachineManager _machineManager;
        private readonly IMachineDownloader _machineDownloader;
        private readonly IUserInfoHolder _userInfo;
        private readonly IDeviceInfoProvider _deviceInfo;
        private readonly IApplicationInfo _appInfo;

        public TestSolrivexGameNavigator(SlotGame game, IMachineManager machineManager,
            IMachineDownloader machineDownloader, IUserInfoHolder userInfo,
            IDeviceInfoProvider deviceInfo, IApplicationInfo appInfo)
        {
            _game = game;
            _machineManager = machineManager;
            _machineDownloader = machineDownloader;
            _userInfo = userInfo;
            _deviceInfo = deviceInfo;
            _appInfo = appInfo;
        }
        /// <summary>
        /// Reads _currentGameOperation, not CurrentGameOperation, so it reports null once GoToLobby
        /// has cleared that field.
        /// </summary>
        public Machine ActiveMachine => _currentGameOperation?.MachineInfo;
        /// <summary>
        /// Assigned only while StartOperation is awaited in StartMachine's loop and reset in a
        /// finally, so between sessions it is null.
        /// </summary>
        public GameOperation CurrentGameOperation { get; private set; }

        /// <summary>
        /// Handlers run in registration order, and one registered twice runs twice.
        /// </summary>
        private readonly List<IGameStartupHandler> _gameStartupHandlers = new List<IGameStartupHandler>();
        public void RegisterGameStartupHandler(IGameStartupHandler gameStartupHandler)
        {
            _gameStartupHandlers.Add(gameStartupHandler);
        }

        public void UnregisterGameStartupHandler(IGameStartupHandler gameStartupHandler)
        {
            // FirstOrDefault matches by reference equality; an unregistered handler gives null,
            // which Remove does not find, so the list is unchanged. Only the first occurrence
            // goes, so a duplicate registration needs two calls.
            _gameStartupHandlers.Remove(_gameStartupHandlers.FirstOrDefault(c => c == gameStartupHandler));
        }


        public async Task LoadingMachine(GameOperation gameOperation)
        {
            // The flag is cleared before the first await, so a chained machine in the same
            // StartMachine call, or a repeated LoadingMachine, skips the loading hooks. Each
            // handler is awaited before the next one starts.
            if (_startingMachine)
            {
                _startingMachine = false;
                foreach (var gameStartupHandler in _gameStartupHandlers)
                {
                    await gameStartupHandler.HandleGameLoading().ConfigureAwait(continueOnCapturedContext: false);
                }
            }
        }

        public async Task UnloadingMachine(GameOperation gameOperation)
        {
            // Unloading hooks run only when the finished operation asks for another machine that
            // CanStartMachine accepts. A return to the lobby, or a refused target, leaves them
            // unrun.
            if (gameOperation.IsCompleted && (gameOperation.ResultTask.Result is GoToMachineGameResult) && CanStartMachine(((GoToMachineGameResult)gameOperation.ResultTask.Result).TargetMachine))
            {
                foreach (var gameStartupHandler in _gameStartupHandlers)
                {
                    await gameStartupHandler.HandleGameUnloading().ConfigureAwait(continueOnCapturedContext: false);
                }
            }
        }

        public async Task GoToLobby()
        {
            // Cancelling the context stops the running operation. Clearing the reference makes
            // ActiveMachine report null afterwards.
            if (_currentGameOperation != null)
            {
                _currentGameOperation.Context.Cancel();
                _currentGameOperation = null;
            }
        }

        /// <summary>
        /// The simulator's game operation runs without a lobby, so there are no in-app parameters
        /// to hand on.
        /// </summary>
        Task<GameResult> IGameNavigator.StartMachine(Machine machine, Dictionary<string, object> inAppParams)
        {
            return StartMachine(machine);
        }

        public void CompleteGame(GameResult gameResult)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A precompiled machine passes without further checks. Otherwise every condition must
        /// hold, and they are evaluated left to right with short-circuiting, so checks after the
        /// first failure are not run. force is not read.
        /// </summary>
        public bool CanStartMachine(Machine machine, bool force = false)
        {
            if (_machineManager.IsPrecompiled(machine))
            {
                return true;
            }
            var canStartMachine =
                _machineDownloader.IsGameReady(machine)
                    && _machineDownloader.ChekMachinePack(machine)
                    && GameIds.IsGameCodeExists(machine.Id)
                    && AvailableForCurrentLevel(machine)
                    && AvailableForCurrentVersion(machine)
                    && !machine.IsComingSoon()
                    && !machine.IsMaintenance()
                    && !machine.IsUpdateRequired();
            return canStartMachine;
        }

        public bool AvailableForCurrentVersion(Machine machine)
        {
            var machineVersion = machine.ClientVersion;
            // A machine with no ClientVersion is open to any app version. Otherwise the app
            // version must be at least the required one.
            return !machineVersion.HasValue || _appInfo.GetAppVersion() >= machineVersion.Value;
        }

        public bool AvailableForCurrentLevel(Machine machine)
        {
            // Featured machines skip the level gate entirely.
            if (machine.IsFeatured())
            {
                return true;
            }
            var machineLevel = machine.AvailableFromLevel;
            // With AvailableFromLevel 10, a user at level 9 is refused and one at level 10 is
            // allowed; no value means any level.
            return !machineLevel.HasValue || (_userInfo.User.Level >= machineLevel.Value);
        }

        public Task GoToLobby(LobbyPosition position = LobbyPosition.Games)
        {
            throw new NotImplementedException();
        }

        public async Task<GameResult> StartMachine(Machine machine)
        {
            GameResult result;
            try
            {
                IDisposable section;
                IOperationContext gameOperationContext;
                // Raised before the child context starts so that LoadingMachine, called while the
                // first operation loads, runs the startup handlers. The outer finally lowers it
                // even if starting throws.
                _startingMachine = true;
                // Both using blocks dispose the context and then the section when the loop returns
                // or an exception escapes.
                using (section = _game.RootContext.StartChildCounterSection())
                using (gameOperationContext = await _game.RootContext.StartChildContext().ConfigureAwait(continueOnCapturedContext: false))
                {
                    // A session that is cancelled or not completed leaves this default result, or
                    // the previous session's result. Machine is then cleared, so the loop ends.
                    result = new BackToLobbyGameResult();
                    do
                    {
                        GameOperation gameOperation;
                        try
                        {
                            // On the first pass machine is the argument; on later passes it is the
                            // previous session's target.
                            CurrentGameOperation = gameOperationContext.InitOperation<GameOperation>(machine);
                            gameOperation = await gameOperationContext.StartOperation(CurrentGameOperation).ConfigureAwait(continueOnCapturedContext: false);
                        }
                        finally
                        {
                            CurrentGameOperation = null;
                        }
                        // Trace: machine A returns GoToMachine(B) and B passes CanStartMachine, so
                        // the loop runs B. B returns GoToMachine(C) and C fails, so the result
                        // becomes BackToLobbyGameResult(Games, C) and the loop ends. A faulted
                        // task also passes this test, and reading Result then throws out through
                        // the using blocks.
                        if (gameOperation.ResultTask.IsCompleted && !gameOperation.ResultTask.IsCanceled)
                        {
                            result = gameOperation.ResultTask.Result;
                            if (result is GoToMachineGameResult)
                            {
                                machine = ((GoToMachineGameResult)result).TargetMachine;
                                if (!CanStartMachine(machine))
                                {
                                    result = new BackToLobbyGameResult(LobbyPosition.Games, machine);
                                    machine = null;
                                }
                            }
                            else
                            {
                                // Any other completed result ends the chain and is returned as it
                                // is.
                                machine = null;
                            }
                        }
                        else
                        {
                            // A cancelled or unfinished session keeps the earlier result.
                            machine = null;
                        }
                    }
                    while (machine != null);
                    return result;
                }
            }
            finally
            {
                _startingMachine = false;
            }
        }
        private bool _startingMachine;
        #region Events
        /// <summary>
        /// These events start with an empty handler, so raising them with no subscribers does not
        /// throw. StartedMachine has none, so it is null until someone subscribes.
        /// </summary>
        public event Action<Machine> StartingMachine = param0 => { };
        public event Action<Machine> MachinePreloader = param0 => { };
        public event Action<Machine> LeavingMachine = param0 => { };
        public event Action<Machine> StartedMachine;
        public event Action<string> MachineStarted = param0 => { };
        public event Action<Machine> BackToLobby = param0 => { };

        event System.Action IAppState.BackToLobby
        {
            add
            {
                throw new System.NotImplementedException();
            }

            remove
            {
                throw new System.NotImplementedException();
            }
        }

        private void OnBackToLobbyClicked(Machine machine, GameOperation startedGameOperation)
        {
            BackToLobby(machine);
            _currentGameOperation = null;
        }

        private void OnPreloaderShown(Machine machine, GameOperation startedGameOperation)
        {
            if (_currentGameOperation != null)
            {
                _currentGameOperation.Context.Cancel();
            }
            _currentGameOperation = startedGameOperation;
            MachinePreloader(machine);
        }
        #endregion

        /// <summary>
        /// Outside a running session CurrentGameOperation is null, so these calls do nothing.
        /// </summary>
        public void DeactivateGame()
        {
            CurrentGameOperation?.DeactivateGame();
        }

        public void ActivateGame()
        {
            CurrentGameOperation?.ActivateGame();
        }

        /// <summary>
        /// Returns null between sessions, for the same reason.
        /// </summary>
        public IGameActionsScheduler GetActionScheduler()
        {
            return CurrentGameOperation;
        }

        /// <summary>
        /// A plain settable flag that nothing in this class reads.
        /// </summary>
        public bool IsDisposing { get; set; }

        /// <summary>
        /// The simulator shows no lobby operation over the running machine, so its sound stays
        /// where it is.
        /// </summary>
        public void MoveActiveMachineSoundToOperation(OperationBase operation)
        {
        }

        /// <summary>
        /// Also empty: the sound stays with the running machine.
        /// </summary>
        public void MoveActiveMachineSoundToGameOperation()
        {
        }
    }
}
