/*
 * Places random wild symbols on the reel grid as extra entities and later folds them back into the
 * stopped reel symbols. BuildRandomWildAction creates one hidden entity per wild and records it in
 * _entityMap by position. It returns a sequence that shows each wild in turn and waits for its
 * show animation. RemoveWilds works on the entities recorded by earlier builds: it copies each
 * wild's drawable index (translated through _stickyMap) and IconValue onto the stopped entities at
 * that position, unregisters the wild and empties _entityMap. A cache-update system registered at
 * construction handles entities tagged with the RandomWild marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{
  public class Game169RandomWildProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider
  {
    /// <summary>
    /// Component name used both to tag the created wild entities and to select them in the
    /// cache-update system.
    /// </summary>
    private const string RandomWildMarker = "RandomWild";
    private readonly MultiSceneReelsEngineMegaways _reelsEngine;
    private readonly IIconsSoundModel _iconSoundModel;
    private ISoundInstance _wildIconSound;
    private readonly GameTimeAccelerationProvider _fastSpinsProvider;
    private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

    private UpdateEntityCacheSystem _updateEntityCacheSystem;

    /// <summary>
    /// Wild entities keyed by grid position, filled by BuildRandomWildAction and emptied by
    /// RemoveWilds, so a position may be added only once between those calls or Add throws.
    /// </summary>
    private Dictionary<int, Entity> _entityMap = new Dictionary<int, Entity>();
    /// <summary>
    /// Translates a wild entity's DrawableIndex into the index written onto the underlying symbols
    /// on removal; each wild's DrawableIndex must be a key here.
    /// </summary>
    private Dictionary<int, int> _stickyMap = new Dictionary<int, int>
    {
      { 13, 2 },
      { 27, 16 },
      { 41, 30 },
      { 55, 44 },
      { 69, 58 },
      { 83, 72 },
    };
    public Game169RandomWildProvider(ServiceContainer container) : base(container)
    {
      _reelsEngine = (MultiSceneReelsEngineMegaways)container.GetService<ISlotGameEngineProvider>().GameEngine;
      _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
      _wildIconSound = _iconSoundModel.GetIconSound(2);
      Node root = container.GetService<ISlotGame>().GameNode;
      _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

      _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;

      CreateSystems();
    }

    protected void CreateSystems()
    {
      // The system is filtered on the RandomWild component and uses Replace for both modes; it is
      // registered once per provider, from the constructor.
      _updateEntityCacheSystem = new UpdateEntityCacheSystem(
        _reelsEngine.EntityEngine,
        _reelsEngine.EntityCacheHolder,
        new Index[] { _reelsEngine.EntityEngine.GetComponentIndex(RandomWildMarker) },
        UpdateEntityCacheMode.Replace,
        UpdateEntityCacheMode.Replace)
      {
        UpdateOrder = 502
      };
      _updateEntityCacheSystem.Register();
    }

    public AbstractAction BuildRandomWildAction(List<Game169RandomWildInfos> randomWildSymbols)
    {
      // Null or empty input yields a no-op action, so callers can always chain the result.
      if (randomWildSymbols == null || !randomWildSymbols.Any())
        return new EmptyIntervalAction();

      var actions = new List<AbstractAction>();
      foreach (var id in randomWildSymbols)
      {
        var reel = _reelsEngine.GetReelByPosition(id.Position);
        var line = _reelsEngine.GetLineByPosition(id.Position);
        var entity = _reelsEngine.CreateEntity(reel, line, id.SymbolId, _iconResourceProvider, RandomWildMarker);


        _entityMap.Add(id.Position, entity);
        var reelOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];

        // The entity stays hidden until its sequence step runs.
        entity.AddComponent("Visible", false);
        entity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + reelOffset.X, _reelsEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + reelOffset.Y));
        var descr = new MultiSceneIconValueDescription("icon_txt", id.Multiplier, id.Position);
        actions.Add(new SequenceAction(new FuncIntervalAction(() =>
        {
          // Registration, IconValue and cache replacement happen only when this step runs, not
          // when the action is built.
          entity.Register();
          entity.AddComponent("IconValue", descr);
          _reelsEngine.StartAnimation(entity, "show");
          entity.AddComponent("Visible", true);
          entity.AddComponent("NeedUpdate", true);
          _reelsEngine.EntityCacheHolder.ReplaceEntity(reel, line, entity);
          _reelsEngine.EntityCacheHolder.ReplaceAnimationEntity(reel, line, entity);
        })));
        // Waits the length of the show animation before stopping it, so the next wild starts only
        // after this one finishes.
        actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "show")));
        actions.Add(new SequenceAction(new FuncIntervalAction(() =>
        {
          _reelsEngine.StopAnimation(entity, "show");
        })));
      }

      return new SequenceAction(actions);
    }

    public AbstractAction RemoveWilds()
    {
      if (_entityMap == null || !_entityMap.Any())
        return new EmptyIntervalAction();

      var actions = new List<AbstractAction>();

      foreach (var item in _entityMap)
      {
        var stickyEntity = item.Value;
        // берем все сущности под стикером
        var oldEntities = _reelsEngine.GetReelStopedEntities(item.Key, false).ToList();
        // Entity list, index and value are read now, at build time, so the deferred action uses
        // these captured values.
        var id = _stickyMap[item.Value.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))];
        var value = item.Value.Get<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue"));

        actions.Add(new FuncIntervalAction(() =>
        {
          // меняем на них DrawableIndex из стикера
          foreach (var entity in oldEntities)
          {
            if (entity == stickyEntity) continue;
            entity.AddComponent("DrawableIndex", id);
            entity.AddComponent("IconValue", value);
            entity.AddComponent("NeedUpdate", true);
          }

          // удаляем стикер
          stickyEntity.Unregister();
        }));
      }
      // Clearing here is possible because each queued action already holds the values it needs.
      _entityMap.Clear();

      // All wilds are converted at once, unlike the one-by-one show sequence.
      return new ParallelAction(actions);
    }
  }
}
