/*
 * Fills and shows the pay table popup for the current scratch-card round. From the operation's
 * state it writes each card's bonus values into text nodes chosen through the manager's pay table
 * map. It then picks one of two map modes from the round counts and sets the round progress bar.
 * The same map index is computed again on stop to play the matching hide event. Closing, or the
 * feature ending, completes the operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.Network.Api.ScratchCards.Dto;
using MetroLog;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  /// <summary>
  /// A map entry that ties a symbol type and match count to a text slot index. A null card index
  /// matches every card.
  /// </summary>
  public class ScratchCardsPayTableItem
  {
    public string SymbolType { get; set; }
    public int SymbolsCount { get; set; }
    public int ItemIndex { get; set; }
    public int? CardIndex { get; set; }
  }

  public class ScratchCardsPayTableController : OperationControllerBase<ScratchCardsPayTableOperation, ScratchCardsPayTableView>
  {
    static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardsPayTableOperation>();

    /// <summary>
    /// The round must carry exactly this many cards. Any other count logs an error and leaves every
    /// table unfilled.
    /// </summary>
    const int _cardsCount = 4;

    readonly IScratchCardsManager _featureManager;
    readonly IScratchCardsClientEvents _featureClientEvents;

    public ScratchCardsPayTableController(ScratchCardsPayTableView view, ScratchCardsPayTableOperation operation, 
    IScratchCardsManager featureManager, IScratchCardsClientEvents featureClientEvents)
      : base(view, operation)
    {
      _featureManager = featureManager;
      _featureClientEvents = featureClientEvents;
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.PayTable, ScratchCardsPopupEventValue.Displayed);
      SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
      SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
      var state = Operation.State;

      SetupPayTables(state);

      var mapIndex = GetMapIndex(state);
      View.Modes.SendEventIfNeeded($"show_map_{mapIndex}");

      // A missing progress or goal value becomes 0 before the bar is set.
      var progress = (float)state.CurrentRoundState.RoundProgress.GetValueOrDefault();
      var maxRoundProgress = (float)state.CurrentRoundState.RoundGoal.GetValueOrDefault();
      View.Item_progress.Numeric.SetValues(0, progress, maxRoundProgress);
    }

    void SetupPayTables(ScratchCardsStateDTO state)
    {
      var cards = state.CurrentRoundState?.Cards;
      List<ScratchCardsCardPaytableDTO> currentRoundPayTables = cards?.Select(p=>p.Paytable)?.ToList();
      if (currentRoundPayTables == null || currentRoundPayTables.Count == 0)
      {
        Log.Error("SetupPayTables: currentRoundPayTables is null or empty");
        return;
      }

      // A wrong count returns before any table is written, so the view is never partly filled.
      if (currentRoundPayTables.Count != _cardsCount)
      {
        Log.Error($"SetupPayTables: current round pay tables count {currentRoundPayTables.Count} != {_cardsCount}");
        return;
      }

      for (var payTableIndex = 0; payTableIndex < _cardsCount; payTableIndex++)
      {
        SetupPayTable(currentRoundPayTables, payTableIndex);
      }
    }

    void SetupPayTable(List<ScratchCardsCardPaytableDTO> currentRoundPayTables, int payTableIndex)
    {
      var currentPayTable = currentRoundPayTables[payTableIndex];
      
      foreach (var paytable in currentPayTable.Symbols)
      {
        SetupSymbols(payTableIndex, paytable);
      }
    }

    void SetupSymbols(int payTableIndex, ScratchCardsSymbolPaytableDTO symbol)
    {
      var symbolType = symbol.SymbolType;
      var bonuses = symbol.Bonuses;
      // A bonus's position is the match count minus one. For bonuses [null, 0, 500], indices 0 and
      // 1 are skipped as zero, and 500 is looked up for three symbols.
      for (var bonusIndex = 0; bonusIndex < bonuses.Count; bonusIndex++)
      {
        var bonus = bonuses[bonusIndex].GetValueOrDefault();
        if (bonus == 0)continue;
        
        var itemsCount = bonusIndex + 1;
        // The first matching entry wins. A card-specific entry therefore only takes effect if it
        // comes before a general entry with the same type and count.
        var item = _featureManager.PayTableMap.FirstOrDefault(p =>
          (p.CardIndex == null || p.CardIndex == payTableIndex)
          && p.SymbolType == symbolType 
          && p.SymbolsCount == itemsCount
        );
        if (item == null)
        {
          Log.Warn($"SetupSymbols: can't be found in the map (type = {symbol.SymbolType} itemsCount = {itemsCount})");
          continue;
        }
        // Each card's texts sit under the node item_N, and the entry's item index selects
        // paytableText_M inside it. A missing text node is skipped.
        var paytableNode = View.Modes.FindById($"item_{payTableIndex}");
        var textNode = paytableNode.FindById<BitmapTextNode>($"paytableText_{item.ItemIndex}");
        if (textNode == null)continue;
        textNode.Text = NumberFormatter.FormatCoinsShort2RoundDown(bonus);

      }
    }

    void EndFeature()
    {
      Operation.Complete(VoidType.Value);
    }

    public void CloseClicked()
    {
      Operation.Complete(VoidType.Value);
    }
    protected override void OnStop()
    {
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.PayTable, ScratchCardsPopupEventValue.Closed);
      base.OnStop();
      
    }

    protected override async Task OnStopAsync()
    {
      await base.OnStopAsync().ConfigureAwait(false);

      var state = Operation.State;
      var mapIndex = GetMapIndex(state);

      await View.Modes.SendEventAndWait($"hide_map_{mapIndex}", true).ConfigureAwait(false);
    }

    int GetMapIndex(ScratchCardsStateDTO state)
    {
      // Missing values count as 0. With 5 total rounds and current round 3 the result is 1. When
      // the current round reaches 5, or both values are missing, the result is 2.
      var defaultMapIndex = state.TotalRounds.GetValueOrDefault();
      var currentRound = state.CurrentRound.GetValueOrDefault();
      var mapIndex = defaultMapIndex > currentRound ? 1 : 2;
      return mapIndex;
    }
  }
}
