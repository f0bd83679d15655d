/*
 * Draws reel symbols that carry an IconValueDescription and drives their value scenes.
 * ProcessEntity chooses static or animated drawing. GetIconInfo builds the draw data around the
 * description's value node. ApplyIconValueState fills the value text, plays the description's
 * state and stores the node on the entity. The first time it runs for an entity, it also moves
 * DrawableIndex into PreviousDrawableIndex.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106
{
    using Index = Pulse.Entities.Index;
    class Game106IconWithValuesRenderSystem : IconWithValuesRenderSystem
    {
        /// <summary>
        /// Component index for PreviousDrawableIndex, resolved in GetIndexesForFilter.
        /// </summary>
        protected Index _previousDrawIndex;

        public Game106IconWithValuesRenderSystem(Engine engine, 
            reelengine.GameComponents.EntityCacheHolder entityCacheHolder, 
            IIconsNode iconNode, 
            IIconsNode animIconNode,
            SceneCache sceneCache,
            AbstractIconWithValuesProvider iconWithValuesProvider) 
            : base(engine, 
                  entityCacheHolder,
                  iconNode, 
                  animIconNode, 
                  sceneCache, 
                  iconWithValuesProvider,
                  null)
        {
        }

        /// <summary>
        /// Resolves every component index the system reads. Only Position, ReelIndex and
        /// IconValueDescription are required for an entity to be processed.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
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
            return new[] { _posIndex, _reelIndex, _iconValueDescriptionIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Hidden entities are skipped. A ShowStaticAnimation flag or a DrawAnimation action
            // draws the animated icon. Otherwise the static icon is drawn, unless Speed is present
            // with a positive Y.
            if (!entity.Get<bool>(_visibleIndex)) return;
            if (entity.HasComponent<bool>(_staticAnimationIndex))
            {
                DrawAnimIcon(entity);
            }
            else if (!entity.HasComponent<Pulse.Actions.AbstractAction>(_animationIndex))
            {
                if (entity.HasComponent<Pulse.Vector2D>(_speedIndex) && entity.Get<Pulse.Vector2D>(_speedIndex).Y > 0)
                {
                    return;
                }
                DrawStaticIcon(entity);
            }
            else
            {
                DrawAnimIcon(entity);
            }
        }

        protected override ReelEngine.GameComponents.IconsInfo GetIconInfo(Entity entity)
        {
            var data = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);

            Node childNode = null;

            childNode = GetValueNode(data);

            // Both flags are false when their component is absent.
            var res = new IconsInfo
            {
                Icon = childNode,
                Position = GetDrawablePos(entity),
                LineIndex = entity.Get<int>(_lineIndex),
                ReelIndex = entity.Get<int>(_reelIndex),
                DrawIndex = entity.Get<int>(_drawIndex),
                IsSingleSpinning = entity.HasComponent<bool>(Engine.GetComponentIndex("SingleSpinningIndex")) && entity.Get<bool>(Engine.GetComponentIndex("SingleSpinningIndex")),
                IsStaticIcon = entity.HasComponent<Pulse.Vector2D>(Engine.GetComponentIndex("Speed")) && entity.Get<Pulse.Vector2D>(Engine.GetComponentIndex("Speed")).Y == 0
            };

            if (res.Icon != null)
            {
                // For example, Y 120.7 gives 170, since the cast drops the fraction.
                res.DrawOrder = (int)res.Icon.TransformModel.Position.Y + 50;
            }

            return res;
        }
        protected override void ApplyIconValueState(Entity entity, IconsInfo iconInfo)
        {
            // Only the first call saves DrawableIndex, so later calls keep the original value;
            // DrawableIndex is then set to -1.
            if (!entity.HasComponent<int>(_previousDrawIndex))
            {
                entity.AddComponent("PreviousDrawableIndex", entity.Get<int>(_drawIndex));
                entity.Set(_drawIndex, -1);
            }

            var data = entity.Get<IconValueDescription>(_iconValueDescriptionIndex);
            // The text is written only when a node id, a number and a node all exist, formatted by
            // FormatLongCoins1K.
            if (!string.IsNullOrEmpty(data.ValueTextNodeId) && data.NumberValue.HasValue && iconInfo.Icon != null)
            {
                var txtNode = iconInfo.Icon.FindById<BitmapTextNode>(data.ValueTextNodeId);
                if (txtNode != null)
                {
                    txtNode.Text = NumberFormatter.FormatLongCoins1K(data.NumberValue.Value, false, 0);
                }
            }

            if (!string.IsNullOrEmpty(data.State) && iconInfo.Icon != null && iconInfo.Icon.StateMachine != null)
            {
                // "default" is sent first so the description's state starts from a reset machine.
                iconInfo.Icon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
                iconInfo.Icon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(data.State));

                // Declared before it is assigned so the lambda can unsubscribe itself. On the next
                // entry to "default" after it is attached, it removes the value components once.
                Action action = null;
                action = () =>
                {
                    entity.RemoveComponent("IconValueScene");
                    entity.RemoveComponent("IconValueDescription");
                    iconInfo.Icon.StateMachine.FindStateById("default").Entered -= action;
                };
                iconInfo.Icon.StateMachine.FindStateById("default").Entered += action;
            }

            // Replaces any earlier IconValueScene with the node just drawn.
            entity.RemoveComponent("IconValueScene");
            entity.AddComponent<Node>("IconValueScene", iconInfo.Icon);
        }
    }
}
