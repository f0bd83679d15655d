/*
 * Runs one slot game's per-round features by hooking into the shared game state machine: hot-zone
 * reveals, real and decoy, sticky wilds and prizes during free spins, collecting coin, jackpot and
 * multiplier prizes into the win display, and quest-map progress. The constructor resolves
 * services and scene nodes, then InitSubscriptions chains extra actions before or after existing
 * state enter actions and attaches Entered/Exited handlers. Each step reads the server response's
 * special symbol groups by their Type marker and turns them into info lists for the sticky,
 * collect, hot-zone and map components. Accelerate entry resets the deferred hot-zone action and
 * picks a reel; StoppingEntered may store an action there, and a later reel-braking event with
 * that reel index queues it. The feature-win holder carries prize amounts from the state exit
 * handlers into the collect actions that later reduce and reset them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollectFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163 {
  /// <summary>
  /// Extends the response-dependent provider, using its _gameStateMachine and CurrentResponse.
  /// Every action it builds reads the current response at the moment it runs.
  /// </summary>
  public class Game163SlotController : ResponseDependentGameComponentProvider {
    private readonly IBalanceUpdater _balanceUpdater;
    private readonly ServiceContainer _container;
    private readonly IGame147DelayedActionHolder _delayedActionHolder;
    private readonly Lazy<FastSpinsController> _fastSpinsController;
    private readonly IGame144FeatureWinHolder _featureWinHolder;
    private readonly MultiSceneReelsEngineV2 _reelsEngine;
    private PersonalJackpotCounterProvider _jackpotCounterProvider;
    private readonly Random _random;
    private readonly IGame150CollectFeature _collectFeature;
    private readonly IGame150HotZoneFeature _hotZoneFeature;
    private readonly IGame150HotZoneIconsFeature _hotZoneIconsFeature;
    private readonly Game163StickyComponent _stickyComponent;
    private readonly Game163MapController _mapComponent;
    private ITotalWinController _totalWinController;
    private readonly Game150ConstantsConfig _slotFeatureConfig;
    /// <summary>
    /// Reel index picked at random when Accelerate is entered. When a hot-zone action has been
    /// deferred, it is queued as that reel brakes.
    /// </summary>
    private int _stopHotZoneAfterReelBreak;
    private ActionActivator _actionActivator;
    private Stopwatch _timer;
    protected readonly IIconEnumerator _iconEnumerator;
    protected readonly IGameConfigProvider _gameConfigProvider;
    private Node _gameNode;
    private Node _fg_panel;
    private Node _reels_bg;
    /// <summary>
    /// Hot-zone action held back by StoppingEntered so it shows while the reels stop. Null means
    /// nothing is deferred; it is cleared on every Accelerate entry.
    /// </summary>
    private AbstractAction _hotZoneShowAfterStopAction;

    /// <summary>
    /// Maps a prize SubType, or "JackPot" followed by the CollectCount, to the icon id of a sticky
    /// prize; "Wheel" is the fallback. "Wheel" and "retrigger" share one id. A key that is not
    /// listed makes the indexer throw KeyNotFoundException.
    /// </summary>
    private Dictionary<string, int> _iconIds = new Dictionary<string, int> {
      {"Multiplier", 53},
      {"Bet", 31},
      {"JackPot0", 43},
      {"JackPot1", 44},
      {"JackPot2", 45},
      {"JackPot3", 46},
      {"JackPot4", 47},
      {"quest0", 48},
      {"quest1", 49},
      {"quest2", 50},
      {"quest3", 51},
      {"Wheel", 52},
      {"retrigger", 52}
    };

    /// <summary>
    /// Resolves every collaborator from the container before InitSubscriptions runs, so the
    /// handlers it attaches find the fields already set.
    /// </summary>
    public Game163SlotController(ServiceContainer container) : base(container) {
      _random = new Random();
      _container = container;
      _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
      _gameConfigProvider = container.GetService<IGameConfigProvider>();
      _delayedActionHolder = container.GetService<IGame147DelayedActionHolder>();
      _hotZoneFeature = container.GetService<IGame150HotZoneFeature>();
      _featureWinHolder = container.GetService<IGame144FeatureWinHolder>();
      _collectFeature = container.GetService<IGame150CollectFeature>();
      _stickyComponent = container.GetService<Game163StickyComponent>();
      _balanceUpdater = container.GetService<IBalanceUpdater>();
      _hotZoneIconsFeature = container.GetService<IGame150HotZoneIconsFeature>();
      _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
      _slotFeatureConfig = container.GetService<Game150ConstantsConfig>();
      _mapComponent = container.GetService<Game163MapController>();
      // FastSpinsController is resolved only on the first .Value read, not during construction.
      _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);
      var game = container.GetService<ISlotGame>().Game;
      _gameNode = container.GetService<ISlotGame>().GameNode;
      // The two nodes are looked up once here. The handlers then switch their state machines
      // between "BG" and the free-spins name.
      _fg_panel = _gameNode.FindById("fg_panel");
      _reels_bg = _gameNode.FindById("reel_bg");
      _actionActivator = new ActionActivator(game);
      // Direct cast: it throws InvalidCastException if the provider's engine is any other type.
      // The ReelBraking event and the entity engine used below need this type.
      _reelsEngine = (MultiSceneReelsEngineV2) Container.GetService<ISlotGameEngineProvider>().GameEngine;
      InitSubscriptions();
    }


    /// <summary>
    /// Resolved on first access and then cached, so the provider is only queried when a win is
    /// first shown.
    /// </summary>
    protected ITotalWinController TotalWinController {
      get {
        if (_totalWinController == null) _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
        return _totalWinController;
      }
    }

    /// <summary>
    /// Each SequenceAction keeps the state's previous EnterAction either first or last, and that
    /// position fixes whether this game's steps run before or after the base behaviour. The methods
    /// are passed to LazyAction as delegates rather than called here, so they read the response
    /// only when the sequence reaches them.
    /// </summary>
    void InitSubscriptions() {
      _reelsEngine.ReelBraking += ReelsEngineOnReelBraking;
      // After the base stop, StopAction waits for the delayed-action holder and then finishes the
      // hot zone.
      _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(StopAction));
      _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(AfterShortWinLines));
      (_gameStateMachine as ExtendedGameStateMachine<ISpinResponse>).EndShortWinLines.EnterAction =
        new SequenceAction((_gameStateMachine as ExtendedGameStateMachine<ISpinResponse>).EndShortWinLines.EnterAction, new LazyAction(AfterEndShortWinLines));
      // The free-spins intro actions run before the base FreeSpins enter action, not after it.
      _gameStateMachine.FreeSpins.EnterAction =
        new SequenceAction(new LazyAction(StartFreeSpinsActions), _gameStateMachine.FreeSpins.EnterAction);
      // Sticky icons move once acceleration completes. The marker group is then added so later
      // states can see that a non-empty hot zone exists.
      _gameStateMachine.WaitAccelerationComplete.EnterAction =
        new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction, new LazyAction(AfterAccelerateActions),
          new LazyAction(AddFakeGroupIfNeeded));
      // StoppingEntered decides between a real hot zone, a decoy or none, and then the marker
      // group is added.
      _gameStateMachine.VerifyBalance.EnterAction =
        new SequenceAction(_gameStateMachine.VerifyBalance.EnterAction, new LazyAction(StoppingEntered), new LazyAction(AddFakeGroupIfNeeded));
      _gameStateMachine.EndScatter.EnterAction = new SequenceAction(_gameStateMachine.EndScatter.EnterAction, new LazyAction(AddFakeGroupIfNeeded));
      // New sticky icons are created before the base Accelerate action starts the spin.
      _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(BeforeAccelerateActions), _gameStateMachine.Accelerate.EnterAction);
      // After the popup and a pause of 300, icons are turned into lows and then into random icons,
      // in that order.
      _gameStateMachine.BeginFreeSpinsPopup.EnterAction =
        new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new EmptyIntervalAction(300),
          new LazyAction(_hotZoneIconsFeature.TransformAllIntoLows), new LazyAction(_hotZoneIconsFeature.TransformAllIntoRandomIcons));

      // On recovery the icon transforms run before the base recovery action. After a pause of 300,
      // lows become highs and the free-spins hot zone is shown.
      _gameStateMachine.FreeSpinsRecovery.EnterAction =
        new SequenceAction(new LazyAction(_hotZoneIconsFeature.TransformAllIntoLows), new LazyAction(_hotZoneIconsFeature.TransformAllIntoRandomIcons),
          _gameStateMachine.FreeSpinsRecovery.EnterAction, new EmptyIntervalAction(300), new LazyAction(_hotZoneIconsFeature.TransformLowsIntoHighs),
          new LazyAction(_hotZoneIconsFeature.HotZoneFreeSpinsShowFeature));

      // Entering resets the per-spin hot-zone state. The Exited handler starts the decoy hot-zone
      // loop that plays while the reels spin.
      _gameStateMachine.Accelerate.Entering += AccelerateOnEntering;
      _gameStateMachine.Accelerate.Exited += AccelerateOnEntered;
      // GetQuestsData gives null when the response has no quest groups, and that null is passed on
      // to RestoreQuests.
      _gameStateMachine.Init.Entered += () => {
        _mapComponent.RestoreQuests(GetQuestsData());
      };
      // Empties the special groups so later handlers in this round see no sticky or prize data,
      // and removes the moving sticky entities.
      _gameStateMachine.EndFreeSpinsPopup.Exited += () => {
        _gameStateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
        _reelsEngine.RemoveEntitiesByFilter("MovingStickyIcon");
      };

      _gameStateMachine.Stop.Exited += () => {
        var stickyEnteies = _reelsEngine.EntityEngine.GetEntities(_reelsEngine.EntityEngine.GetFilterByName("MovingStickyIcon"));
        if (stickyEnteies.Array != null) {
          var toRemove = stickyEnteies.Array.ToList().Where(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex")) > 3);
          foreach (var entity in toRemove) {
            entity.Unregister();
          }
        }
      };

      // Outside scatter rounds, each Bet or JackPot prize whose first position lies in the
      // Activated group adds its value to the feature win. For example, prizes of 5 and 20 add 25.
      // The balance is then frozen at TotalWin so the collect animation can count up to it.
      _gameStateMachine.WaitAccelerationComplete.Exited += () => {
        if (_gameStateMachine.CurrentResponse.IsScatter) return;
        var activatedGroup = GetSpecialSymbolsByMarker(CurrentResponse, "Activated").FirstOrDefault();
        if (activatedGroup == null) {
          return;
        }

        var coinsGroups = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrize")
          ?.Where(arg => (arg.SubType == "Bet" || arg.SubType == "JackPot") && activatedGroup.Positions.Contains(arg.Positions[0])).ToList();
        if (coinsGroups.Count > 0) {
          foreach (SpecialSymbolGroup specGroup in coinsGroups) {
            _featureWinHolder.AddFeatureWinForCurrentSpin(specGroup.TotalJackPotWin.Value);
          }
        }

        if (_featureWinHolder.HasFeatureWin) {
          _featureWinHolder.FreezeBalanceWin(_gameStateMachine.CurrentResponse.TotalWin);
        }
      };

      // In scatter rounds, multiplier and coin prizes inside the Activated group are added to the
      // feature win. Unlike the handler above, this one has no scatter check.
      _gameStateMachine.EndScatter.Exited += () => {
        var activatedGroup = GetSpecialSymbolsByMarker(CurrentResponse, "Activated").FirstOrDefault();
        if (activatedGroup == null) {
          return;
        }

        var coinsGroups = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrize")
          ?.Where(arg => arg.SubType == "Multiplier" && activatedGroup.Positions.Contains(arg.Positions[0])).ToList();

        if (coinsGroups.Count > 0) {
          var totalWinOrig = _gameStateMachine.CurrentResponse.TotalWin;

          // The multiplier values are summed, not multiplied, to get the factor that divides
          // TotalWin.
          double mUsed = 0;
          foreach (SpecialSymbolGroup specGroup in coinsGroups) {
            mUsed += specGroup.TotalJackPotWin.Value;
          }

          // Worked case: TotalWin 60 with multipliers 2 and 3 gives a sum of 5 and a base win of
          // 12, so 48 is added below as feature win.
          totalWinOrig = totalWinOrig / mUsed;


          _featureWinHolder.AddFeatureWinForCurrentSpin(_gameStateMachine.CurrentResponse.TotalWin - totalWinOrig);
        }


        // The Bet and JackPot prizes in the activated area are added after the multiplier share.
        coinsGroups = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrize").Where(arg =>
            (arg.SubType == "Bet" || arg.SubType == "JackPot") && activatedGroup.Positions.Contains(arg.Positions[0]))
          .ToList();

        if (coinsGroups.Count > 0) {
          foreach (SpecialSymbolGroup specGroup in coinsGroups) {
            _featureWinHolder.AddFeatureWinForCurrentSpin(specGroup.TotalJackPotWin.Value);
          }
        }
      };
      // Recovery into free spins switches the reel background and panel to the free-spins set
      // named by the response, and hides the map button.
      _gameStateMachine.FreeSpinsRecovery.Entered += () => {
        _reels_bg.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
        _mapComponent.EnableMapButton(false);
        _fg_panel.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
      };

      _gameStateMachine.Accelerate.Entered += () => {
        _mapComponent.EnableMapButton(false);
      };

      // The map button comes back in base-game spins and on the spin that starts free spins, but
      // not during later free spins.
      _gameStateMachine.RegularSpins.Entered += () => {
        if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") _mapComponent.EnableMapButton(true);
      };

      // A scatter inside free spins applies the same free-spins visuals as recovery and the intro
      // popup.
      _gameStateMachine.Scatter.Entered += () => {
        if (_gameStateMachine.CurrentResponse.IsFreeSpins) {
          _reels_bg.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
          _mapComponent.EnableMapButton(false);
          _fg_panel.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
        }
      };
      // Once the intro popup closes, the backgrounds take the free-spins name from the response.
      _gameStateMachine.BeginFreeSpinsPopup.Exited += () => {
        _reels_bg.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
        _mapComponent.EnableMapButton(false);
        _fg_panel.StateMachine.SwitchToState(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
      };
      // This is a second handler on the same Exited event; it runs after the one attached above.
      // It returns both backgrounds to "BG" and brings the map button back.
      _gameStateMachine.EndFreeSpinsPopup.Exited += () => {
        _reels_bg.StateMachine.SwitchToState("BG");
        _mapComponent.EnableMapButton(true);
        _fg_panel.StateMachine.SwitchToState("BG");
      };
    }

    /// <summary>
    /// Appends a "NotEmptyHotZoneExist" marker group when the hot zone has cells and the round is a
    /// scatter or contains an Activated group. It is wired into three states, and each run that
    /// meets the condition appends another marker.
    /// </summary>
    private AbstractAction AddFakeGroupIfNeeded() {
      return new FuncIntervalAction(() => {
        var hotZone = GetHotZone();
        var config = Game150ConstantsConfig.TransformToNotNullable(hotZone?.Positions2d);
        if (!_hotZoneFeature.IsHotZoneIsEmpty(config)
        && (CurrentResponse.IsScatter || CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Activated"))) {
          CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup {Type = "NotEmptyHotZoneExist"});
        }
      }, true);
    }

    /// <summary>
    /// Only during free spins that are not finishing; it creates the new sticky wilds, then the new
    /// sticky prizes, one after the other.
    /// </summary>
    private AbstractAction BeforeAccelerateActions() {
      var groups = new List<AbstractAction>();
      if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event == "finished") {
        return new EmptyIntervalAction();
      }

      groups.Add(_stickyComponent.CreateNewStickyIcon(GetNewStickyWildInfos()));
      groups.Add(_stickyComponent.CreateNewStickyIcon(GetNewStickyPrizeInfos()));
      return new SequenceAction(groups);
    }

    /// <summary>
    /// Runs in every round. The info lists come back empty when the response has no move groups.
    /// </summary>
    private AbstractAction AfterAccelerateActions() {
      var groups = new List<AbstractAction>();
      groups.Add(_stickyComponent.MoveStickyIcon(GetMovetickyWildInfos()));
      groups.Add(_stickyComponent.MoveStickyIcon(GetMovetickyPrizeInfos()));
      return new SequenceAction(groups);
    }

    /// <summary>
    /// Row 1 of Positions2d holds one end of each move and row 0 the other, paired by index. For
    /// example, row 0 [3,8] and row 1 [4,9] give (4,3) and (9,8). IndexOf returns the first match,
    /// so a repeated row-1 position reuses the first pairing.
    /// </summary>
    private List<Game163MoveStickyInfo> GetMovetickyWildInfos() {
      var response = _gameStateMachine.CurrentResponse;
      if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "StickyWildsMove")) {
        return new List<Game163MoveStickyInfo>();
      }

      var wildMove = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "StickyWildsMove");
      var result = new List<Game163MoveStickyInfo>();
      foreach (var pos in wildMove.Positions2d[1]) {
        // Wild moves pass the fixed icon id 30 and carry no value text.
        result.Add(new Game163MoveStickyInfo(pos.Value, wildMove.Positions2d[0][wildMove.Positions2d[1].IndexOf(pos)].Value, 30, null));
      }

      return result;
    }


    /// <summary>
    /// Pairs the two rows like the wild moves above. Each position also gets the SymbolPrize group
    /// found there, supplying the shown value and icon id.
    /// </summary>
    private List<Game163MoveStickyInfo> GetMovetickyPrizeInfos() {
      var response = _gameStateMachine.CurrentResponse;
      if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "StickyPrizesMove")) {
        return new List<Game163MoveStickyInfo>();
      }

      var wildMove = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "StickyPrizesMove");
      var result = new List<Game163MoveStickyInfo>();
      foreach (var position in wildMove.Positions2d[1]) {
        var symbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == position);
        MultiSceneIconValueDescription val = null;
        if (symbol != null) {
          val = new MultiSceneIconValueDescription("icon_txt", symbol.TotalJackPotWin, position, symbol.SubType);
        }

        // The icon comes from the prize only when one exists and its PreviousSymbolId is 0. A
        // JackPot with CollectCount 2 maps to "JackPot2"; other subtypes map by name. No prize, or
        // any other PreviousSymbolId, gives the "Wheel" id.
        var icondid = symbol?.PreviousSymbolId == 0 ? symbol.SubType == "JackPot" ? _iconIds[$"JackPot{symbol.CollectCount}"] : _iconIds[symbol.SubType] : _iconIds["Wheel"];

        result.Add(new Game163MoveStickyInfo(position.Value, wildMove.Positions2d[0][wildMove.Positions2d[1].IndexOf(position)].Value, icondid, val));
      }

      return result;
    }

    /// <summary>
    /// Every new sticky wild gets icon 30, no value and a final flag of true, regardless of the hot
    /// zone.
    /// </summary>
    private List<Game163NewStickyInfo> GetNewStickyWildInfos() {
      var response = _gameStateMachine.CurrentResponse;
      if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "StickyWildsPositions")) {
        return new List<Game163NewStickyInfo>();
      }

      var symbolPrice = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "StickyWildsPositions");
      var result = new List<Game163NewStickyInfo>();
      foreach (var pos in symbolPrice.Positions) {
        result.Add(new Game163NewStickyInfo(pos.Value, 30, null, true));
      }

      return result;
    }

    /// <summary>
    /// Builds new sticky prizes the same way as the moves, and also records whether each cell lies
    /// inside the hot zone.
    /// </summary>
    private List<Game163NewStickyInfo> GetNewStickyPrizeInfos() {
      var response = _gameStateMachine.CurrentResponse;
      if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "StickyPrizesPositions")) {
        return new List<Game163NewStickyInfo>();
      }

      var hotZone = GetHotZone();
      var symbolPrice = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "StickyPrizesPositions");
      var result = new List<Game163NewStickyInfo>();
      foreach (var position in symbolPrice.Positions) {
        var reel = _reelsEngine.GetReelByPosition(position.Value);
        var line = _reelsEngine.GetLineByPosition(position.Value);
        var symbol = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == position);
        MultiSceneIconValueDescription val = symbol != null ? new MultiSceneIconValueDescription("icon_txt", symbol.TotalJackPotWin, position, symbol.SubType) : null;
        var icondid = symbol?.PreviousSymbolId == 0 ? symbol.SubType == "JackPot" ? _iconIds[$"JackPot{symbol.CollectCount}"] : _iconIds[symbol.SubType] : _iconIds["Wheel"];
        // Positions2d is indexed reel first, then line. A cell counts as hot only when its value
        // is exactly 1, and never when the hot zone is absent.
        var hasHotZonePosition = hotZone != null && hotZone.Positions2d[reel][line] == 1;
        result.Add(new Game163NewStickyInfo(position.Value, icondid, val, hasHotZonePosition));
      }

      return result;
    }

    /// <summary>
    /// Takes the first group whose Type contains "AdvanceCollect". For each of its positions it
    /// reads the quest number from the prize SubType there: "quest2" becomes 2.
    /// </summary>
    private List<Game163AdvanceCollectionInfo> GetAdvanceInfos() {
      var response = _gameStateMachine.CurrentResponse;
      if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type.Contains("AdvanceCollect"))) {
        return new List<Game163AdvanceCollectionInfo>();
      }

      var symbolPrice = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type.Contains("AdvanceCollect"));
      var result = new List<Game163AdvanceCollectionInfo>();
      foreach (var position in symbolPrice.Positions) {
        var id = int.Parse(response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == position).SubType.Replace("quest", ""));
        result.Add(new Game163AdvanceCollectionInfo(position.Value, id));
      }

      return result;
    }

    /// <summary>
    /// Returns null when the response has no quest groups. Otherwise it builds three parallel lists
    /// indexed by quest 0 to 3: PreviousSymbolId as the symbol type, CollectCount as progress, and
    /// FirstPosition.
    /// </summary>
    private Game163QuestsData GetQuestsData() {
      var response = _gameStateMachine.CurrentResponse;
      if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type.Contains("QuestInfoGroup_"))) {
        return null;
      }

      // Contains matching means the first group whose Type includes the marker is used, so the
      // order of groups in the response decides any tie.
      var q1 = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type.Contains("QuestInfoGroup_0"));
      var q2 = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type.Contains("QuestInfoGroup_1"));
      var q3 = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type.Contains("QuestInfoGroup_2"));
      var q4 = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type.Contains("QuestInfoGroup_3"));
      var typesSymbols = new List<int>();
      var countOfSymbols = new List<int>();
      var positionsSymbols = new List<int>();
      countOfSymbols.Add(q1.CollectCount.Value);
      countOfSymbols.Add(q2.CollectCount.Value);
      countOfSymbols.Add(q3.CollectCount.Value);
      countOfSymbols.Add(q4.CollectCount.Value);
      typesSymbols.Add(q1.PreviousSymbolId.Value);
      typesSymbols.Add(q2.PreviousSymbolId.Value);
      typesSymbols.Add(q3.PreviousSymbolId.Value);
      typesSymbols.Add(q4.PreviousSymbolId.Value);
      positionsSymbols.Add(q1.FirstPosition);
      positionsSymbols.Add(q2.FirstPosition);
      positionsSymbols.Add(q3.FirstPosition);
      positionsSymbols.Add(q4.FirstPosition);
      return new Game163QuestsData(typesSymbols, countOfSymbols, positionsSymbols);
    }

    /// <summary>
    /// The real hot zone wins whenever the feature is active. Otherwise a decoy pattern may be
    /// shown. It returns either a simple clearing action or a sequence that waits out the decoy
    /// loop and possibly shows the zone at once.
    /// </summary>
    private AbstractAction StoppingEntered() {
      var result = new List<AbstractAction>();
      AbstractAction hotZoneFeatureAction = null;
      double fakeChance = _slotFeatureConfig.FakeHotZoneChanceOnSlotStopping;
      double fastStopChance = _slotFeatureConfig.ChanceToShowHotZoneBeforeSlotStop;
      var showFakeZoneOnAutoSpins = _slotFeatureConfig.ShowFakeZoneOnAutoSpins;
      var showFakeZoneOnFastSpins = _slotFeatureConfig.ShowFakeZoneOnFastSpins;

      var alwaysStopEarlierOnFastSpins = _slotFeatureConfig.AlwaysStopEarlierOnFastSpins;
      var alwaysStopEarlierOnAutoSpins = _slotFeatureConfig.AlwaysStopEarlierOnAutoSpins;
      if (IsFeatureWilBeActive()) {
        hotZoneFeatureAction = AppleRealHotZoneIfExist();
      }
      else if (_random.Next(0, 100) > fakeChance
               && (!_gameStateMachine.IsAutoSpins || (!showFakeZoneOnAutoSpins && _gameStateMachine.IsAutoSpins && (!_fastSpinsController.Value.IsFastSpinsEnable || (!showFakeZoneOnFastSpins && _fastSpinsController.Value.IsFastSpinsEnable)))
               )) {
        var fakeResponse = GetFakeHotZonePattern();
        // A generated pattern with no cells is dropped, so no decoy plays in that case.
        if (!_hotZoneFeature.IsHotZoneIsEmpty(fakeResponse)) {
          hotZoneFeatureAction = _hotZoneFeature.AnticipationHotZoneFeatureAction(fakeResponse, _fastSpinsController.Value.IsFastSpinsEnable);
        }
      }

      if (hotZoneFeatureAction == null) {
        // When there is nothing to show, the queued decoy steps that have not started are
        // discarded so the loop ends.
        var waitAction = new FuncIntervalAction(() => {
          _delayedActionHolder.ClearNotStartedActions();
        });
        return waitAction;
      }

      // The zone is shown before the reels stop when the roll exceeds
      // ChanceToShowHotZoneBeforeSlotStop or an always-earlier flag applies to the current fast or
      // auto mode.
      bool hotZoneStopBeforeSlotOneGroup = _random.Next(0, 100) > fastStopChance || (alwaysStopEarlierOnFastSpins && _fastSpinsController.Value.IsFastSpinsEnable) || (alwaysStopEarlierOnAutoSpins && _gameStateMachine.IsAutoSpins);
      // In both branches the decoy loop is first told to stop and then awaited, so a real or decoy
      // reveal never overlaps it.
      result.Add(WaitTillFakeHotZoneWillBeFinished());

      if (hotZoneStopBeforeSlotOneGroup) {
        result.Add(hotZoneFeatureAction);
      }
      else {
        // The action is held back; ReelsEngineOnReelBraking queues it when the chosen reel brakes.
        _hotZoneShowAfterStopAction = hotZoneFeatureAction; 
      }

      return new SequenceAction(result);
    }

    /// <summary>
    /// Asks the hot-zone feature for a "low" pattern when the response's reel-type group has
    /// SubType "Low". Otherwise, including when that group is absent, it asks for "high".
    /// </summary>
    private List<IEnumerable<int>> GetFakeHotZonePattern() {
      SpecialSymbolGroup hotZoneReelType = GetSpecialSymbolsByMarker(CurrentResponse, "HotZoneReelTypeGroup")?.FirstOrDefault();
      var response = _hotZoneFeature.HotZoneGeneration(hotZoneReelType?.SubType == "Low" ? "low" : "high").ToList();
      return response;
    }

    /// <summary>
    /// Acts only on the spin whose free-spins event is "started". It shows the free-spins hot zone
    /// and, for the three FG0 variants, turns lows into highs.
    /// </summary>
    private AbstractAction StartFreeSpinsActions() {
      if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "started") return new EmptyIntervalAction();
      var actions = new List<AbstractAction> {
        _hotZoneIconsFeature.HotZoneFreeSpinsShowFeature()
      };

      if (CurrentResponse.FreeSpinsInfo.Name == "FG0" || CurrentResponse.FreeSpinsInfo.Name == "SFG0" || CurrentResponse.FreeSpinsInfo.Name == "GFG0") {
        actions.Add(_hotZoneIconsFeature.TransformLowsIntoHighs());
      }

      return new SequenceAction(actions);
    }

    /// <summary>
    /// Entered at the start of every spin. In FG0-type free spins, "FG0" also matches "SFG0" and
    /// "GFG0", so it alters the reels first; it then resets the per-spin hot-zone state.
    /// </summary>
    private void AccelerateOnEntering() {
      var reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
      if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("FG0") &&
          _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished") {
        var features = _reelsEngine.EntityEngine.GetAllEntities().Array.Where(e => e.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) &&
                                                                                   e.HasComponent<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex")) &&
                                                                                   e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex")) < 0).ToList();
        foreach (var featureEntity in features) {
          // Entities above the visible lines, those with a negative LineIndex, get a random
          // DrawableIndex from 3 to 7, because the upper bound of Next is exclusive.
          featureEntity.AddComponent("DrawableIndex", _random.Next(3, 8));
        }

        // The spinning reels switch to the FG0 strip configuration only inside this free-spins
        // branch.
        reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_CL_FG0");
        _iconEnumerator.SetSpinedReels(reels);
      }


      // Clearing the deferred action here keeps a reveal held from the previous spin from being
      // queued by this spin's reel braking.
      _hotZoneShowAfterStopAction = null;
      _delayedActionHolder.ClearNotStartedActions();
      // Picks a reel from 0 to ReelCount - 2. With 5 reels that is 0 to 3, so the last reel is
      // never chosen.
      _stopHotZoneAfterReelBreak = _random.Next(0, (int) _reelsEngine.ReelConfig.ReelCount - 1);
      _mapComponent.CloseMap();
    }

    /// <summary>
    /// Gives -1 when nothing is deferred, so no reel index matches in the braking handler.
    /// </summary>
    public int GetStopZoneReelBreakIndex() {
      if (_hotZoneShowAfterStopAction == null) return -1;
      return _stopHotZoneAfterReelBreak;
    }

    /// <summary>
    /// Queues a decoy hot-zone loop: a first wait of one fifth of FakeHotZoneRotationSpeed, then 30
    /// steps built now from freshly generated patterns. Every step ends by calling
    /// ExecuteDelayedActions again. The loop stops when StoppingEntered clears the steps that have
    /// not started.
    /// </summary>
    private void AccelerateOnEntered() {
      void continueAction() => _delayedActionHolder.ExecuteDelayedActions();
      List<AbstractAction> lastAction =
        new List<AbstractAction>() {new EmptyIntervalAction(_slotFeatureConfig.FakeHotZoneRotationSpeed / 5), new FuncIntervalAction(continueAction)};
      _delayedActionHolder.AppendActionToLazyExecute(new SequenceAction(lastAction));
      for (int i = 0; i < 30; i++) {
        var action = new List<AbstractAction>();
        var hotZone = GetFakeHotZonePattern();
        // An empty pattern becomes a plain wait of one full rotation period; a non-empty one plays
        // the decoy animation and calls continueAction itself.
        if (_hotZoneFeature.IsHotZoneIsEmpty(hotZone)) {
          action.Add(new EmptyIntervalAction(_slotFeatureConfig.FakeHotZoneRotationSpeed));
          action.Add(new FuncIntervalAction(continueAction));
        }
        else {
          action.Add(new LazyAction(() => _hotZoneFeature.FakeHotZoneFeatureAction(hotZone, continueAction, _fastSpinsController.Value.IsFastSpinsEnable)));
        }

        _delayedActionHolder.AppendActionToLazyExecute(new SequenceAction(action));
      }

      // Starts the queue right after all 31 steps are appended.
      _delayedActionHolder.ExecuteDelayedActions();
    }


    /// <summary>
    /// Waits for the delayed-action holder to finish its collection before the hot zone is resolved
    /// into its final symbols.
    /// </summary>
    private AbstractAction StopAction() {
      var result = new List<AbstractAction>();
      result.Add(new EmptyIntervalAction());
      result.Add(_delayedActionHolder.WaitTillCollectionFinished());
      result.Add(CompleteHotZoneFeature());

      return new SequenceAction(result);
    }

    /// <summary>
    /// Order matters. Coins are collected first, then multipliers (only when TotalWin is non-zero),
    /// then the final win is applied, then quest advances run in parallel, then the quest map is
    /// updated from the response.
    /// </summary>
    private AbstractAction AfterShortWinLines() {
      var result = new List<AbstractAction>();
      result.Add(CollectCoinsWin());

      if (CurrentResponse.TotalWin != 0) {
        result.Add(CollectMultiplier());
      }

      result.Add(ApplyFinalWin());
      var advanceInfos = GetAdvanceInfos();
      if (advanceInfos.Any()) {
        var actions = new List<AbstractAction>();
        foreach (var advanceInfo in advanceInfos) {
          actions.Add(_collectFeature.CollectAdvance(advanceInfo.Position, advanceInfo.Id));
        }

        result.Add(new ParallelAction(actions));
      }

      result.Add(_mapComponent.UpdateQuests(GetQuestsData()));
      return new SequenceAction(result);
    }

    /// <summary>
    /// The quest id is the CollectCount of the "QuestComplete" group, or -1 when there is none. The
    /// map animation runs only for ids 0 and up.
    /// </summary>
    private AbstractAction AfterEndShortWinLines() {
      var result = new List<AbstractAction>();
      result.Add(new EmptyIntervalAction());
      var qid = CurrentResponse.SpecialSymbolGroups == null || !CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestComplete")
        ? -1
        : (int) CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "QuestComplete").CollectCount;
      if (qid >= 0) {
        result.Add(_mapComponent.CompleetQuest(qid));
      }

      return new SequenceAction(result);
    }

    /// <summary>
    /// When the feature is inactive, FG1 free spins still hide the moving sticky prizes. Otherwise,
    /// every hot-zone cell and sticky-wild position is mapped from its ViewReels symbol to the
    /// symbol in the "Upgraded" hot-zone group. The prizes are hidden, the cells transformed while
    /// the zone hides, then the FG2 wilds are hidden.
    /// </summary>
    public AbstractAction CompleteHotZoneFeature() {
      if (!IsFeatureWilBeActive()) {
        if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("FG1")) {
          return _stickyComponent.HideStickyIcon(GetMovetickyPrizeInfos());
        }

        return new EmptyIntervalAction();
      }

      var coinsGroups = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrize")?.ToList();
      var hotZone = GetHotZone();
      var finalViewReelsConfig = GetFinalViewReels();
      var visualConfig = new Dictionary<int, ReplaceSymbol>();
      for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++) {
        for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++) {
          int pos = _reelsEngine.GetPosition(i, j);
          var stickyInfos = GetSpecialSymbolsByMarker(CurrentResponse, "StickyWildsPositions")?.FirstOrDefault();
          // A cell is skipped unless it is hot, with value 1, or holds a sticky wild.
          if (hotZone.Positions2d[i][j] != 1 && (stickyInfos == null || !stickyInfos.Positions.Contains(pos))) {
            continue;
          }

          var start = CurrentResponse.ViewReels[i][j];
          var end = finalViewReelsConfig[i][j];
          var iconValue = GetIconValueIfExist(coinsGroups, pos);
          var iconState = GetIconStateIfExists(coinsGroups, pos);
          visualConfig.Add(pos, new ReplaceSymbol(start, end, iconValue, iconState));
        }
      }

      // Nothing is animated when no cell qualifies.
      if (visualConfig.Count == 0) return new EmptyIntervalAction();
      var transformAction = new List<AbstractAction> {
        _hotZoneIconsFeature.TransformIcons(visualConfig), _hotZoneFeature.HideActiveHotZoneFeatureAction(Game150ConstantsConfig.TransformToNotNullable(hotZone.Positions2d))
      };
      return new SequenceAction(new ParallelAction(_stickyComponent.HideStickyIcon(GetMovetickyPrizeInfos())),
        new ParallelAction(transformAction), new EmptyIntervalAction(50),
        new ParallelAction(_stickyComponent.HideStickyIconInFg2(GetMovetickyWildInfos())));
    }

    /// <summary>
    /// Gives the prize value at pos as a string formatted with the current culture, 0 when the
    /// value is null, or null when no prize covers pos. All three return paths format the value the
    /// same way.
    /// </summary>
    private string GetIconValueIfExist(List<SpecialSymbolGroup> symbolPrices, int pos) {
      if (symbolPrices == null) return null;
      var symbol = symbolPrices.FirstOrDefault(arg => arg.Positions != null && arg.Positions.Contains(pos));
      if (symbol == null) return null;
      switch (symbol.SubType) {
        case "Bet":
        case "JackPot":
          return symbol.TotalJackPotWin.GetValueOrDefault().ToString();
        case "Multiplier":
          return symbol.TotalJackPotWin.GetValueOrDefault().ToString();
      }

      return symbol.TotalJackPotWin.GetValueOrDefault().ToString();
    }

    /// <summary>
    /// Gives "complete" when the prize at pos has a value of exactly -1. Otherwise it gives the
    /// prize's SubType, or null when no prize covers pos.
    /// </summary>
    private string GetIconStateIfExists(List<SpecialSymbolGroup> symbolPrices, int pos) {
      if (symbolPrices == null) return null;

      var symbol = symbolPrices.FirstOrDefault(arg => arg.Positions != null && arg.Positions.Contains(pos))?.TotalJackPotWin;
      if (symbol == -1) {
        return "complete";
      }

      return symbolPrices.FirstOrDefault(arg => arg.Positions != null && arg.Positions.Contains(pos))?.SubType;
    }

    /// <summary>
    /// Takes the first "HotZone" group with SubType "Upgraded" as the final symbol grid, indexed
    /// reel then line. It returns null when that group is absent.
    /// </summary>
    public List<List<int>> GetFinalViewReels() {
      var response = GetSpecialSymbolsByMarker(CurrentResponse, "HotZone")?.FirstOrDefault(arg => arg?.SubType == "Upgraded");
      if (response == null) return null;
      return Game150ConstantsConfig.TransformToNotNullable(response.Positions2d).ToList();
    }

    /// <summary>
    /// Collects every multiplier prize into the HUD in parallel. It then updates the win display
    /// once and waits 800.
    /// </summary>
    public AbstractAction CollectMultiplier() {
      var actions = new List<AbstractAction>();

      List<SpecialSymbolGroup> coinsGroups = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrize")?.Where(arg => arg.SubType == "Multiplier").ToList();

      if (coinsGroups.Count == 0) return new EmptyIntervalAction();
      // Orders by column (position % ReelCount), then by row (position / ReelCount). With 5 reels,
      // position 7 is column 2, row 1, and sorts before position 3, which is column 3, row 0.
      coinsGroups.Sort((x, y) => {
        var xX = x.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount;
        var xY = x.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount;
        var yX = y.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount;
        var yY = y.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount;

        if (xX > yX) {
          return 1;
        }

        if (xX < yX) {
          return -1;
        }

        if (xX == yX) {
          if (xY > yY) {
            return 1;
          }

          if (xY < yY) {
            return -1;
          }

          if (xY == yY) {
            return 0;
          }
        }

        return 0;
      });
      foreach (SpecialSymbolGroup specialSymbolGroup in coinsGroups) {
        // Groups whose SymbolId is -1 are not animated. They still count in the multiplier sum
        // used below.
        if (specialSymbolGroup.SymbolId == -1) continue;
        SpecialSymbolGroup specGroup = specialSymbolGroup;
        actions.Add(_collectFeature.CollectMultiplierToHud(specGroup.Positions.FirstOrDefault().GetValueOrDefault(), specGroup.TotalJackPotWin.GetValueOrDefault()));
      }

      if (actions.Count == 0) return new EmptyIntervalAction();
      var result = new SequenceAction(new ParallelAction(actions),
        new FuncIntervalAction(() => {
          _featureWinHolder.ResetSavedWin();
          if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started") {
            // During ongoing free spins the earlier free-spins total and this spin's win less the
            // remaining feature win are passed on.
            TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin, CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin());
          }
          else {
            // Same arithmetic as the EndScatter handler. With TotalWin 60 and multipliers 2 and 3,
            // the step is 60 - 12 = 48.
            double winStep = (CurrentResponse.TotalWin - CurrentResponse.TotalWin / coinsGroups.Sum(g => g.TotalJackPotWin)).Value;
            TotalWinController.AddTotalWin(CurrentResponse.TotalWin,winStep);
          }
        }), new EmptyIntervalAction(800));
      return result;
    }

    /// <summary>
    /// Collects the Bet and JackPot prizes inside the Activated group one after another, in
    /// column-then-row order. Each collect is followed by a win update and a personal-jackpot
    /// reset, and the sequence ends with a wait of 600.
    /// </summary>
    public AbstractAction CollectCoinsWin() {
      var actions = new List<AbstractAction>();

      var activatedGroup = GetSpecialSymbolsByMarker(CurrentResponse, "Activated").FirstOrDefault();
      if (activatedGroup == null) {
        return new EmptyIntervalAction();
      }

      var coinsGroups = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrize")?
        .Where(arg => (arg.SubType == "Bet" || arg.SubType == "JackPot") && activatedGroup.Positions.Contains(arg.Positions[0])).ToList();
      if (coinsGroups.Count == 0) return new EmptyIntervalAction();
      coinsGroups.Sort((x, y) => {
        var xX = x.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount;
        var xY = x.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount;
        var yX = y.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount;
        var yY = y.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount;

        if (xX > yX) {
          return 1;
        }

        if (xX < yX) {
          return -1;
        }

        if (xX == yX) {
          if (xY > yY) {
            return 1;
          }

          if (xY < yY) {
            return -1;
          }

          if (xY == yY) {
            return 0;
          }
        }

        return 0;
      });
      foreach (SpecialSymbolGroup specialSymbolGroup in coinsGroups) {
        if (specialSymbolGroup.SymbolId == -1) continue;
        // This per-iteration copy is the one captured by the closures added below.
        var specGroup = specialSymbolGroup;
        if (specGroup.SubType == "Bet") {
          actions.Add(_collectFeature.CollectCoinsToHud(specGroup.Positions.FirstOrDefault().GetValueOrDefault(), specGroup.TotalJackPotWin.GetValueOrDefault()));
        }
        else {
          actions.Add(_collectFeature.CollectJackpots(specGroup.Positions.FirstOrDefault().GetValueOrDefault(), specGroup.TotalJackPotWin.GetValueOrDefault(),
            specGroup.CollectCount.GetValueOrDefault()));
        }

        // Runs after each coin's animation. The remaining feature win shrinks by that coin, so the
        // displayed total climbs toward TotalWin one coin at a time.
        actions.Add(new FuncIntervalAction(() => {
          _featureWinHolder.ReduceRemainingFeatureWin(specGroup.TotalJackPotWin.GetValueOrDefault());
          if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started") {
            TotalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin, CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin());
          }
          else {
            TotalWinController.AddTotalWin(CurrentResponse.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), specGroup.TotalJackPotWin.GetValueOrDefault());
          }
        }));
        actions.Add(new FuncIntervalAction(() => {
          if (_jackpotCounterProvider != null) {
            // A null or negative CollectCount resets counter 0. The reset runs for Bet prizes as
            // well as jackpots.
            _jackpotCounterProvider.ResetJackpotValue(Math.Max(specGroup.CollectCount.GetValueOrDefault(), 0));
          }
        }));
      }

      if (actions.Count == 0) return new EmptyIntervalAction();
      actions.Add(new EmptyIntervalAction(600));
      return new SequenceAction(actions);
    }

    /// <summary>
    /// The feature counts as active when the hot zone has cells or the sticky-wild group lists any
    /// position.
    /// </summary>
    public bool IsFeatureWilBeActive() {
      var wilSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "StickyWildsPositions")?.FirstOrDefault();
      var hotZone = GetHotZone();
      // A missing hot zone (or one without positions) is read as empty, so the sticky wilds
      // alone then decide whether the feature is active.
      var result = _hotZoneFeature.IsHotZoneIsEmpty(Game150ConstantsConfig.TransformToNotNullable(hotZone?.Positions2d)) && (wilSymbols == null || !wilSymbols.Positions.Any());
      return !result;
    }

    /// <summary>
    /// Returns the first "HotZone" group whatever its SubType, so it relies on the order of groups
    /// in the response.
    /// </summary>
    public SpecialSymbolGroup GetHotZone() {
      return GetSpecialSymbolsByMarker(CurrentResponse, "HotZone")?.FirstOrDefault();
    }

    /// <summary>
    /// Resets the saved feature win and does nothing more when TotalWin is 0. Ongoing free spins
    /// add this spin to the free-spins total. Otherwise the balance is unlocked and resumed before
    /// the total win is shown.
    /// </summary>
    private AbstractAction ApplyFinalWin() {
      return new FuncIntervalAction(() => {
        _featureWinHolder.ResetSavedWin();
        double winStep = CurrentResponse.TotalWin;
        if (winStep == 0) return;

        if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started") {
          TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value, winStep);
        }
        else {
          _balanceUpdater.UnlockBalance();
          // The flag passed here is false exactly when fast spins are on.
          _balanceUpdater.ResumeUpdate(!_fastSpinsController.Value.IsFastSpinsEnable);
          TotalWinController.ShowTotalWin(winStep);
        }
      });
    }

    /// <summary>
    /// Stops the decoy loop from taking new steps, then waits until the holder reports its
    /// collection finished.
    /// </summary>
    public AbstractAction WaitTillFakeHotZoneWillBeFinished() {
      var result = new List<AbstractAction>();
      result.Add(new FuncIntervalAction(() => { _delayedActionHolder.ClearNotStartedActions(); }));
      result.Add(_delayedActionHolder.WaitTillCollectionFinished());
      return new SequenceAction(result);
    }

    /// <summary>
    /// Wraps the real hot-zone reveal, or an empty action when the zone has no cells, in a
    /// one-element sequence.
    /// </summary>
    public AbstractAction AppleRealHotZoneIfExist() {
      var result = new List<AbstractAction>();
      var hotZone = GetHotZone();
      var toggleComponents = Game150ConstantsConfig.TransformToNotNullable(hotZone?.Positions2d);
      result.Add(_hotZoneFeature.IsHotZoneIsEmpty(toggleComponents) ? new EmptyIntervalAction() : _hotZoneFeature.RealHotZoneFeatureAction(toggleComponents, _fastSpinsController.Value.IsFastSpinsEnable));
      return new SequenceAction(result);
    }

    /// <summary>
    /// When the braking reel is the chosen index, the deferred reveal is queued. With 5 reels and
    /// index 2, it is queued as the third reel brakes.
    /// </summary>
    private void ReelsEngineOnReelBraking(int reel) {
      if (reel != GetStopZoneReelBreakIndex()) return;
      _delayedActionHolder.AppendActionToLazyExecute(_hotZoneShowAfterStopAction, true);
    }
  }
}
