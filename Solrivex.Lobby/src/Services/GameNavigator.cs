/*
 * Runs slot machine sessions started from the lobby. StartMachine loops, running each machine in a
 * fresh child operation context and holding the live GameOperation in CurrentGameOperation while
 * it runs. It follows GoToMachineGameResult redirects until a result sends the player back to the
 * lobby. CanStartMachine gates both that redirect and UnloadingMachine's choice to raise
 * BackToLobby, so the two stay in agreement. Bets, activation, sound moves and disposal are
 * forwarded to the current operation and do nothing when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Util;
using Solrivex.Features.SkipAutoSpins;
using Solrivex.Lobby.Common;
using Solrivex.Machines;
using Solrivex.Machines.Slots;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Lobby.Services {
  public class GameNavigator : IGameNavigator, IBetsUpdater, IGameAvailabilityCheck, IAppState, IDisposable, Solrivex.Common.Services.IAsyncDisposable, IAutoSpinDetermine {
    #region Delegates

    /// <summary>
    /// Walks from the current operation to its service container, then its state machine provider,
    /// then the state machine; a null at any of these steps yields false, and two of those gaps log
    /// a warning.
    /// </summary>
    public bool IsAutoSpin()
    {
      var operation = CurrentGameOperation;
      if (operation == null)
      {
        return false;
      }

      var localLocatorInitializer = operation.SlotServiceContainer;
      if (localLocatorInitializer == null)
      {
        Log.Warn("slotServiceContainer is null. popup can not be closed automatically", null);
        return false;
      }

      var stateMachineProvider = localLocatorInitializer.GetService<IGameStateMachineProvider>();
      if (stateMachineProvider == null)
      {
        Log.Warn("gameStateMachineProvider is null. popup can not be closed automatically", null);
        return false;
      }

      var gameStateMachine = stateMachineProvider.GameStateMachine;
      if (gameStateMachine == null)
      {
        return false;
      }

      // A missing CurrentResponse leaves isFreeSpins null, which counts as not free spins.
      bool? isFreeSpins = gameStateMachine.CurrentResponse?.IsFreeSpins;
      return gameStateMachine.IsAutoSpins || isFreeSpins.GetValueOrDefault(false);
    }

    /// <summary>
    /// Starting each event with an empty handler lets it be raised without a null check when nobody
    /// has subscribed.
    /// </summary>
    public event Action<string> MachineStarted = c => { };

    /// <summary>
    /// Nesting depth of DeactivateGame calls; ActivateGame reactivates the game only once this
    /// drops back to zero.
    /// </summary>
    private int _counter;
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GameNavigator>();

    public event Action<Machine> StartedMachine = c => { };

    public event Action BackToLobby = () => { };

    #endregion

    private readonly SolrivexGame _game;
    private readonly IMachineManager _machineManager;
    private readonly IMachineDownloader _machineDownloader;
    private readonly IUserInfoHolder _userInfo;
    private readonly IApplicationInfo _appInfo;
    private readonly IConnectionTypeProvider _connectionTypeProvider;
    private readonly ILobbyArenaHolder _lobbyArenaHolder;
    private readonly IOrientationConfiguration _orientationConfiguration;
    private readonly IClientProperties _clientProperties;

    public GameNavigator(
      SolrivexGame game,
      IMachineManager machineManager,
      IMachineDownloader machineDownloader,
      IUserInfoHolder userInfo,
      IApplicationInfo appInfo,
      IConnectionTypeProvider connectionTypeProvider,
      ILobbyArenaHolder lobbyArenaHolder,
      IOrientationConfiguration orientationConfiguration,
      IClientProperties clientProperties) {
      _game = game;
      _machineManager = machineManager;
      _machineDownloader = machineDownloader;
      _userInfo = userInfo;
      _appInfo = appInfo;
      _connectionTypeProvider = connectionTypeProvider;
      _lobbyArenaHolder = lobbyArenaHolder;
      _orientationConfiguration = orientationConfiguration;
      _clientProperties = clientProperties;
    }

    public GameOperation CurrentGameOperation { get; protected set; }

    /// <summary>
    /// The property pattern is true both when there is no operation and when it has completed, so
    /// either case gives null.
    /// </summary>
    public Machine ActiveMachine => CurrentGameOperation is not { IsCompleted: false } ? null : CurrentGameOperation.MachineInfo;

    public bool CanStartMachine(Machine machine, bool force) {
      // Maintenance and coming-soon machines are rejected first, even if they are precompiled.
      if (machine.IsMaintenance() || machine.IsComingSoon()) {
        return false;
      }

      if (IsPrecompiled(machine)) {
        return true;
      }

      // A machine that shares resources with the running one is accepted without the download and
      // level checks.
      if (CurrentGameOperation?.MachineInfo != null && machine != null && MachineManager.GetResourcesMachineId(CurrentGameOperation.MachineInfo) == MachineManager.GetResourcesMachineId(machine)) {
        return true;
      }

      // Otherwise the machine needs a ready download, a valid pack and known game code. The level
      // gate can be bypassed by the featured flags, force, or the high roller game or bank. The
      // machine must also pass the version and update checks. Example: a level 5 user, a machine
      // from level 10, not featured, not high roller and force false gives false; with force true
      // the level gate passes.
      if (!IsGameReady(machine) || !_machineDownloader.ChekMachinePack(machine) || !IsGameCodeExists(machine) ||
          !((AvailableForCurrentLevel(machine) || machine.IsFeatured() || machine.IsFeaturedQuietly()) || force || _lobbyArenaHolder.IsHighRollerGame(machine.Id) || _lobbyArenaHolder.IsHighRollerBank(machine.Id)) ||
          !(AvailableForCurrentVersion(machine) && !machine.IsComingSoon() && !machine.IsMaintenance() && !machine.IsUpdateRequired())) {
        return false;
      }

      return true;
    }

    public bool IsPrecompiled(Machine machine) {
      return _machineManager.IsPrecompiled(machine);
    }

    public bool IsGameReady(Machine machine) {
      return _machineDownloader.IsGameReady(machine);
    }

    public bool IsGameCodeExists(Machine machine) {
      return GameIds.IsGameCodeExists(machine.Id);
    }

    public bool AvailableForCurrentVersion(Machine machine) {
      // A machine without a ClientVersion has no minimum app version.
      if (!machine.ClientVersion.HasValue) {
        return true;
      }

      var currentVersion = _appInfo.GetAppVersion();

      return currentVersion >= machine.ClientVersion.Value;
    }

    public bool AvailableForCurrentLevel(Machine machine) {
      if (machine.IsFeatured() || machine.IsFeaturedQuietly()) {
        return true;
      }

      if (machine.AvailableFromLevel == null) {
        return true;
      }

      // Example: user level 12 against AvailableFromLevel 10 gives true; user level 9 gives false.
      return _userInfo.User.Level >= machine.AvailableFromLevel.Value;
    }

    public void CompleteGame(GameResult gameResult) {
      if (CurrentGameOperation != null) {
        CurrentGameOperation.Complete(gameResult);
      }
    }

    public void UpdateBets() {
      GameOperation operation = CurrentGameOperation;
      if (operation != null) {
        operation.UpdateBets();
      }
    }

    public void DeactivateGame() {
      // The counter is incremented even when no operation exists, so every call still needs a
      // matching ActivateGame.
      Interlocked.Increment(ref _counter);
      GameOperation operation = CurrentGameOperation;
      if (operation != null) {
        CurrentGameOperation.DeactivateGame();
      }
    }

    public void ActivateGame() {
      // Example: two DeactivateGame calls leave the counter at 2; the first ActivateGame brings it
      // to 1 and returns, and the second brings it to 0 and reactivates the game.
      int counter = Interlocked.Decrement(ref _counter);
      if (counter > 0) {
        return;
      }

      // Resetting to zero clamps a negative count left by surplus ActivateGame calls, so a single
      // later DeactivateGame pauses the game again.
      _counter = 0;
      GameOperation operation = CurrentGameOperation;
      if (operation != null) {
        CurrentGameOperation.ActivateGame();
      }
    }

    /// <summary>
    /// The operation serves as its own scheduler, but only while it is still running.
    /// </summary>
    public IGameActionsScheduler GetActionScheduler() {
      GameOperation operation = CurrentGameOperation;
      if (operation == null || operation.IsCompleted) {
        return null;
      }

      return operation;
    }

    public bool IsDisposing { get; set; }

    /// <summary>
    /// Moves the game's sound node out of its sound container and under the root view of the given
    /// operation. The move is marshalled onto that root so the scene graph is changed through it.
    /// </summary>
    public void MoveActiveMachineSoundToOperation(OperationBase operation) {
      GameOperation currentGameOperation = CurrentGameOperation;
      if (currentGameOperation != null) {
        IGameResourcesProvider resourcesProvider = currentGameOperation.SlotServiceContainer.GetService<IGameResourcesProvider>();
        var soundNode = resourcesProvider?.SoundNode;
        var soundNodeContainer = resourcesProvider?.SoundContainer;
        if (soundNode != null && soundNodeContainer != null) {
          operation.Context.ViewContext.Root.MarshalAsync(() => {
            soundNodeContainer.RemoveChild(soundNode);
            operation.Context.ViewContext.Root.AddChild(soundNode);
          });
        }
      }
    }

    /// <summary>
    /// Reverses the move above, detaching the sound node from whatever parent currently holds it
    /// and returning it to the game's sound container.
    /// </summary>
    public void MoveActiveMachineSoundToGameOperation() {
      GameOperation currentGameOperation = CurrentGameOperation;
      if (currentGameOperation != null) {
        IGameResourcesProvider resourcesProvider = currentGameOperation.SlotServiceContainer.GetService<IGameResourcesProvider>();
        var soundNode = resourcesProvider?.SoundNode;
        var soundNodeContainer = resourcesProvider?.SoundContainer;
        if (soundNode != null && soundNodeContainer != null) {
          currentGameOperation.Context.ViewContext.Root.MarshalAsync(() => {
            soundNode.Parent.RemoveChild(soundNode);
            soundNodeContainer.AddChild(soundNode);
          });
        }
      }
    }

    public ILobbyController Lobby { get; set; }

    public virtual async Task<GameResult> StartMachine(Machine machine, Dictionary<string, object> inAppParams = null) {
      Machine targetMachine = machine;
      try {
        // Marks that the next LoadingMachine call is the first load for this request; the outer
        // finally clears it even on failure.
        _startingMachine = true;
        // The default result makes a cancelled or unfinished operation return to the lobby.
        GameResult result = new BackToLobbyGameResult();
        do {
          using (_game.RootContext.StartChildCounterSection()) {
            using (IOperationContext childContext = await _game.RootContext.StartChildContext(true).ConfigureAwait(false)) {
              GameOperation operation;
              try {
                CurrentGameOperation = childContext.InitOperation<GameOperation>(targetMachine, Lobby, inAppParams);
                CurrentGameOperation.TestLogReceived += OnTestLogReceived;
                MachineStarted(targetMachine.Id);

                // The client property lists machine ids, separated by commas, that run in
                // portrait; a built-in default list applies when the property is absent.
                var portraitMachinesString = _clientProperties.Get("features.verticalSlots.list", "905");
                var portraitMachines = portraitMachinesString.Split(',').ToList();
                if (portraitMachines.Contains(targetMachine.Id)) {
                 _orientationConfiguration.IsPortrait = true;
                }

                operation = await childContext.StartOperation(CurrentGameOperation).ConfigureAwait(false);
              }
              finally {
                // Runs whether the operation finished or threw. It restores landscape,
                // unsubscribes and clears CurrentGameOperation, so nothing reports a running game
                // between passes.
                _orientationConfiguration.IsPortrait = false;
                if (CurrentGameOperation != null) {
                  CurrentGameOperation.TestLogReceived -= OnTestLogReceived;
                }

                CurrentGameOperation = null;
              }

              // Only a completed, non-cancelled task's result is read; anything else ends the loop
              // with the current result.
              if (operation.ResultTask.IsCompleted && !operation.ResultTask.IsCanceled) {
                result = operation.ResultTask.Result;
                if (result is GoToMachineGameResult goToMachineGameResult) {
                  targetMachine = goToMachineGameResult.TargetMachine;
                  var force = goToMachineGameResult.Force;
                  // When a redirect target cannot start, the result sends the player to the lobby
                  // position that matches the machine. If the machine is not yet downloaded and
                  // the connection type is known, a download starts, and the machine and force
                  // flag are recorded on the result.
                  if (!CanStartMachine(targetMachine, force)) {
                    var targetLobbyPosition = _lobbyArenaHolder.IsHighRollerGame(targetMachine.Id) ? LobbyPosition.HighRollersRoom : LobbyPosition.Games;
                    result = new BackToLobbyGameResult(targetLobbyPosition, targetMachine);
                    if (!_machineDownloader.IsGameReady(targetMachine) && _connectionTypeProvider.ConnectionType != ConnectionType.Unknown) {
                      _machineDownloader.DownloadMachine(targetMachine);
                      ((BackToLobbyGameResult)result).DownloadMachine = targetMachine;
                      ((BackToLobbyGameResult)result).ForceStartAfterDownload = force;
                    }

                    // Clearing the target ends the loop, so the lobby result is returned.
                    targetMachine = null;
                    continue;
                  }
                }
                else {
                  targetMachine = null;
                }
              }
              else {
                targetMachine = null;
              }

              // Jumps to the loop condition; a non-null target starts the redirected machine in a
              // new child context.
              continue;
            }
          }
        } while (targetMachine != null);

        return result;
      }
      finally {
        _startingMachine = false;
      }
    }

    #region startup game machine handlers

    private bool _startingMachine;
    private IGameStartupHandler _gameStartupHandler;

    /// <summary>
    /// Only one handler is held, and registering replaces any earlier one.
    /// </summary>
    public void RegisterGameStartupHandler(IGameStartupHandler gameStartupHandler) {
      _gameStartupHandler = gameStartupHandler;
    }

    public void UnregisterGameStartupHandler(IGameStartupHandler gameStartupHandler) {
      // Clears the handler whatever argument is passed.
      _gameStartupHandler = null;
    }

    /// <summary>
    /// StartedMachine fires on every load. The startup handler runs only on the first load after
    /// StartMachine begins, because the flag is cleared here, so redirected machines in the same
    /// call do not trigger it again.
    /// </summary>
    public async Task LoadingMachine(GameOperation gameOperation) {
      StartedMachine(gameOperation.MachineInfo);

      if (_startingMachine) {
        _startingMachine = false;

        var handler = _gameStartupHandler;
        if (handler != null) {
          await handler.HandleGameLoading().ConfigureAwait(false);
        }
      }
    }

    public async Task UnloadingMachine(GameOperation gameOperation) {
      // A completed operation whose result is a startable GoToMachineGameResult counts as a
      // redirect. In that case BackToLobby and the unloading handler are skipped, because
      // StartMachine will go on to start the target.
      var isRedirected = gameOperation.IsCompleted && gameOperation.ResultTask.Result is GoToMachineGameResult &&
                         CanStartMachine(((GoToMachineGameResult)gameOperation.ResultTask.Result).TargetMachine,
                           ((GoToMachineGameResult)gameOperation.ResultTask.Result).Force);
      if (!isRedirected) {
        BackToLobby();
        var handler = _gameStartupHandler;
        if (handler != null) {
          await handler.HandleGameUnloading().ConfigureAwait(false);
        }
      }
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Starts DestroyGame without waiting for it. DisposeAsync awaits the same teardown before
    /// clearing the operation.
    /// </summary>
    public void Dispose() {
      IsDisposing = true;
      if (CurrentGameOperation != null) {
        Log.Trace("Before machine cleanup");
        CurrentGameOperation.DestroyGame();
        CurrentGameOperation = null;
        Log.Trace("After machine cleanup");
      }
    }

    public async Task DisposeAsync() {
      IsDisposing = true;
      if (CurrentGameOperation != null) {
        Log.Trace("Before machine cleanup");
        await CurrentGameOperation.DestroyGame().ConfigureAwait(false);
        CurrentGameOperation = null;
        Log.Trace("After machine cleanup");
      }
    }

    private void OnTestLogReceived(string log) {
    }

    #endregion
  }
}
