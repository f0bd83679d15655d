/*
 * Shows an anticipation scene over a reel when the reel to its left holds a connected symbol. It
 * removes the scene when that reel stops or when symbols are cleared. AnticipationAction checks
 * the config and the connection, then returns a timed sequence. That sequence waits until no other
 * anticipation node is in use, loads the scene, attaches it under the reel's placeholder and
 * records it in _usedNodes. ClearUsedScene, hooked to the engine's reel-stop event in the
 * constructor, and ClearSymbols empty that same dictionary, so a new scene is attached only after
 * the earlier one has been removed.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184 {
  using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
  internal class Game184AnticipationAnimationProvider : AnticipationAnimationProvider {
    private readonly IHierarchicContentManager _additionalContentManager;
    /// <summary>
    /// True only when the first special-symbol group marked "ConnectedSymbols" in the current
    /// response has a position on the given reel; a missing group or null positions give false.
    /// </summary>
    private bool HasConnection(int reel) {
      var connectedSymbol = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "ConnectedSymbols").FirstOrDefault();
      return connectedSymbol?.Positions?.Any(position => _reelsEngine.GetReelByPosition(position!.Value) == reel) == true;
    }

    /// <summary>
    /// Anticipation nodes currently attached, keyed by view reel index; filled by the sequence in
    /// AnticipationAction and emptied by ClearUsedScene and ClearSymbols.
    /// </summary>
    private Dictionary<int, Node> _usedNodes = new();

    public Game184AnticipationAnimationProvider(ServiceContainer serviceContainer, IHierarchicContentManager additionalContentManager) : base(serviceContainer, additionalContentManager, false, false) {
      _gameResourceProvider = serviceContainer.GetService<IGameResourcesProvider>();
      _reelsEngine = serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
      _anticipationConfig = serviceContainer.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
      _reelSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel as ReelEngine.DefaultGame.GameComponents.ReelSoundModel;
      _additionalContentManager = additionalContentManager;
      // Each reel stop removes the anticipation node stored under that reel number, if there is
      // one.
      _reelsEngine.ReelStoped += ClearUsedScene;
    }

    public override AbstractAction AnticipationAction(int reel) {
      // Works in view-reel indices, so a partial reel uses the key and placeholder of the reel it
      // is placed on.
      reel = GetViewReelsReel(reel);
      if (HasAnticipationForReel(reel)) {
        return new EmptyIntervalAction(0);
      }
      var currentConfig = GetAnticipationConfig();
      // Anticipation runs only on reels listed in the first anticipation-reel set, and only when
      // reel - 1 holds a connected symbol; e.g. for reel 3 a connected position on reel 2 is
      // needed.
      if (currentConfig?.AnticipationReels == null || currentConfig.AnticipationReels.Length == 0 || !currentConfig.AnticipationReels[0].Contains(reel) || !HasConnection(reel - 1)) {
        return new EmptyIntervalAction(0);
      }
      // The wait on an empty _usedNodes delays the new scene until the previous one has been
      // cleared, which also keeps the Add below from meeting an existing key.
      return new SequenceAction(
        new EmptyIntervalAction(currentConfig.ContinueDurationNotAnticipating),
        new ConditionIntervalAction(() => _usedNodes.Count == 0),
        new FuncIntervalAction(() => {
          var node = _additionalContentManager.Load<Node>($"anticipator_1.scene");
          var slotNode = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_1_{reel}");
          slotNode.AddChild(node);
          _usedNodes.Add(reel, node);
          // The acceleration sound starts only for the first reel of the anticipation set, so
          // later reels in the same spin don't restart it.
          if (reel == currentConfig.AnticipationReels[0][0]) {
            _reelSoundModel.ReelAccelerationSound.Play("start");
          }

          node.StateMachine.SwitchToState("anim");
        }),
        new EmptyIntervalAction(currentConfig.ContinueDurationAnticipating)
      );
    }


    /// <summary>
    /// Partial reels from Game184ReelsConfig map to their placement index; any other reel number is
    /// returned unchanged.
    /// </summary>
    private int GetViewReelsReel(int reel) {
      if (Game184ReelsConfig.PartialReelsByReel.TryGetValue(reel, out var partialReel)) {
        return partialReel.PartialReelPlacementIndex;
      }

      return reel;
    }
    
    /// <summary>
    /// Detaches every stored node, resets it to the default state and disposes it, then empties the
    /// dictionary so the next spin starts with no anticipation in use.
    /// </summary>
    public override void ClearSymbols() {
      foreach (var tNode in _usedNodes.Values) {
        tNode.Parent.RemoveChild(tNode, ComponentRemoveMode.Remove);
        tNode.StateMachine.SwitchToState("default");
        tNode.Dispose();
      }

      _usedNodes.Clear();
    }

    
    private bool HasAnticipationForReel(int reel) {
      return _usedNodes.ContainsKey(reel);
    }

    /// <summary>
    /// Same teardown as ClearSymbols, but for one reel; a stop on a reel with no stored node does
    /// nothing.
    /// </summary>
    private void ClearUsedScene(int reel) {
      if (_usedNodes.TryGetValue(reel, out var tNode)) {
        tNode.Parent.RemoveChild(tNode, ComponentRemoveMode.Remove);
        tNode.StateMachine.SwitchToState("default");
        tNode.Dispose();
        _usedNodes.Remove(reel);
      }
    }
    
    /// <summary>
    /// During free spins, except on the "started" event, the config named after the free-spins set
    /// replaces the default one; if no named config exists, the default is used.
    /// </summary>
    protected virtual ReelEngine.GameConfig.IAnticipationConfig GetAnticipationConfig() {
      if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
        var name = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
        if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") {
          //Используем конфиг предыдущих наборов, так как конфиг привязан к группе в текущем ответе, а анимация анимирует предыдущую группу
          name = _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name;
        }
        var gameConfig = Container.GetService<IGameConfigProvider>().GameConfig;
        var config = gameConfig.GetNamedConfig(name);
        return config == null ? _anticipationConfig : config.AnticipationConfig;
      }
      return _anticipationConfig;
    }
  }
}
