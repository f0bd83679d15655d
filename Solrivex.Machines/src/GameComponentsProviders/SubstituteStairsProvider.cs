/*
 * On each Stop, after the previous enter action, overlays substitute icon entities on special
 * symbol groups whose `Type` equals the marker, and hides the original entities. The constructor
 * registers four entity systems tied to the marker and wraps `Stop.EnterAction`.
 * `SubstituteAction` groups each matching group's positions by reel and sorts them. It picks a
 * substitute item with `_searchIconRule`, and `ApplySubstitution` builds one deferred sequence per
 * position. Within a group, `PreSubstituteAction` runs first, then all position sequences in
 * parallel, and separate groups run in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
  public class SubstituteStairsProvider : GameComponentProvider
  {
    #region Class members

    private readonly IIconModel _iconModel;
    /// <summary>
    /// Candidate substitutes; the first item that passes `_searchIconRule` serves every position of
    /// a group.
    /// </summary>
    protected readonly List<SubstituteIconItem> _substituteSymbols;
    protected readonly ReelEngine.GameComponents.ReelsEngine ReelEngine;
    protected readonly ReelsSlotGameParams ReelsSlotGameParams;
    protected readonly IconAnimationHelper IconAnimationHelper;
    private readonly IIconsSoundModel _iconSoundModel;
    private readonly bool _allowPartialSubstitution;
    private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
    private readonly Index substituteIndex;
    /// <summary>
    /// Arguments are the candidate, the group's `SymbolId` and the group's position count. The
    /// default rule matches on `SymbolId` alone and ignores the count.
    /// </summary>
    protected readonly Func<SubstituteIconItem, int?, int, bool> _searchIconRule;
    #endregion

    #region .ctor

    public SubstituteStairsProvider(Pulse.ServiceContainer container, 
                                    List<SubstituteIconItem> substituteSymbols, 
                                    string marker, 
                                    string substituteStateName = "anim") : 
      base(container)
    {
      _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
      var iSlotGame = container.GetService<ISlotGame>();
      ReelsSlotGameParams = iSlotGame.GameParams as ReelsSlotGameParams;
      ReelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
      _iconModel = container.GetService<IIconModelProvider>().IconModel;
      _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
      IconAnimationHelper = ReelEngine.IconAnimationHelper;

      _substituteSymbols = substituteSymbols;

      CreateSystems(marker);

      _searchIconRule = (item, symbolId, lineIndex) => item.SymbolId == symbolId;
      _gameStateMachine.Stop.EnterAction =
        new SequenceAction(_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0),
                           new LazyAction(() => SubstituteAction(_gameStateMachine.CurrentResponse, marker, substituteStateName)));
    }

    /// <summary>
    /// Each system is built with the engine's entity engine, and the cache-update and removal
    /// systems also take the marker. So the marker component, which created substitutes also carry,
    /// is what they act on.
    /// </summary>
    private void CreateSystems(string marker)
    {
      var substituteSystem = new SubstituteIconSystem(ReelEngine.EntityEngine) {
        UpdateOrder = 100
      };
      substituteSystem.Register();

      var updateCacheSystem = new UpdateEntityCacheSystem(ReelEngine.EntityEngine,
                                                          ReelEngine.EntityCacheHolder,
                                                          new Index[]{ ReelEngine.EntityEngine.GetComponentIndex(marker)},
                                                          UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace) {
        UpdateOrder = 501
      };
      updateCacheSystem.Register();

      var entityRemovalSystem = new EntityRemovalSystem(ReelEngine.EntityEngine,
                                                        ReelEngine.InternalConfig, 
                                                        marker){ UpdateOrder = 601 };
      entityRemovalSystem.Register();

      var visibilityRestoreSystem = new VisibilityRestoreSystem(ReelEngine.EntityEngine,
                                                                ReelEngine.EntityCacheHolder,
                                                                ReelEngine.InternalConfig) {
                                      UpdateOrder = 601
                                    };
      visibilityRestoreSystem.Register();
    }

    #endregion .ctor

    #region Public methods

    /// <summary>
    /// Hook run before a group's substitutions; the base returns a zero-length empty action.
    /// </summary>
    protected virtual AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
    {
      return new EmptyIntervalAction(0);
    }

    protected virtual AbstractAction SubstituteAction(ISpinResponse response, string marker, string substituteStateName)
    {
      var substituteActions = new List<AbstractAction>();

      // A null `SpecialSymbolGroups` yields a zero-length empty action. Groups present but none
      // matching yield an empty parallel action.
      var symbolGroups = response.SpecialSymbolGroups?.Where(p => p.Type == marker);
      if (symbolGroups != null)
      {
        foreach (var symbolGroup in symbolGroups)
        {
          var symbolActions = new List<AbstractAction>();
          var reels = GetReels(symbolGroup);

          foreach (var reelsInGroup in reels)
          {
            // Sorted ascending so `i` is the position's rank within its reel, and that rank
            // offsets the substitute icon index.
            var positions = reelsInGroup.Value.OrderBy(t => t).ToList();
            for (int i = 0; i < positions.Count; i++) 
            {
              var position = positions[i];
              var reelIndex = reelsInGroup.Key;
              var lineIndex = (int) (position / ReelEngine.ReelConfig.ReelCount);
              // The first draw index at the position, or 0 if there is none.
              var drawId = IconAnimationHelper.GetDrawIndexes(position).FirstOrDefault();
              // Chosen per position but with group-level arguments, so every position in a group
              // gets the same item, which may be null.
              var substituteItem = _substituteSymbols.FirstOrDefault(x => _searchIconRule(x, symbolGroup.SymbolId, symbolGroup.Positions.Count));

              ApplySubstitution(substituteStateName, substituteItem, drawId, reelIndex, lineIndex, position, i, symbolGroup, symbolActions);
            }
          }
          substituteActions.Add(new SequenceAction(PreSubstituteAction(symbolGroup), new ParallelAction(symbolActions)));
        }
        return new ParallelAction(substituteActions);
      }

      return new EmptyIntervalAction(0);
    }

    /// <summary>
    /// Builds a map from reel index to that group's positions, in group order. Positions that
    /// `GetReelByPosition` maps to the same reel share one list.
    /// </summary>
    private Dictionary<int, List<int>> GetReels(SpecialSymbolGroup group)
    {
      var reels = new Dictionary<int, List<int>>();
      foreach (var position in group.Positions)
      {
        var reelIndex = ReelEngine.GetReelByPosition(position.Value);
        List<int> positions;
        if (!reels.TryGetValue(reelIndex, out positions))
        {
          positions = new List<int>();
          reels.Add(reelIndex, positions);
        }

        positions.Add(position.Value);
      }

      return reels;
    }

    private void ApplySubstitution(string substituteStateName, 
                                   SubstituteIconItem substituteItem, 
                                   int drawId, 
                                   int reelIndex, 
                                   int lineIndex, 
                                   int? pos, 
                                   int i, 
                                   SpecialSymbolGroup symbolGroup, 
                                   List<AbstractAction> symbolActions)
    {
      if (substituteItem != null)
      {
        var substItemDesc = substituteItem.IconDescr;
        // NOTE: каждый response.ViewReels должен иметь соответствующее описание глубины иконки 
        // в ReelsSlotGameParams.LongIcons.IconIndex. Если они не совпадают, то используется размер иконки в 1 панель 
        var symbolDesc = ReelsSlotGameParams.LongIcons.FirstOrDefault(p => p.IconIndex == drawId / 100);
        // `drawId` divided by 100 selects the long-icon entry, so a `drawId` of 305 looks up
        // `IconIndex` 3. With no entry, the size is 1.
        var symbolSize = symbolDesc != null ? symbolDesc.Length : 1;
        var substSize = substItemDesc.Length;

        // If the symbol is no longer than the substitute and partial substitution is off, the
        // entity at the exact position is taken. Otherwise the stopped entity at that reel and
        // line is taken.
        Entity entityToSubst = symbolSize <= substSize && !_allowPartialSubstitution
          ? IconAnimationHelper.GetEntities(pos.GetValueOrDefault()).FirstOrDefault() 
          : ReelEngine.GetStopedEntities(reelIndex, lineIndex, true).FirstOrDefault();

        // When no entity is found, this position adds no action.
        if (entityToSubst != null)
        {
          var hiddedEntity = IconAnimationHelper.GetEntities(pos.GetValueOrDefault()).FirstOrDefault();
          var entityPosition = entityToSubst.Get<Pulse.Vector2D>(ReelEngine.EntityEngine.GetComponentIndex("Position"));
          // Example: substitute `IconIndex` 700 with length 3 over a size-1 symbol, so ranks 0, 1
          // and 2 get 700, 701 and 702. A symbol longer than the substitute gives 700 for every
          // rank.
          drawId = symbolSize > substSize
            ? substItemDesc.IconIndex
            : substItemDesc.IconIndex + i;

          var animActions = new List<AbstractAction>();

          // Created tagged with the group type, which is the marker the systems registered in the
          // constructor work with.
          var substEntity = ReelEngineExtension.CreateEntity(ReelEngine, 
                                                             reelIndex, 
                                                             lineIndex, 
                                                             drawId, 
                                                             new [] {symbolGroup.Type});
          
          // Wrapped in actions so these run when the sequence plays, in order: position, hidden,
          // registered, original hidden, then substitute shown.
          animActions.Add(new FuncIntervalAction(() => substEntity.AddComponent("Position", entityPosition)));
          animActions.Add(new FuncIntervalAction(() => substEntity.AddComponent("Visible", false)));
          animActions.Add(new FuncIntervalAction(() => substEntity.Register()));
          animActions.Add(new FuncIntervalAction(() => hiddedEntity.AddComponent("Visible", false)));

          var substNodes = _iconModel.GetAnimIcon(drawId);
          if (substNodes != null && substNodes.Any(icon => icon.StateMachine?.FindStateById(substituteStateName) != null))
          {
            animActions.Add(new FuncIntervalAction(() => substEntity.AddComponent("Visible", true)));
          } else 
          {
            animActions.Add(new FuncIntervalAction(() => substEntity.AddComponent("Visible", true)));
          }

          symbolActions.Add(new SequenceAction(animActions));
        }
      }
    }

    #endregion Public methods
  }
}
