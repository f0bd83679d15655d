/*
 * Builds the reel anticipation effects for this game, reacting as each reel stops by judging
 * whether a tracked bonus icon can still reach a win on the remaining reels. `IsWinPossible` does
 * the reach test and `AnticipationAction` calls it for every tracked icon. `AnticipationAction`
 * also records in the inherited `_symbols` map which reels each icon landed on, and records
 * accelerated reels in `_acceleratedReels`. Because both collections are updated on every call,
 * the calls must come in reel order within a spin. The result is one parallel action that clears
 * anticipations from the next reel onward and runs the scenario chosen for this reel: scenes,
 * acceleration, sound and a hold delay.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
  using System.Collections.Generic;
  using System.Linq;
  using Pulse;
  using Pulse.Actions;
  using Pulse.Actions.Interval;
  using Pulse.Content;
  using Pulse.Events;
  using Pulse.Fsm;
  using Pulse.Scene;
  using ReelEngine.Actions;
  using ReelEngine.DefaultGame.GameComponents;
  using ReelEngine.NetAPI;
  using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

  internal class Game112NoStbAnticipationAnimationProvider : NoStbAnticipationProvider
  {
    public Game112NoStbAnticipationAnimationProvider(ServiceContainer container,
      IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound,
      bool stopSpinSound = true) :
      base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
    {
    }

    /// <summary>
    /// Compares the icons still needed against the anticipation reels left for this icon at index
    /// `reel` or higher. Example: minimum 3, one landed, anticipation reels {0,2,4}, reel 3 gives
    /// 3-1=2 needed against 1 reel left, so false. When nothing is tracked yet, the full minimum
    /// must fit into the remaining reels.
    /// </summary>
    protected override bool IsWinPossible(int symbolId, int reel)
    {
      var response = _gameStateMachine.CurrentResponse;
      var minIconsForWin = _anticipationConfig.MinIconsForWin;

      // A retrigger group in the response lowers the win threshold to two icons.
      if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(arg => arg.Type == "ReTrigger"))
      {
        minIconsForWin = 2;
      }

      // Picks the anticipation reel list at this icon's position in `AnticipationIcons`, so the
      // two config arrays are parallel and `symbolId` must be listed there.
      var reelsCountForWin = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

      if (_symbols.Any())
      {
        // Needs `symbolId` to be a key of `_symbols`.
        var countOfLandedIcons = _symbols[symbolId].Count;
        return minIconsForWin - countOfLandedIcons <= reelsCountForWin;
      }

      return reelsCountForWin >= minIconsForWin;
    }

    /// <summary>
    /// Called per stopping reel; only when some tracked icon can still win from this reel and
    /// display is allowed does it build animations, otherwise it just stops every anticipator
    /// sound.
    /// </summary>
    public override AbstractAction AnticipationAction(int reel)
    {
      if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
      {
        // Adds this reel to each anticipation icon's landed list if the visible reel shows it,
        // skipping duplicates, so repeated calls for the same reel do not inflate counts.
        foreach (var id in _anticipationConfig.AnticipationIcons)
        {
          if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(id))
          {
            if (!_symbols[id].Contains(reel))
            {
              _symbols[id].Add(reel);
            }
          }
        }
        var response = _gameStateMachine.CurrentResponse;
        var minIconsForAnticipation = _anticipationConfig.MinIconsForAnticipation;

        // With a retrigger group a single landed icon is enough to start anticipating.
        if (response.SpecialSymbolGroups != null &&
            response.SpecialSymbolGroups.Any(arg => arg.Type == "ReTrigger"))
        {
          minIconsForAnticipation = 1;
        }

        Dictionary<int, AbstractAction> scenarios = new Dictionary<int, AbstractAction>();
        List<AbstractAction> channels = new List<AbstractAction>();
        var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

        for (int i = 0; i < _symbols.Count; i++)
        {
          var symbol = _symbols.ElementAt(i);
          var actions = new List<AbstractAction>();
          // An icon gets a scenario only if it has landed at least once and can still win counting
          // from the next reel.
          if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
          {
            for (var reelId = reel + 1; reelId < _reelsEngine.ReelConfig.ReelCount; reelId++)
            {
              // Accelerates every later reel in this icon's anticipation set once the threshold is
              // met, and records it in `_acceleratedReels` so no later call accelerates it again.
              if (symbol.Value.Count >= minIconsForAnticipation && !_acceleratedReels.Contains(reelId) && _anticipationConfig.AnticipationReels[System.Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reelId))
              {
                channels.Add(AccelerateAction(reelId));
                _acceleratedReels.Add(reelId);
              }
            }

            // The last reel has no next reel to anticipate, so it only clears the current scene in
            // the branch below.
            if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
            {
              if (symbol.Value.Count >= minIconsForAnticipation &&
                  _anticipationConfig.AnticipationReels[
                      System.Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
              {
                // The scene files are named after the icon id. The background scene may be absent
                // and is null-checked, while the foreground scene is assumed to load.
                var anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");
                var anticipationBgScene = _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");
                // Loaded hidden and inactive with the highest draw order, so the effect stays
                // invisible until the reel condition fires and then draws above the reels.
                anticipationScene.Visible = anticipationScene.Active = false;
                anticipationScene.DrawOrder = int.MaxValue;
                if (anticipationBgScene != null)
                {
                  anticipationBgScene.Visible = anticipationBgScene.Active = false;
                  anticipationBgScene.DrawOrder = int.MaxValue;
                }

                actions.Add(new FuncIntervalAction(() =>
                {
                  RemoveCurrentScene(symbol.Key, reel);
                }));

                // Holders are looked up by icon and next-reel index, for example
                // `anticipation_5_3` for icon 5 anticipating reel 3. The foreground holder must
                // exist.
                var holder =
                  _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_{symbol.Key}_{reel + 1}");
                var holderBg =
                  _gameResourceProvider.SlotNode.FindById<Node>($"anticipation_bg_{symbol.Key}_{reel + 1}");
                holder.AddChild(anticipationScene);

                // Waits until the current reel changes direction or stops, then fires the scene's
                // `anim` state if it has one and shows it.
                actions.Add(new SequenceAction(new ConditionAction(() =>
                      _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                  new FuncIntervalAction(() =>
                  {
                    if (anticipationScene.StateMachine != null &&
                        anticipationScene.StateMachine.FindStateById("anim") != null)
                    {
                      anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                    anticipationScene.Active = anticipationScene.Visible = true;
                  })));

                if (anticipationBgScene != null && holderBg != null)
                {
                  holderBg.AddChild(anticipationBgScene);
                  actions.Add(new SequenceAction(new ConditionAction(() =>
                        _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                    new FuncIntervalAction(() =>
                    {
                      if (anticipationBgScene.StateMachine != null &&
                          anticipationBgScene.StateMachine.FindStateById("anim") != null)
                      {
                        anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                      }
                      anticipationBgScene.Active = anticipationBgScene.Visible = true;
                    })));
                }

                // When the count is exactly the threshold, the next reel accelerates only after
                // the current reel settles. With more icons than needed it accelerates at once.
                actions.Add(symbol.Value.Count == minIconsForAnticipation
                  ? new SequenceAction(new ConditionAction(() =>
                      _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                    AccelerateAction(reel + 1))
                  : new SequenceAction(AccelerateAction(reel + 1)));

                actions.Add(new SequenceAction(new ConditionAction(() =>
                    _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                  AnticipationSoundAction(symbol.Key, 0)));
              }
              else
              {
                // When the next reel is not part of this icon's anticipation, every anticipator
                // sound is stopped and the current scene removed.
                actions.Add(new FuncIntervalAction(() =>
                {
                  _symbols.ToList().ForEach(s =>
                  {
                    _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                  });
                }));

                actions.Add(new FuncIntervalAction(() =>
                {
                  RemoveCurrentScene(symbol.Key, reel);
                }));
              }
            }
            else
            {
              if (symbol.Value.Count >= minIconsForAnticipation)
              {
                actions.Add(new FuncIntervalAction(() =>
                {
                  RemoveCurrentScene(symbol.Key, reel);
                }));
              }
            }

            // The hold is longer or shorter depending on whether this very reel landed the icon.
            if (symbol.Value.Count >= minIconsForAnticipation &&
                _anticipationConfig.AnticipationReels[System.Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)]
                  .Contains(reel + 1))
            {
              actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                ? _anticipationConfig.ContinueDurationAnticipating
                : _anticipationConfig.ContinueDurationNotAnticipating));
            }

            scenarios.Add(symbol.Key, new ParallelAction(actions));
          }
        }

        // During free spins of a modular response that are not just starting, an empty action is
        // returned. The scenes above are already loaded and attached, and `_symbols` and
        // `_acceleratedReels` are already updated.
        if (_gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins &&
            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
        {
          return new EmptyIntervalAction(0);
        }

        // Prefers the scenario of an icon that landed on this reel. Otherwise it uses the first
        // entry the dictionary enumerates, or an empty action when there is none.
        foreach (var symbol in _symbols)
        {
          if (symbol.Value.Contains(reel) && scenarios.ContainsKey(symbol.Key))
          {
            return new ParallelAction(RemoveAnticipations(reel + 1), scenarios[symbol.Key]);
          }
        }

        return new ParallelAction(RemoveAnticipations(reel + 1),
          scenarios.Any() ? scenarios.FirstOrDefault().Value : new EmptyIntervalAction(0));
      }

      return new FuncIntervalAction(() =>
      {
        _symbols.ToList().ForEach(s =>
        {
          _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
        });
      });
    }
  }
}
