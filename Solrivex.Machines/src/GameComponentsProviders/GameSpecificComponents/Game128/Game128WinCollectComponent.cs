/*
 * Plays the win-collection presentation for this game by adding action builders to several game
 * state machine states. Each builder reads the SpecialSymbolGroups of the state machine's
 * CurrentResponse and returns a tree of sequence and parallel actions that animate symbols, wheels
 * and flying prize labels. All builders share CurrentResponse.TotalWin and FreeSpinsInfo.TotalWin.
 * On WaitRequest exit, credit and multiplier prizes are taken out of the server totals, and the
 * collect animations later put them back, so the win counter rises as each prize reaches the
 * total-win holder. Upgrade collection adds overlay symbol entities tagged "ExtraPic", and the
 * Accelerate exit removes them on the following spin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127;
using Solrivex.Machines.Slots.ReelsEngine;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
  /// <summary>
  /// Only the constructor is public; all further work happens inside the actions it installs on the
  /// state machine.
  /// </summary>
  internal class Game128WinCollectComponent
  {
    /// <summary>
    /// Backing field for TotalWinController, filled on first access.
    /// </summary>
    private ITotalWinController _totalWinController;
    private Random _rand;
    private SlotSession _slotSession;
    /// <summary>
    /// Gives stopped-symbol lookup by position, symbol animations, reel geometry and entity
    /// creation for every builder below.
    /// </summary>
    protected readonly MultiSceneReelsEngine _reelsEngine;
    /// <summary>
    /// Its CurrentResponse is read by every builder, and its win totals are rewritten by the
    /// WaitRequest handler and by PrizeCollection.
    /// </summary>
    protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
    /// <summary>
    /// The regular-spins sound model supplies the "collect_0", "collect_1" and "transform" sound
    /// instances used while collecting.
    /// </summary>
    protected readonly IReelSoundModel _reelsSoundModel;
    protected readonly ServiceContainer _container;

    /// <summary>
    /// Passed to entity creation and removal so that "ExtraPic" overlay symbols are built and
    /// removed through the same provider.
    /// </summary>
    private IMultiSceneIconResourceProvider _iconResourceProvider;
    /// <summary>
    /// Root game node, searched by id for the wheel, perk, flask and HUD nodes.
    /// </summary>
    private Node _gameNode;
    /// <summary>
    /// Cast to the concrete provider because PrizeCollection needs its SlotNode and
    /// AnimIconsHolder.
    /// </summary>
    private GameResourcesProvider _gameResourceProvider;
    private ISlotContentManagerProvider _slotContentManagerProvider;

    /// <summary>
    /// Resolved on first use and cached; only PrizeCollection calls it, to add to or show the total
    /// win.
    /// </summary>
    private ITotalWinController TotalWinController => _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);

    public Game128WinCollectComponent(ServiceContainer container)
    {
      this._rand = new Random();
      this._container = container;
      this._reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
      this._gameNode = container.GetService<ISlotGame>().GameNode;
      // The `as` casts here and below give null when the registered service is of a different
      // type.
      this._iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
      this._slotSession = container.GetService<SlotSession>();
      this._reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
      this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
      this._gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
      this._slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();


      #region Event

      // Three builders run in order before the existing Animation enter action: feature
      // activation, then monster upgrade collection, then regular upgrade collection. The two
      // upgrade builders have opposite monster-free-spin conditions, so no more than one of them
      // yields a non-empty action. The builders are passed as lambdas and are not called here, so
      // they read the CurrentResponse that is current when the state runs.
      this._gameStateMachine.Animation.EnterAction = new SequenceAction(
              new LazyAction(() => ActivateFeatures()),
              new LazyAction(() => CollectMonsterUpgradePrizes()),
              new LazyAction(() => CollectUpgradePrizes()),
              this._gameStateMachine.Animation.EnterAction);
      // The existing ShortWinLines action runs first, so line wins are shown before prizes are
      // collected. The monster and regular win collectors exclude each other through the same
      // monster-free-spin test.
      this._gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(this._gameStateMachine.ShortWinLines.EnterAction,
              new LazyAction(() => CollectMonsterWinPrizes()),
              new LazyAction(() => CollectWinPrizes()));
      // Free-spin prize symbols play after the existing BeginFreeSpins entry action.
      this._gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(this._gameStateMachine.BeginFreeSpins.EnterAction,
              new LazyAction(() => CollectFreeWinPrizes()));

      this._gameStateMachine.Init.Exited += (() =>
      {
        // Sends "hide" to the flask_bottom node once initialisation finishes.
        _gameNode.FindById("flask_bottom").StateMachine.SendEvent(new ParamEvent<string>("hide"));
      });

      this._gameStateMachine.Accelerate.Exited += (() =>
      {
        // Removes the "ExtraPic" overlay entities that BuildWildUpgradeAction created on the
        // previous spin.
        _reelsEngine.RemoveEntitiesByFilter(_iconResourceProvider, "ExtraPic");
      });

      // Takes the prizes back out of the server totals so the collect animations can add them
      // again in view. Worked example: server TotalWin 300, multiplier 3, credits 50. Dividing by
      // the multiplier gives 100, and subtracting the credits gives 50. Later, CollectWinPrizes
      // adds the 50 credits back (100) and then multiplies by 3 (300). The multiplier has to come
      // off before the credits for this to reverse correctly.
      this._gameStateMachine.WaitRequest.Exited += (() =>
      {
        if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
        {
          return;
        }

        var oddsWinGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_mult");
        var creditWinGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_credits");

        if (oddsWinGroup != null)
        {
          var multValue = oddsWinGroup.TotalJackPotWin.Value;

          // The running free-spin total is only corrected after the opening free spin ("started"
          // is excluded). Example: FreeSpinsInfo.TotalWin 1000 includes this spin's 300; with
          // multiplier 3 it becomes 1000 - 300 + 100 = 800.
          if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
          {
            this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= this._gameStateMachine.CurrentResponse.TotalWin;
            this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += this._gameStateMachine.CurrentResponse.TotalWin / multValue;
          }
          this._gameStateMachine.CurrentResponse.TotalWin /= multValue;
        }
        // Credits are removed as the group's TotalJackPotWin, while PrizeCollection adds them back
        // one position at a time from PositionsWin.
        if (creditWinGroup != null)
        {
          var creditValue = creditWinGroup.TotalJackPotWin.Value;

          if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
          {
            this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= creditValue;
          }
          this._gameStateMachine.CurrentResponse.TotalWin -= creditValue;
        }
      });

      #endregion
    }

    /// <summary>
    /// Builds the symbol activation shown when a feature triggers. Feature symbols play "activate"
    /// one after another, while every prize-value symbol plays "activate" in parallel after a 700
    /// ms delay. Each symbol is then left in the "activate_static" state.
    /// </summary>
    private AbstractAction ActivateFeatures()
    {
      // Nothing plays without a FeatureActivated group, and nothing plays on free spins after the
      // one that started them.
      if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated") ||
         (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
      {
        return new EmptyIntervalAction(0);
      }

      var bundle = new List<AbstractAction>();
      // A zero-length action ensures the bundle is never empty, even when no group has positions;
      // the other builders use the same pattern.
      bundle.Add(new EmptyIntervalAction(0));

      if (!this._gameStateMachine.CurrentResponse.IsFreeSpins || this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
      {
        var array = new List<AbstractAction>();

        var featureGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "FeatureActivated");
        // Each position's sequence goes into a list that is itself wrapped in a SequenceAction, so
        // feature symbols activate one at a time.
        foreach (var position in featureGroup.Positions)
        {
          var symbol = new List<AbstractAction>();
          // Only the first stopped entity at the position is animated.
          var entity = _reelsEngine.GetReelStopedEntities(position.Value, true).FirstOrDefault();

          symbol.Add(new FuncIntervalAction(() => _reelsEngine.StartAnimation(entity, "activate"), true));
          symbol.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "activate")));
          // Switching to the static state after the animation's own duration keeps the symbol in
          // its activated look once the animation ends.
          symbol.Add(new FuncIntervalAction(() => _reelsEngine.SwitchIconToState(entity, "activate_static"), true));

          array.Add(new SequenceAction(symbol));
        }
        bundle.Add(new SequenceAction(array));
      }

      // Every PrizeValueDetails group is animated here, whatever its SubType.
      var animGroups = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeValueDetails");
      foreach (var group in animGroups)
      {
        if (group == null)
        {
          continue;
        }

        foreach (var position in group.Positions)
        {
          var array = new List<AbstractAction>();
          var entity = _reelsEngine.GetReelStopedEntities(position.Value, true).FirstOrDefault();

          // Each prize symbol gets its own sequence in the parallel bundle, so all of them start
          // together 700 ms in, alongside the feature sequence.
          array.Add(new EmptyIntervalAction(700));
          array.Add(new FuncIntervalAction(() => _reelsEngine.StartAnimation(entity, "activate"), true));
          array.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "activate")));
          array.Add(new FuncIntervalAction(() => _reelsEngine.SwitchIconToState(entity, "activate_static"), true));

          bundle.Add(new SequenceAction(array));
        }
      }

      return new ParallelAction(bundle);
    }

    /// <summary>
    /// Collects credit and multiplier prizes on regular spins and non-monster free spins; it needs
    /// a FeatureActivated group.
    /// </summary>
    private AbstractAction CollectWinPrizes()
    {
      if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated") ||
         (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster")))
      {
        return new EmptyIntervalAction(0);
      }

      var bundle = new List<AbstractAction>();
      bundle.Add(new EmptyIntervalAction(0));
      var creditWinGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_credits");
      var oddsWinGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_mult");

      // Credits are added before the multiplier is applied, the reverse of the order used in the
      // WaitRequest handler, which restores the server total.
      if (creditWinGroup != null)
      {
        bundle.Add(new SequenceAction(BuildCreditAction(creditWinGroup)));
      }

      if (oddsWinGroup != null)
      {
        bundle.Add(new SequenceAction(BuildMultAction(oddsWinGroup)));
      }

      return new SequenceAction(bundle);
    }

    /// <summary>
    /// Plays the free-spin prize symbols; it requires FeatureActivated but not free spins.
    /// </summary>
    private AbstractAction CollectFreeWinPrizes()
    {
      if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated"))
      {
        return new EmptyIntervalAction(0);
      }

      var bundle = new List<AbstractAction>();
      bundle.Add(new EmptyIntervalAction(0));
      var freeWinGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_free");

      if (freeWinGroup != null)
      {
        bundle.Add(new SequenceAction(BuildFreeAction(freeWinGroup)));
      }

      return new SequenceAction(bundle);
    }

    /// <summary>
    /// The monster free-spin version of prize collection. It needs no FeatureActivated group and
    /// handles credit, multiplier and free-spin prizes in that order.
    /// </summary>
    private AbstractAction CollectMonsterWinPrizes()
    {
      if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !this._gameStateMachine.CurrentResponse.IsFreeSpins || !this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster"))
      {
        return new EmptyIntervalAction(0);
      }

      var bundle = new List<AbstractAction>();
      bundle.Add(new EmptyIntervalAction(0));
      var creditWinGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_credits");
      var oddsWinGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_mult");
      var freeWinGroup = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_free");

      if (creditWinGroup != null)
      {
        bundle.Add(new SequenceAction(BuildCreditAction(creditWinGroup)));
      }

      if (oddsWinGroup != null)
      {
        bundle.Add(new SequenceAction(BuildMultAction(oddsWinGroup)));
      }

      if (freeWinGroup != null)
      {
        bundle.Add(new SequenceAction(BuildFreeAction(freeWinGroup)));
      }

      return new SequenceAction(bundle);
    }

    /// <summary>
    /// Collects upgrade and wild prizes outside monster free spins, and only when a feature was
    /// activated.
    /// </summary>
    private AbstractAction CollectUpgradePrizes()
    {
      if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "FeatureActivated") ||
         (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster")))
      {
        return new EmptyIntervalAction(0);
      }

      var bundle = new List<AbstractAction>();
      bundle.Add(new EmptyIntervalAction(0));

      // Paid upgrade groups come before wild groups until the sort below reorders them.
      List<SpecialSymbolGroup> paidUpgradeGroups = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_upgrade").ToList();
      List<SpecialSymbolGroup> freeUpgradeGroups = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_wilds").ToList();
      List<SpecialSymbolGroup> upgradeGroups = new List<SpecialSymbolGroup>();
      if (paidUpgradeGroups.Any())
      {
        upgradeGroups.AddRange(paidUpgradeGroups);
      }
      if (freeUpgradeGroups.Any())
      {
        upgradeGroups.AddRange(freeUpgradeGroups);
      }
      if (upgradeGroups.Any())
      {
        // Sorts groups by the quotient of their first position divided by ReelCount, then by the
        // remainder. With ReelCount 5, position 3 gives (0, 3) and position 7 gives (1, 2), so the
        // group at 3 goes first.
        upgradeGroups.Sort((x, y) =>
        {
          int xref = (int)(x.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount);
          int xcol = (int)(x.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount);
          int yref = (int)(y.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount);
          int ycol = (int)(y.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount);

          if (xcol > ycol)
          {
            return 1;
          }
          else if (xcol < ycol)
          {
            return -1;
          }
          else
          {
            if (xref > yref)
            {
              return 1;
            }
            else if (xref < yref)
            {
              return -1;
            }
            return 0;
          }
        });
      }

      if (upgradeGroups.Any())
      {
        bundle.Add(new SequenceAction(BuildWildUpgradeAction(upgradeGroups)));
      }

      return new SequenceAction(bundle);
    }

    /// <summary>
    /// Same collection for monster free spins, with no FeatureActivated requirement. The groups are
    /// not sorted: all prize_upgrade groups come first, then prize_wilds, each in response order.
    /// </summary>
    private AbstractAction CollectMonsterUpgradePrizes()
    {
      if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !this._gameStateMachine.CurrentResponse.IsFreeSpins || !this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster"))
      {
        return new EmptyIntervalAction(0);
      }

      var bundle = new List<AbstractAction>();
      bundle.Add(new EmptyIntervalAction(0));

      List<SpecialSymbolGroup> paidUpgradeGroups = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_upgrade").ToList();
      List<SpecialSymbolGroup> freeUpgradeGroups = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_wilds").ToList();
      List<SpecialSymbolGroup> upgradeGroups = new List<SpecialSymbolGroup>();
      if (paidUpgradeGroups.Any())
      {
        upgradeGroups.AddRange(paidUpgradeGroups);
      }
      if (freeUpgradeGroups.Any())
      {
        upgradeGroups.AddRange(freeUpgradeGroups);
      }

      if (upgradeGroups.Any())
      {
        bundle.Add(new SequenceAction(BuildWildUpgradeAction(upgradeGroups)));
      }

      return new SequenceAction(bundle);
    }

    /// <summary>
    /// Groups are processed one after another. Within a group, all positions play "collect"
    /// together. Then the wheel or wild perk may play, and finally each previous position gets a
    /// new symbol entity that appears with a "show" animation and a transform sound.
    /// </summary>
    private AbstractAction BuildWildUpgradeAction(List<SpecialSymbolGroup> groups)
    {
      var bundle = new List<AbstractAction>();

      // The wheel only plays when no paid upgrade group has more than one position.
      var otherGroups = groups.Any(g => g.SubType == "prize_upgrade" && g.Positions.Count > 1);

      foreach (var group in groups)
      {
        var array = new List<AbstractAction>();
        array.Add(new EmptyIntervalAction(0));

        if (group.Positions != null)
        {
          // Every position's collect sequence is added to a parallel list, so the whole group
          // animates at once.
          foreach (var position in group.Positions)
          {
            var symbol = new List<AbstractAction>();
            var entity = _reelsEngine.GetReelStopedEntities(position.Value, true).FirstOrDefault();

            symbol.Add(new FuncIntervalAction(() =>
            {
              _reelsEngine.StartAnimation(entity, "collect");
              // The sound is stopped before it is played so that overlapping collects restart it
              // rather than stack.
              _reelsSoundModel.GetSoundInstance("collect_0").Stop();
              _reelsSoundModel.GetSoundInstance("collect_0").Play();
            }, true));
            symbol.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "collect")));
            symbol.Add(new FuncIntervalAction(() =>
            {
              _reelsEngine.StopAnimation(entity, "collect");
              _reelsSoundModel.GetSoundInstance("collect_0").Stop();
            }, true));

            array.Add(new SequenceAction(symbol));
          }

          bundle.Add(new ParallelAction(array));
        }

        // The wheel sequence waits 1000, 7000 and 1000 ms between its events, adding 9 seconds per
        // qualifying group.
        if (!otherGroups && group.SubType == "prize_upgrade")
        {
          Node wheel = _gameNode.FindById("wheel");
          Node wheelWheel = _gameNode.FindById("wheel_wheel");

          bundle.Add(new FuncIntervalAction(() => wheel.StateMachine.SendEvent(new ParamEvent<string>("open")), true));
          bundle.Add(new EmptyIntervalAction(1000));
          // The event name carries the group's SymbolId; for example, SymbolId 7 sends "stop_7".
          bundle.Add(new FuncIntervalAction(() => wheelWheel.StateMachine.SendEvent(new ParamEvent<string>($"stop_{group.SymbolId}")), true));
          bundle.Add(new EmptyIntervalAction(7000));
          bundle.Add(new FuncIntervalAction(() => wheel.StateMachine.SendEvent(new ParamEvent<string>("hide")), true));
          bundle.Add(new EmptyIntervalAction(1000));
          bundle.Add(new FuncIntervalAction(() => wheelWheel.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
        }

        // In monster free spins after the opening spin, each wild group also sends "show_anim" to
        // the perk_wild node.
        if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster") &&
          group.SubType == "prize_wilds")
        {
          Node wheel = _gameNode.FindById("perk_wild");
          bundle.Add(new FuncIntervalAction(() => wheel.StateMachine.SendEvent(new ParamEvent<string>("show_anim")), true));
        }

        var array2 = new List<AbstractAction>();
        // The new entities are created while the action is being built, but stay hidden and
        // unregistered until the action runs.
        if (group.PreviousPositions != null)
        {
          foreach (var position in group.PreviousPositions)
          {
            var names = new List<AbstractAction>();
            var entities = _reelsEngine.GetReelStopedEntities(position.Value, true);

            var w = _reelsEngine.GetReelByPosition(position.Value);
            var l = _reelsEngine.GetLineByPosition(position.Value);
            // A null SymbolId falls back to 0. The "ExtraPic" tag is what lets the Accelerate exit
            // remove these entities later.
            var newEntity = _reelsEngine.CreateEntity(w, l, group.SymbolId ?? 0, _iconResourceProvider, "ExtraPic");
            var offset = _reelsEngine.InternalConfig.ReelsOffset[w];
            newEntity.AddComponent<Vector2D>("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * w + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y * l + offset.Y));
            newEntity.AddComponent<bool>("Visible", false);

            names.Add(new FuncIntervalAction(() =>
            {
              // Registering, starting "show" and making the entity visible all happen in one step,
              // so it never shows a frame before its animation starts.
              newEntity.Register();
              _reelsEngine.StartAnimation(newEntity, "show");
              _reelsSoundModel.GetSoundInstance("transform").Stop();
              _reelsSoundModel.GetSoundInstance("transform").Play();

              newEntity.AddComponent<bool>("Visible", true);
            }, true));
            names.Add(new UpdateEntityCacheAction(this._container, newEntity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
            // The entities already at the cell get DrawableIndex 19.
            names.Add(new FuncIntervalAction(() => entities.ForEach(e => e.AddComponent<int>("DrawableIndex", 19)), true));
            names.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show")));
            names.Add(new FuncIntervalAction(() =>
            {
              _reelsEngine.StopAnimation(newEntity, "show");
              _reelsSoundModel.GetSoundInstance("transform").Stop();
            }, true));

            array2.Add(new SequenceAction(names));
          }
        }

        // All transforms of one group run in parallel; the outer sequence moves to the next group
        // only when they finish.
        bundle.Add(new ParallelAction(array2));
      }

      var transformSeq = new SequenceAction(bundle);
      return transformSeq;
    }

    /// <summary>
    /// The placeholder parallel action does no work. Credits use "feature.scene" with flyParallel
    /// false, so each position flies and adds its own amount in turn.
    /// </summary>
    private AbstractAction BuildCreditAction(SpecialSymbolGroup group)
    {
      var bundle = new List<AbstractAction>();
      var array = new List<AbstractAction>();
      array.Add(new EmptyIntervalAction(0));

      bundle.Add(new ParallelAction(array));
      bundle.Add(PrizeCollection(new List<SpecialSymbolGroup> { group }, "feature.scene", true, false));

      return new SequenceAction(bundle);
    }

    /// <summary>
    /// Applies a multiplier prize through PrizeCollection with flyParallel true, so the total is
    /// multiplied instead of added to.
    /// </summary>
    private AbstractAction BuildMultAction(SpecialSymbolGroup group)
    {
      // Skipped when the total is 0 and there is no credit prize to add first, because multiplying
      // zero still gives zero.
      if (this._gameStateMachine.CurrentResponse.TotalWin == 0 && !this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizeValueDetails" && g.SubType == "prize_credits"))
      {
        return new EmptyIntervalAction(0);
      }

      var bundle = new List<AbstractAction>();
      var array = new List<AbstractAction>();
      array.Add(new EmptyIntervalAction(0));

      // A group with positions flies its labels from the reels using "featureMultiplier.scene".
      // Otherwise a single "featureMult.scene" label flies from the multholder node.
      if (group.Positions != null)
      {
        bundle.Add(PrizeCollection(new List<SpecialSymbolGroup> { group }, "featureMultiplier.scene", true));
      }
      else
      {
        bundle.Add(PrizeCollection(new List<SpecialSymbolGroup> { group }, "featureMult.scene", false));
      }
      return new SequenceAction(bundle);
    }

    /// <summary>
    /// Builds the prize fly-to-total animation for each group. A label scene flies from the reel
    /// cell (or from the multiplier holder when Positions is null) to the footer's TotalWinHolder,
    /// and then the counter is updated. With flyParallel false, each position adds its PositionsWin
    /// entry in turn. With flyParallel true, TotalWin is multiplied once by TotalJackPotWin.
    /// </summary>
    private AbstractAction PrizeCollection(List<SpecialSymbolGroup> wildPrize, string sceneName, bool flyFromIcon = true, bool flyParallel = true)
    {
      if (wildPrize == null || !wildPrize.Any())
        return new EmptyIntervalAction(0);

      var commands = new List<AbstractAction>();

      // The total-win holder is looked up in the footer of the game resources provider, not under
      // the game node.
      var slotContentManager = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;

      var bottomNode = _gameNode.FindById("hudMovingNode");
      var upperNode = _gameNode.FindById("contestMovingNode");

      var fsmEpicNode = _gameNode.FindById("multholder");
      var totalWinNode = slotContentManager.FindById("TotalWinHolder");

      // The original draw order is saved so every finished flight can restore it after temporarily
      // raising upperNode.
      int upperDraw = upperNode.DrawOrder;

      foreach (var specialSymbolGroup in wildPrize)
      {
        var innerCommands = new List<AbstractAction>();
        if (specialSymbolGroup.Positions != null)
        {
          for (var i = 0; i < specialSymbolGroup.Positions.Count; i++)
          {
            var array = new List<AbstractAction>();

            var position = specialSymbolGroup.Positions[i].Value;

            // A fresh scene is loaded and attached for each position while the action is built, so
            // every label exists before any animation starts.
            var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(sceneName);
            scene.DrawOrder = int.MaxValue;
            scene.RemoveMask();

            var iconTxt = scene.FindById<BitmapTextNode>("icon_txt");
            if (iconTxt != null)
            {
              // The label shows this position's own win from PositionsWin at the same index.
              iconTxt.Text = specialSymbolGroup.PositionsWin[i].ToString();
            }

            this._gameResourceProvider.SlotNode.Children[0].AddChild(scene);

            var entity = _reelsEngine.GetReelStopedEntities(specialSymbolGroup.Positions[i].Value, true).FirstOrDefault();

            array.Add(new FuncIntervalAction(() =>
            {
              _reelsEngine.StartAnimation(entity, "collect");
              _reelsSoundModel.GetSoundInstance("collect_1").Stop();
              _reelsSoundModel.GetSoundInstance("collect_1").Play();
            }, true));

            array.Add(new FuncIntervalAction(() =>
            {
              // Puts upperNode just above bottomNode while the label is flying.
              upperNode.DrawOrder = bottomNode.DrawOrder + 1;
              scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }, true));

            var w = _reelsEngine.GetReelByPosition(position);
            var l = _reelsEngine.GetLineByPosition(position);

            var offset = _reelsEngine.InternalConfig.ReelsOffset[w];
            var value = specialSymbolGroup.TotalJackPotWin.GetValueOrDefault();

            // Reel coordinates are shifted by the AnimIconsHolder position to place the label in
            // the slot container's space.
            var onReelPos = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * w + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y * l + offset.Y) +
              _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

            if (this._gameStateMachine.CurrentResponse.IsFreeSpins &&
              this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("monster"))
            {
              onReelPos = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * w + offset.X, _reelsEngine.ReelConfig.SymbolSize.Y * 3 + offset.Y) +
                _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
            }

            // The target is the difference between world positions, so it is relative to the slot
            // container.
            var totalWinGlobalPos = totalWinNode.GetWorldPosition() - this._gameResourceProvider.SlotNode.Children[0].GetWorldPosition();

            var flyToTotalWin = new InterpolateIntervalAction<Vector2D>();
            flyToTotalWin.Duration = 650;
            flyToTotalWin.StartValue = onReelPos;
            // Dividing by the container scale turns the world offset into local units. For
            // example, an offset of (800, 1000) at scale 0.5 becomes (1600, 2000).
            flyToTotalWin.EndValue = new Vector2D(totalWinGlobalPos.X / this._gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.X,
                totalWinGlobalPos.Y / this._gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.Y);
            flyToTotalWin.InterpolateFunction = Vector2D.LinearInterpolation;

            var flyAction = flyToTotalWin;
            // Each interpolated value moves the label, so it travels in a straight line for 650
            // ms.
            flyAction.ValueChange += pos => scene.TransformModel.Position = pos;

            array.Add(new ParallelIntervalAction(flyAction));
            // After the flight the draw order is restored and the label is reset, detached and
            // disposed.
            array.Add(new FuncIntervalAction(() =>
            {
              upperNode.DrawOrder = upperDraw;
              scene.StateMachine.SendEvent(new ParamEvent<string>("default"));

              scene.TransformModel.Scale = new Vector2D(1, 1);
              if (scene.Parent != null)
                scene.Parent.RemoveChild(scene);

              scene.Dispose();
              scene = null;
            }, true));

            if (flyParallel)
            {
              // The multiplier is applied only by the first position's sequence, so it counts once
              // however many positions fly.
              if (i == 0)
              {
                array.Add(new FuncIntervalAction(() =>
                {
                  // Example on a later free spin: prevWin 100, multiplier 3. TotalWin becomes 300,
                  // the free-spin total swaps 100 for 300, and the counter adds the 200 difference
                  // over 600 ms.
                  double prevWin = this._gameStateMachine.CurrentResponse.TotalWin;
                  if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                  {
                    this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= this._gameStateMachine.CurrentResponse.TotalWin;
                    this._gameStateMachine.CurrentResponse.TotalWin *= specialSymbolGroup.TotalJackPotWin.Value;
                    this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += this._gameStateMachine.CurrentResponse.TotalWin;
                    this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, this._gameStateMachine.CurrentResponse.TotalWin - prevWin, 600);
                  }
                  else
                  {
                    this._gameStateMachine.CurrentResponse.TotalWin *= specialSymbolGroup.TotalJackPotWin.Value;
                    this.TotalWinController.ShowTotalWin(this._gameStateMachine.CurrentResponse.TotalWin, 600);
                  }
                }, true));
              }

              // The collect animation is stopped only after its full duration.
              array.Add(new EmptyIntervalAction(this._reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "collect")));
              array.Add(new FuncIntervalAction(() =>
              {
                _reelsEngine.StopAnimation(entity, "collect");
                _reelsSoundModel.GetSoundInstance("collect_1").Stop();
              }, true));
            }

            innerCommands.Add(new SequenceAction(array));

            if (!flyParallel)
            {
              // q keeps this iteration's index; the lambda runs later, and the for loop's i would
              // have moved on by then.
              int q = i;
              innerCommands.Add(new FuncIntervalAction(() =>
              {
                // This is the additive step that undoes the credit subtraction done on WaitRequest
                // exit.
                this._gameStateMachine.CurrentResponse.TotalWin += specialSymbolGroup.PositionsWin[q].Value;
                if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                  this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += specialSymbolGroup.PositionsWin[q].Value;
                  this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, specialSymbolGroup.PositionsWin[q].Value, 600);
                }
                else
                {
                  this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.TotalWin, specialSymbolGroup.PositionsWin[q].Value, 600);
                }
              }, true));
              // Waits 500 ms less than the collect animation before stopping it. For example, a
              // 1500 ms animation is stopped after 1000 ms.
              innerCommands.Add(new EmptyIntervalAction(this._reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "collect") - 500));
              innerCommands.Add(new FuncIntervalAction(() =>
              {
                _reelsEngine.StopAnimation(entity, "collect");
                _reelsSoundModel.GetSoundInstance("collect_1").Stop();
              }, true));
            }
          }

          // With flyParallel, all positions fly together; otherwise each flight and its addition
          // finish before the next position starts.
          if (flyParallel)
          {
            commands.Add(new ParallelAction(innerCommands));
          }
          else
          {
            commands.Add(new SequenceAction(innerCommands));
          }
        }
        else // Multiplicator Collect
        {
          // Single multiplier label with no reel positions: it starts at the multholder node and
          // flies to the total-win holder in 750 ms.
          var array = new List<AbstractAction>();

          var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(sceneName);
          scene.DrawOrder = int.MaxValue;
          scene.RemoveMask();

          var iconTxt = scene.FindById<BitmapTextNode>("icon_txt");
          if (iconTxt != null)
          {
            // The label shows TotalJackPotWin, the multiplier or amount that this group applies.
            iconTxt.Text = specialSymbolGroup.TotalJackPotWin.ToString();
          }

          this._gameResourceProvider.SlotNode.Children[0].AddChild(scene);

          array.Add(new FuncIntervalAction(() =>
          {
            upperNode.DrawOrder = bottomNode.DrawOrder + 1;
            scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            _reelsSoundModel.GetSoundInstance("collect_1").Stop();
            _reelsSoundModel.GetSoundInstance("collect_1").Play();
          }, true));

          var value = specialSymbolGroup.TotalJackPotWin.GetValueOrDefault();

          // Both endpoints are relative to the slot container and divided by its scale, as in the
          // positioned branch.
          var epicWinPos = fsmEpicNode.GetWorldPosition() - this._gameResourceProvider.SlotNode.Children[0].GetWorldPosition();
          var totalWinGlobalPos = totalWinNode.GetWorldPosition() - this._gameResourceProvider.SlotNode.Children[0].GetWorldPosition();

          var flyToTotalWin = new InterpolateIntervalAction<Vector2D>();
          flyToTotalWin.Duration = 750;
          flyToTotalWin.StartValue = new Vector2D(epicWinPos.X / this._gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.X,
                epicWinPos.Y / this._gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.Y);
          flyToTotalWin.EndValue = new Vector2D(totalWinGlobalPos.X / this._gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.X,
                totalWinGlobalPos.Y / this._gameResourceProvider.SlotNode.Children[0].TransformModel.Scale.Y);
          flyToTotalWin.InterpolateFunction = Vector2D.LinearInterpolation;

          var flyAction = flyToTotalWin;
          flyAction.ValueChange += pos => scene.TransformModel.Position = pos;

          array.Add(new ParallelIntervalAction(flyAction));
          array.Add(new FuncIntervalAction(() =>
          {
            upperNode.DrawOrder = upperDraw;
            scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            _reelsSoundModel.GetSoundInstance("collect_1").Stop();

            scene.TransformModel.Scale = new Vector2D(1, 1);
            if (scene.Parent != null)
              scene.Parent.RemoveChild(scene);

            scene.Dispose();
            scene = null;
          }, true));

          innerCommands.Add(new SequenceAction(array));

          if (!flyParallel)
          {
            innerCommands.Add(new FuncIntervalAction(() =>
            {
              // With flyParallel false, the group's value is added instead of multiplied, updating
              // the free-spin total as well after the opening spin.
              this._gameStateMachine.CurrentResponse.TotalWin += specialSymbolGroup.TotalJackPotWin.Value;
              if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
              {
                this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += specialSymbolGroup.TotalJackPotWin.Value;
                this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, specialSymbolGroup.TotalJackPotWin.Value, 600);
              }
              else
              {
                this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.TotalWin, specialSymbolGroup.TotalJackPotWin.Value, 600);
              }
            }, true));
            innerCommands.Add(new EmptyIntervalAction(600));
          }

          // With flyParallel, the multiplication waits until the label has landed, and a 600 ms
          // pause matches the counter animation.
          if (flyParallel)
          {
            commands.Add(new ParallelAction(innerCommands));

            commands.Add(new FuncIntervalAction(() =>
            {
              double prevWin = this._gameStateMachine.CurrentResponse.TotalWin;

              if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
              {
                this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= this._gameStateMachine.CurrentResponse.TotalWin;
                this._gameStateMachine.CurrentResponse.TotalWin *= specialSymbolGroup.TotalJackPotWin.Value;
                this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += this._gameStateMachine.CurrentResponse.TotalWin;
                this.TotalWinController.AddTotalWin(this._gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, this._gameStateMachine.CurrentResponse.TotalWin - prevWin, 600);
              }
              else
              {
                this._gameStateMachine.CurrentResponse.TotalWin *= specialSymbolGroup.TotalJackPotWin.Value;
                this.TotalWinController.ShowTotalWin(this._gameStateMachine.CurrentResponse.TotalWin, 600);
              }
            }, true));

            commands.Add(new EmptyIntervalAction(600));
          }
          else
          {
            commands.Add(new SequenceAction(innerCommands));
          }
        }
      }

      return new SequenceAction(commands);
    }

    /// <summary>
    /// Plays "fs" on every free-spin prize position at the same time, then leaves each symbol in
    /// the "fs" state. The win totals are not changed.
    /// </summary>
    private AbstractAction BuildFreeAction(SpecialSymbolGroup group)
    {
      var bundle = new List<AbstractAction>();
      var array = new List<AbstractAction>();
      array.Add(new EmptyIntervalAction(0));

      if (group.Positions != null)
      {
        foreach (var position in group.Positions)
        {
          var symbol = new List<AbstractAction>();
          var entity = _reelsEngine.GetReelStopedEntities(position.Value, true).FirstOrDefault();

          symbol.Add(new FuncIntervalAction(() =>
          {
            _reelsEngine.StartAnimation(entity, "fs");
            _reelsSoundModel.GetSoundInstance("collect_0").Stop();
            _reelsSoundModel.GetSoundInstance("collect_0").Play();
          }, true));
          symbol.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "fs")));
          symbol.Add(new FuncIntervalAction(() =>
          {
            _reelsEngine.SwitchIconToState(entity, "fs");
            _reelsSoundModel.GetSoundInstance("collect_0").Stop();
          }, true));

          array.Add(new SequenceAction(symbol));
        }

        bundle.Add(new ParallelAction(array));
      }

      var anim = new SequenceAction(bundle);
      return anim;
    }
  }
}
