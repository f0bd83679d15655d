/*
 * Builds the per-reel anticipation action for a game whose anticipation can also run during free
 * spins. For each reel it records which tracked symbols landed there. For every symbol that can
 * still win, it assembles scene, background, acceleration, sound and timing actions aimed at the
 * next reel, and returns one symbol's set behind a wait for the current reel to turn or stop.
 * State held in the base class (_symbols, _acceleratedReels) carries icon counts and accelerated
 * reels from one call to the next, so each call builds on what earlier reels recorded.
 * IsWinPossible decides feasibility by weighing the special icons seen so far against the reels
 * still configured for anticipation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.NetAPI;
using IAnticipationConfig = ReelEngine.GameConfig.IAnticipationConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187 { 
  internal class Game187NoStbAnticipationProviderWithFSSupport : NoStbAnticipationProviderWithFSSupport {
    public Game187NoStbAnticipationProviderWithFSSupport(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true, bool skipAcceleration = false, Dictionary<int, int> iconMap = null) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound, skipAcceleration, iconMap) {
    }
    
    public override AbstractAction AnticipationAction(int reel) {
      var config = GetAnticipationConfig();
      // Nothing is built unless at least one tracked symbol can still win from this reel and the
      // base class allows display; otherwise all anticipator sounds are stopped.
      if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay()) {
        var symbols = _symbols.Where(arg => IsWinPossible(arg.Key, reel)).ToList();
        foreach (var symbolId in symbols) {
          if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolId.Key)) {
            // The reel is appended once per occurrence, so Value.Count counts icons, not reels;
            // e.g. two copies on reel 2 append 2 twice.
            for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels[reel].Count(i => i == symbolId.Key); i++) {
              _symbols[GetMappedKey(symbolId.Key)].Add(reel);
            }
          }
        }

        var actions = new Dictionary<int, AbstractAction>();
        // startActions begins with a zero-length action, so it is non-empty even when no sound
        // needs stopping.
        var startActions = new List<AbstractAction>() {new EmptyIntervalAction(0)};
        var sounds = new List<AbstractAction>();
        var actionsList = new List<AbstractAction>();
        var fader = Container.GetService<IFadeReelsProvider>();
        for (int i = 0; i < _symbols.Count; i++) {
          var symbol = _symbols.ElementAt(i);
          var places = new List<AbstractAction>();
          // The full set of scene and acceleration actions is prepared only for symbols that have
          // landed at least once and can still win counting the next reel.
          if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1)) {
            // Every later reel configured for this symbol is accelerated once the symbol count
            // reaches its minimum; _acceleratedReels keeps a reel from being accelerated twice.
            for (int r = reel + 1; r < _reelsEngine.ReelConfig.ReelCount; r++) {
              if (!_skipAcceleration && symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key) && !_acceleratedReels.Contains(r) &&
                  config.AnticipationReels[Array.IndexOf(config.AnticipationIcons, symbol.Key)].Contains(r) && !SkipAnticipationOnReels.Contains(reel)) {
                sounds.Add(AccelerateAction(r));
                _acceleratedReels.Add(r);
              }
            }

            // The last reel has no next reel to anticipate, so it only waits and removes the
            // current scene.
            if (reel < _reelsEngine.ReelConfig.ReelCount - 1) {
              if (symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key) &&
                  config.AnticipationReels[Array.IndexOf(config.AnticipationIcons, symbol.Key)].Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel)) {
                // Waits until the current reel turns or stops before the anticipation for the next
                // reel is shown.
                actionsList.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));

                var anticipationScene = _slotContentManager.Load<Pulse.Scene.Node>($"anticipator_{GetMappedKey(symbol.Key)}.scene");
                var anticipationBgScene = _slotContentManager.Load<Pulse.Scene.Node>($"anticipator_bg_{GetMappedKey(symbol.Key)}.scene");
                // Scenes are loaded hidden and inactive with the highest draw order; the actions
                // below reveal them.
                anticipationScene.Visible = anticipationScene.Active = false;
                anticipationScene.DrawOrder = Int32.MaxValue;
                if (anticipationBgScene != null) {
                  anticipationBgScene.Visible = anticipationBgScene.Active = false;
                  anticipationBgScene.DrawOrder = Int32.MaxValue;
                }

                // Clears the scene this symbol showed for the current reel before the next one
                // appears.
                places.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }));
              
                // Placeholders are named by mapped symbol key and next reel; e.g. key 3 on reel 1
                // looks for anticipation_3_2.
                var node = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{GetMappedKey(symbol.Key)}_{reel + 1}");
                var bg = _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{GetMappedKey(symbol.Key)}_{reel + 1}");        
                if (node != null && anticipationScene != null) {
                  node.AddChild(anticipationScene);
                }

                places.Add(new SequenceAction(new FuncIntervalAction(() => {
                  // The "anim" event is sent only when the scene's state machine has that state.
                  if (anticipationScene is { StateMachine: not null } && anticipationScene.StateMachine.FindStateById("anim") != null) {
                    anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                  }

                  anticipationScene.Active = anticipationScene.Visible = true;
                })));
                if (anticipationBgScene != null && bg != null) {
                  bg.AddChild(anticipationBgScene);
                  places.Add(new SequenceAction(new FuncIntervalAction(() => {
                    if (anticipationBgScene.StateMachine != null && anticipationBgScene.StateMachine.FindStateById("anim") != null) {
                      anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }

                    anticipationBgScene.Active = anticipationBgScene.Visible = true;
                  })));
                }

                // With _skipAcceleration set, a zero-length action takes the place of the next
                // reel's acceleration.
                AbstractIntervalAction action = _skipAcceleration ? new EmptyIntervalAction(0) : AccelerateAction(reel + 1);
                places.Add(new SequenceAction(action));
                places.Add(new SequenceAction(AnticipationSoundAction(symbol.Key, 0)));
              }
              else {
                // When the next reel is not an anticipation reel for this symbol, all anticipator
                // sounds stop and the current scene is removed.
                places.Add(new FuncIntervalAction(() => {
                  foreach (var symbol in _symbols) {
                    _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
                  }
                }));
                places.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }));
              }
            }
            else {
              if (symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key)) {
                actionsList.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
                places.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }));
              }
            }

            if (symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key) &&
                config.AnticipationReels[Array.IndexOf(config.AnticipationIcons, symbol.Key)].Contains(reel + 1) && !SkipAnticipationOnReels.Contains(reel)) {
              // Holds the group for the anticipating duration when this reel held the symbol, and
              // for the not-anticipating duration otherwise.
              places.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? config.ContinueDurationAnticipating : config.ContinueDurationNotAnticipating));
            }

            actions.Add(symbol.Key, new ParallelAction(places));
          }
          else {
            // Symbols that cannot reach the next reel still clear their scene if they had enough
            // icons, and their sound is stopped at start.
            if (IsWinPossible(symbol.Key, reel) && symbol.Value.Count >= config.MinIconsForAnticipationForSymbol(symbol.Key)) {
              actionsList.Add(new SequenceAction(new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel))));
              places.Add(new FuncIntervalAction(() => { RemoveCurrentScene(symbol.Key, reel); }));
            }
            
            startActions.Add(new FuncIntervalAction(() => {
              _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
            }));
          }
        }
        
        // In free spins after the "started" event, only the waits are returned, and only when some
        // symbol landed on this reel and has actions; no scenes or sounds are played.
        if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
          foreach (var kvp in _symbols) {
            if (kvp.Value.Contains(reel) && actions.ContainsKey(kvp.Key)) {
              return new ParallelAction(actionsList);
            }
          }
          return new EmptyIntervalAction(0);
        }
        // A symbol that landed on this reel takes priority; its actions run together with
        // RemoveAnticipations(reel + 1) and the start-time sound stops.
        foreach (var kvp in _symbols) {
          if (kvp.Value.Contains(reel) && actions.ContainsKey(kvp.Key)) {
            return new SequenceAction(
              new ParallelAction(actionsList),
              new ParallelAction(
                RemoveAnticipations(reel + 1),
                actions[kvp.Key],
                new ParallelAction(startActions)
              )
            );
          }
        }
        // Otherwise the first symbol group in dictionary order is used, or a zero-length action
        // when none was built.
        return new SequenceAction(
          new ParallelAction(actionsList),
          new ParallelAction(
            RemoveAnticipations(reel + 1),
            new ParallelAction(startActions),
            actions.Any() ? actions.FirstOrDefault().Value : new EmptyIntervalAction(0)
          )
        );
      }
       return new FuncIntervalAction(() => {
          foreach (var symbol in _symbols) {
            _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop();
          }
        });
    }
    
    protected override bool IsWinPossible(int symbolId, int reel) {
      if (reel > 4) {
        return false; //заведомо не выигрышный рил
      }
        
      var config = GetAnticipationConfig();
      // Number of configured anticipation reels for the mapped icon whose index is at or after
      // this reel.
      var countOfReelsForIcon = config.AnticipationReels[config.AnticipationIcons.ToList().IndexOf(GetMappedKey(symbolId))].Count(r => r >= reel);
      int countOfSpecIcon = 0;
      // Counts icons with ids 11 to 17 in rows 0..2 of every reel up to and including this one,
      // whatever symbolId is.
      for (int i = 0; i <= reel; i++) {
        for (int j = 0; j < 3; j++) {
          if (_gameStateMachine.CurrentResponse.ViewReels[i][j] is > 10 and < 18) {
            countOfSpecIcon++;
          }
        }
      }  

      // A win stays possible while the missing icons fit into the remaining reels; e.g. minimum 3,
      // one icon seen, four reels left: 3 - 1 = 2 <= 4, so true.
      return config.MinIconsForWinForIcon(GetMappedKey(symbolId)) - countOfSpecIcon <= countOfReelsForIcon;
    }
  }
}
