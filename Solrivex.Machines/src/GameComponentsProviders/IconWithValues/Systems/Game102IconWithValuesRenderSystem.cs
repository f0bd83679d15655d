/*
 * Draws reel icons that carry a value on top of the base icon-with-values renderer, and applies
 * each value to its icon scene. ProcessEntity chooses animated or static drawing per entity.
 * ApplyIconValueState writes the number text, drives the icon's state machine and stores the icon
 * as the IconValueScene component. The first application saves the drawable index in
 * PreviousDrawableIndex and sets DrawableIndex to -1.
 */
using System;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems {
  internal class Game102IconWithValuesRenderSystem : IconWithValuesRenderSystem {
    #region INDEXES

    protected Index _previousDrawIndex;

    #endregion

    public Game102IconWithValuesRenderSystem(Engine engine, EntityCacheHolder entityCacheHolder, IIconsNode iconNode, IIconsNode animIconNode, SceneCache sceneCache, AbstractIconWithValuesProvider iconWithValuesProvider) : base(engine, entityCacheHolder, iconNode, animIconNode, sceneCache, iconWithValuesProvider, null) {
    }

    protected override Index[] GetIndexesForFilter() {
      _posIndex = Engine.GetComponentIndex("Position");
      _reelIndex = Engine.GetComponentIndex("ReelIndex");
      _animationIndex = Engine.GetComponentIndex("DrawAnimation");
      _visibleIndex = Engine.GetComponentIndex("Visible");
      _speedIndex = Engine.GetComponentIndex("Speed");
      _staticAnimationIndex = Engine.GetComponentIndex("ShowStaticAnimation");
      _lineIndex = Engine.GetComponentIndex("LineIndex");
      _iconValueDescriptionIndex = Engine.GetComponentIndex("IconValueDescription");
      _iconValueSceneIndex = Engine.GetComponentIndex("IconValueScene");
      _dirtyIconValueIndex = Engine.GetComponentIndex("DirtyIconValue");
      _previousDrawIndex = Engine.GetComponentIndex("PreviousDrawableIndex");
      _drawIndex = Engine.GetComponentIndex("DrawableIndex");
      return new[] {_posIndex, _reelIndex, _iconValueDescriptionIndex };
    }

    protected override void ProcessEntity(Entity entity) {
      // Invisible entities are skipped before any drawing choice is made.
      if (!entity.Get<bool>(_visibleIndex)) return;
      if (entity.HasComponent<bool>(_staticAnimationIndex)) {
        DrawAnimIcon(entity);
      } else if (!entity.HasComponent<AbstractAction>(_animationIndex)) {
        // A static icon whose speed vector is longer than 7.5 is not drawn. Speed (6, 5) has
        // length about 7.81 and is skipped; speed (3, 4) has length 5 and is drawn.
        if (entity.HasComponent<Vector2D>(_speedIndex) && entity.Get<Vector2D>(_speedIndex).Length() > 7.5) {
          return;
        }
        DrawStaticIcon(entity);
      } else {
        DrawAnimIcon(entity);
      }
    }

    protected override void ApplyIconValueState(Entity entity, IconsInfo iconInfo) {
      // The guard saves the drawable index only once. Later calls keep the first saved value, and
      // the drawable index stays -1.
      if (!entity.HasComponent<Int32>(_previousDrawIndex)) {
        entity.AddComponent("PreviousDrawableIndex", entity.Get<Int32>(_drawIndex));
        entity.Set(_drawIndex, -1);
      }

      IconValueDescription iconValueDescription = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
      if (!string.IsNullOrEmpty(iconValueDescription.ValueTextNodeId) && 
          iconValueDescription.NumberValue != null &&
          iconInfo.Icon != null)
      {
        var text = iconInfo.Icon.FindById<BitmapTextNode>(iconValueDescription.ValueTextNodeId);
        if (text != null) {
          // NumberValue has already been checked as non-null, so the 0 fallback is not reached
          // here.
          text.Text = NumberFormatter.FormatLongCoins1K(iconValueDescription.NumberValue??0);
        }
      }

      if (!string.IsNullOrEmpty(iconValueDescription.State) && iconInfo.Icon != null && iconInfo.Icon.StateMachine != null) {
        // Sending default first resets the icon before the requested state is entered.
        iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
        iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>(iconValueDescription.State));
        // The delegate starts as null so the lambda can refer to itself and unsubscribe after its
        // first run.
        Action action = null;
        action = () => {
          entity.RemoveComponent("IconValueScene");
          entity.RemoveComponent("IconValueDescription");
          iconInfo.Icon.StateMachine.FindStateById("default").Entered -= action;
        };
        // The handler is attached after both events are sent. On a later entry into default it
        // removes the value components once, then detaches itself.
        iconInfo.Icon.StateMachine.FindStateById("default").Entered += action;
      }
        
      // The component is removed and added again so that it holds this call's icon.
      entity.RemoveComponent("IconValueScene");
      entity.AddComponent("IconValueScene", iconInfo.Icon);
    }
  }
}
