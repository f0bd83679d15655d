/*
 * Applies the value descriptions attached as IconValue to each reel symbol's scene node. The first
 * time a symbol is seen, its scene is taken from the icon_<id> nodes and stored as IconNode, with
 * an optional animation event. After that, whenever NeedUpdate is true, the value text and state
 * are written once and the flag is reset to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.EntityComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Pulse;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems {
  internal class MultiSceneIconWithValuesRenderSystem : BaseSystem {
    #region PROPERTIES
    protected Index _iconNodeIndex;
    protected IMultiSceneIconResourceProvider _iconResourceProvider;
    #endregion

    #region INDEXES
    protected Index _drawIndex;
    protected Index _posIndex;
    protected Index _reelIndex;
    protected Index _positionInReelIndex;
    #endregion

    #region FIELDS
    protected MultiSceneIconWithValuesProvider _iconPriceComponent;
    protected IEnumerable<int> _animatedIcons;
    protected string _animName;
    #endregion

    /// <summary>
    /// When animatedIcons is null, no animation event is sent; otherwise listed drawable ids
    /// receive animName when their scene is loaded.
    /// </summary>
    public MultiSceneIconWithValuesRenderSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent, IEnumerable<int> animatedIcons = null, string animName = null) : base(engine, entityCacheHolder) {
      _animatedIcons = animatedIcons;
      _animName = animName;
      _iconPriceComponent = iconPriceComponent;
      _iconResourceProvider = iconResourceProvider;
    }

    protected override Index[] GetIndexesForFilter() {
      _drawIndex = Engine.GetComponentIndex("DrawableIndex");
      _posIndex = Engine.GetComponentIndex("Position");
      _reelIndex = Engine.GetComponentIndex("ReelIndex");
      _positionInReelIndex = Engine.GetComponentIndex("PositionInReel");
      _iconNodeIndex = Engine.GetComponentIndex("IconNode");

      return new[] {_drawIndex, _posIndex, _reelIndex};
    }

    protected override void ProcessEntity(Entity entity) {
      if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"))) {
        // LoadSingleScene marks a scene as already fetched, so the lookup and the optional
        // animation event happen once per symbol while the flag stays.
        if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene"))) {
          int icon = entity.Get<int>(_drawIndex);
          List<Node> icons = _iconResourceProvider.GetIconNodes($"icon_{icon}");

          Node node = icons?.FirstOrDefault();
          // A drawable id without any scene stops processing with an exception naming the symbol's
          // position and id.
          if (node == null) {
            int pos = entity.Get<int>(_posIndex);
            throw new Exception($"Icon at position {pos} has invalid id {icon}");
          }

          entity.Set(_iconNodeIndex, node);
          if (_animatedIcons != null && _animatedIcons.Contains(icon)) {
            node.StateMachine.SendEvent(new ParamEvent<string>(_animName));
          }

          entity.AddComponent("LoadSingleScene", true);
          entity.AddComponent("UnloadSingleScene", true);
        }

        MultiSceneIconValueDescription description = entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));
        Node iconNode = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
        // The text nodes are looked up on every pass but are only written when NeedUpdate is set.
        List<BitmapTextNode> valueNodes = iconNode.FindAllById<BitmapTextNode>(description.ValueTextNodeId);

        if (entity.HasComponent<bool>(Engine.GetComponentIndex("NeedUpdate")) && entity.Get<bool>(Engine.GetComponentIndex("NeedUpdate"))) {
          // Resetting the flag keeps the same description from being applied again on the next
          // pass.
          entity.AddComponent("NeedUpdate", false);

          //Process value
          if (valueNodes != null && valueNodes.Any()) {
            // The number is shown through FormatLongCoins1K, with 0 when it is null. A description
            // that carries its own text replaces the number with that text.
            var text = NumberFormatter.FormatLongCoins1K(description.NumberValue ?? 0);
            var withTextDesc = description as MultiSceneIconValueDescriptionWithText;
            if (withTextDesc != null && withTextDesc.HasText) {
              text = withTextDesc.Text;
            }

            foreach (var valueNode in valueNodes) {
              valueNode.Text = text;
            }
          }

          // A blank or whitespace state leaves the icon's current state untouched.
          if (!string.IsNullOrWhiteSpace(description.State)) {
            iconNode.SendEventIfNeeded(description.State);
          }
        }
      }
    }
  }
}
