/*
 * After each reel relocation, chooses which value description a symbol shows and hands it on by
 * attaching an IconValue component with NeedUpdate set to true. A symbol with a reel position
 * takes the provider's real description for that reel and position. If none exists, it falls back
 * to a placeholder looked up with position -1 and its drawable id. A symbol without a reel
 * position gets a placeholder only while it, or the icon it follows, is moving and it has an icon
 * node. The render system in this namespace reads IconValue and NeedUpdate.
 */
using System;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.EntityComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Index = Pulse.Entities.Index;
namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems {
  internal class MultiSceneIconWithValuesPlacementSystem : BaseSystem {
    protected IMultiSceneIconResourceProvider _iconResourceProvider;
    protected Index _reelIndex;
    protected Index _posInReelIndex;
    protected Index _drawableIdIndex;
    protected Index _enumerationIndex;
    protected Index _iconValueDescriptionIndex;
    protected Index _relocatedFlagIndex;
    protected Index _speedFlagIndex;
    protected Index _accelerationFlagIndex;
    protected Index _iconNodeIndex;
    protected Index _iconWithValuesIndex;
    protected readonly MultiSceneIconWithValuesProvider _iconPriceComponent;
    
    public MultiSceneIconWithValuesPlacementSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent) : base(engine, entityCacheHolder) {
      _iconPriceComponent = iconPriceComponent;
      _iconResourceProvider = iconResourceProvider;
    }

    protected override Index[] GetIndexesForFilter() {
      _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
      _reelIndex = Engine.GetComponentIndex("ReelIndex");
      _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
      _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
      _speedFlagIndex = Engine.GetComponentIndex("Speed");
      _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
      _iconNodeIndex = Engine.GetComponentIndex("IconNode");
      _accelerationFlagIndex = Engine.GetComponentIndex("AccelerationInterpolate");
      return new[] {_relocatedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex};
    }
    
    private bool SourceIconHasSpeed(Entity entity)
    {
      // Reports whether the entity referenced through FollowIcon still has a speed. It returns
      // false when there is no FollowIcon or it holds null.
      var followIconIndex = Engine.GetComponentIndex("FollowIcon");
      var hasSourceIcon = entity.HasComponent<Entity>(followIconIndex);
      if (!hasSourceIcon)
      {
        return false;
      }

      var srcEntity = entity.Get<Entity>(followIconIndex);
      return srcEntity?.HasComponent<Vector2D>(Engine.GetComponentIndex("Speed")) ?? false;
    }

    protected override void ProcessEntity(Entity entity) {
      int relocatedFlag = entity.Get<int>(_relocatedFlagIndex);
      // Processing is skipped until the symbol is relocated, and while acceleration interpolation
      // runs.
      if (relocatedFlag == 0 || entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex)) return;

      // Any earlier value is dropped first. A symbol for which no description is found then ends
      // up with no IconValue, and the render system skips it rather than keeping an old value.
      if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"))) {
        entity.RemoveComponent("IconValue");
      }

      int reelIndex = entity.Get<int>(_reelIndex);

      if (entity.HasComponent<int>(_posInReelIndex)) {
        int posInReel = entity.Get<int>(_posInReelIndex);
        MultiSceneIconValueDescription description =
          _iconPriceComponent.GetValueDescription(reelIndex, posInReel);

        if (description != null) {
          entity.AddComponent("IconValue", description);
          // NeedUpdate tells the render system to rewrite the text and state once.
          entity.AddComponent("NeedUpdate", true);
        } else {
          int drawableId = entity.Get<int>(_drawableIdIndex);
          MultiSceneIconValueDescription desc =
            _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawableId);
          if (desc != null) {
            entity.AddComponent("IconValue", desc);
            entity.AddComponent("NeedUpdate", true);
          }
        }
      } else {
        // Following a moving icon counts as moving, so a symbol without its own speed still gets a
        // placeholder value.
        if ((entity.HasComponent<Vector2D>(_speedFlagIndex) || SourceIconHasSpeed(entity)) && entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode"))) {
          int drawableId = entity.Get<int>(_drawableIdIndex);
          MultiSceneIconValueDescription desc =
            _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawableId);

          if (desc != null) {
            entity.AddComponent("IconValue", desc);
            entity.AddComponent("NeedUpdate", true);
          }
        }
      }
    }
  }
}
