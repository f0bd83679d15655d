/*
 * Fills the value labels on slot icon entities. MultiSceneIconValuesSystems works in two calls:
 * PlacementIconValue, for relocated entities, attaches an IconValue description from the shared
 * MultiSceneIconWithValuesProvider and sets NeedUpdate; the description is a real one by reel and
 * position, otherwise a fake one by drawable index. RenderIconValue later binds the icon's scene
 * node and, only while NeedUpdate is true, consumes it and writes the formatted value into the
 * node's text nodes. The Game120 and Game127 placement systems do lookup, node binding and text
 * writing in one ProcessEntity pass without NeedUpdate, Game127 with its own compact number
 * formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems
{
    /// <summary>
    /// The value provider, the game params and the entity engine are resolved from the container on
    /// first use rather than in the constructor, then cached in their backing fields; only the icon
    /// resource provider is resolved up front.
    /// </summary>
    public class MultiSceneIconValuesSystems : reelengine.pcl.GameComponents.IIconValuesSystems
    {
        private ServiceContainer _container;
        private MultiSceneIconWithValuesProvider _iconPriceComponent;
        private MultiSceneIconWithValuesProvider iconPriceComponent
        {
            get
            {
                if (_iconPriceComponent == null)
                {
                    _iconPriceComponent = _container.GetService<MultiSceneIconWithValuesProvider>();
                }

                return _iconPriceComponent;
            }
        }

        protected reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        private ReelsSlotGameParams _reelsSlotGameParams;

        private ReelsSlotGameParams reelsSlotGameParams
        {
            get
            {
                if (_reelsSlotGameParams == null) {
                    // The explicit cast requires the game's params to be ReelsSlotGameParams;
                    // IsLongIcon reads LongIcons from them.
                    _reelsSlotGameParams = (ReelsSlotGameParams)_container.GetService<ISlotGame>().GameParams;
                }
                return _reelsSlotGameParams;
            }
        }
        private Engine _engine;

        protected Engine Engine
        {
            get
            {
                if (_engine == null)
                {
                    // Every component index looked up by name in the methods below comes from this
                    // entity engine, taken from the game engine as MultiSceneReelsEngineV2.
                    var multiSceneReelsEngineV2 = _container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
                    _engine = multiSceneReelsEngineV2.EntityEngine;
                }

                return _engine;
            }
        }

        public MultiSceneIconValuesSystems(ServiceContainer container)
        {
            _container = container;                        
            // Only the multi-scene view of the icon resource provider is kept; RenderIconValue
            // uses it to find an icon's nodes by the name icon_{drawableIndex}.
            _iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;
        }

        /// <summary>
        /// Default label text: NumberValue, with null taken as 0, formatted by FormatLongCoins1K.
        /// Subclasses can override this to change only the number format and keep the rest of the
        /// rendering.
        /// </summary>
        protected virtual string FormatValue(MultiSceneIconValueDescription description)
        {
            return NumberFormatter.FormatLongCoins1K(description.NumberValue.GetValueOrDefault(), false, 0);
        }
  
        /// <summary>
        /// Every BitmapTextNode under node whose id matches ValueTextNodeId gets the same text,
        /// then the description's State, if not blank, is sent to node. With no matching text node
        /// it returns before formatting, so the State event is not sent either.
        /// </summary>
        public virtual void RenderIconValueInternal(Entity entity, Node node, MultiSceneIconValueDescription valueDescription)
        {                        
            var targetNodes = node.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);

            if (targetNodes == null || targetNodes.Count == 0)
            {
                return;
            }
            
            var formattedValue = FormatValue(valueDescription);

            // A description carrying its own text replaces the formatted number; FormatValue still
            // runs, but its result is discarded.
            if (valueDescription is MultiSceneIconValueDescriptionWithText descriptionWithText && descriptionWithText.HasText)
            {
                formattedValue = descriptionWithText.Text;
            }
                        
            foreach (BitmapTextNode txtPriceNode in targetNodes)
            {
                txtPriceNode.Text = formattedValue;
            }

            if (!string.IsNullOrWhiteSpace(valueDescription.State))
            {
                node.SendEventIfNeeded(valueDescription.State);
            }
        }      
                        
        /// <summary>
        /// Second step after PlacementIconValue, and it does nothing unless the entity holds an
        /// IconValue. The scene node lookup happens once per entity, guarded by LoadSingleScene,
        /// and the text is rendered only when NeedUpdate is present and true.
        /// </summary>
        public virtual void RenderIconValue(Entity entity)
        {
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
            {
                // LoadSingleScene marks that IconNode has been bound. The first node registered
                // under icon_{drawableIndex} is taken, e.g. drawable index 7 looks up icon_7.
                if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                {
                    int drawableIndex = entity.Get<int>(Engine.GetComponentIndex("DrawableIndex"));
                    var nodes = _iconResourceProvider.GetIconNodes($"icon_{drawableIndex}");
                    Node node;
                    if (nodes == null) node = null; else node = nodes.FirstOrDefault();
                    // With no node it returns before touching NeedUpdate, so a later call retries
                    // the lookup and can still render.
                    if (node == null)
                    {                        
                        return;
                    }

                    entity.Set<Node>(Engine.GetComponentIndex("IconNode"), node);
                    entity.AddComponent<bool>("LoadSingleScene", true);
                    entity.AddComponent<bool>("UnloadSingleScene", true);
                }

                // A missing NeedUpdate and a false one are treated alike: nothing to redraw.
                if (!entity.HasComponent<bool>(Engine.GetComponentIndex("NeedUpdate")) ||
                    !entity.Get<bool>(Engine.GetComponentIndex("NeedUpdate")))
                {
                    return;
                }

                // NeedUpdate is removed before rendering, so each placement that sets it leads to
                // one render attempt. Another PlacementIconValue is needed before the text is
                // written again.
                entity.RemoveComponent("NeedUpdate");                

                var valueDescription = entity.Get<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue"));
                var node2 = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));
                RenderIconValueInternal(entity, node2, valueDescription);
            }
        }
        
        /// <summary>
        /// Returns the entity stored in this entity's FollowIcon component, or null when there is
        /// none. PlacementIconValue uses it to take a position or speed from the followed icon.
        /// </summary>
        private Entity GetSourceEntity(Entity entity)
        {
            var followIconIndex = Engine.GetComponentIndex("FollowIcon");
            var hasFollowEntity = entity.HasComponent<Entity>(followIconIndex);
            if (!hasFollowEntity) return null;

            var followEntity = entity.Get<Entity>(followIconIndex);
            return followEntity;
        }

        /// <summary>
        /// For a relocated entity, replaces any IconValue with a fresh description and sets
        /// NeedUpdate so that RenderIconValue redraws. Three cases are tried in order: its own
        /// PositionInReel, a followed entity with PositionInReel, or a moving entity (own or
        /// followed Speed) that already has an IconNode. If no description is found, the entity
        /// ends with no IconValue and RenderIconValue skips it.
        /// </summary>
        public void PlacementIconValue(Entity entity)
        {
            var posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            var speedFlagIndex = Engine.GetComponentIndex("Speed");
            int relocatedFlag = entity.Get<int>(Engine.GetComponentIndex("RelocatedFlag"));
            if (relocatedFlag == 0)
                return;
            // The old description is dropped first, so a relocated icon does not keep its previous
            // slot's value, even when nothing new is found below.
            if (entity.HasComponent<MultiSceneIconValueDescription>(Engine.GetComponentIndex("IconValue")))
                entity.RemoveComponent("IconValue");
            int reelIndex = entity.Get<int>(Engine.GetComponentIndex("ReelIndex"));

            var followEntity = GetSourceEntity(entity);
            var hasFollowPositionInReel = followEntity != null && followEntity.HasComponent<int>(posInReelIndex);
            var hasFollowSpeed = followEntity != null && followEntity.HasComponent<Vector2D>(speedFlagIndex);

            if (entity.HasComponent<int>(posInReelIndex))
            {
                int iconPosition = entity.Get<int>(posInReelIndex);
                int drawIndex = entity.Get<int>(Engine.GetComponentIndex("DrawableIndex"));
                // Для длинных иконок номер позиции принудительно в ноль
                int icon_position = (this.IsLongIcon(drawIndex) && iconPosition < 0) ? 0 : iconPosition;
                // Only a negative position on a long icon is clamped: position -1 on a long icon
                // queries position 0, while -1 on a normal icon is passed as is. A position
                // without a real value falls back to a fake description chosen by reel and
                // drawable index, with position -1.
                MultiSceneIconValueDescription valueDescription = iconPriceComponent.GetValueDescription(reelIndex, icon_position);
                if (valueDescription != null)
                {
                    entity.AddComponent<MultiSceneIconValueDescription>("IconValue", valueDescription);
                    entity.AddComponent<bool>("NeedUpdate", true);
                }
                else
                {
                    MultiSceneIconValueDescription fakeValueDescription = iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawIndex);
                    if (fakeValueDescription != null)
                    {
                        entity.AddComponent<MultiSceneIconValueDescription>("IconValue", fakeValueDescription);
                        entity.AddComponent<bool>("NeedUpdate", true);
                    }
                }
            }
            else if (hasFollowPositionInReel)
            {
                // The entity has no slot position of its own but follows one that does, so only a
                // fake value, chosen by reel and drawable index, is attached.
                int drawId = entity.Get<int>(Engine.GetComponentIndex("DrawableIndex"));
                MultiSceneIconValueDescription valueDescription = iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawId);
                if (valueDescription != null)
                {
                    entity.AddComponent<MultiSceneIconValueDescription>("IconValue", valueDescription);
                    entity.AddComponent<bool>("NeedUpdate", true);
                }
            }
            else
            {
                // Without any position, a fake value is attached only while the entity or the one
                // it follows has a Speed component and the entity already has a scene node.
                if ((entity.HasComponent<Vector2D>(speedFlagIndex) || hasFollowSpeed) &&
                    entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                {
                    int drawId = entity.Get<int>(Engine.GetComponentIndex("DrawableIndex"));
                    MultiSceneIconValueDescription valueDescription = iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawId);
                    if (valueDescription != null)
                    {
                        entity.AddComponent<MultiSceneIconValueDescription>("IconValue", valueDescription);
                        entity.AddComponent<bool>("NeedUpdate", true);
                    }
                }
            }
        }

        /// <summary>
        /// True when the game params list a long icon whose IconIndex equals the drawable index
        /// divided by 100 with integer division, e.g. drawable index 1203 matches IconIndex 12.
        /// False when LongIcons is null.
        /// </summary>
        private bool IsLongIcon(int drawId)
        {
            return reelsSlotGameParams.LongIcons != null &&
                reelsSlotGameParams.LongIcons.Any(p => p.IconIndex == (drawId / 100));
        }
    }

    /// <summary>
    /// 120 Dragon You
    /// </summary>
    class Game120MultiSceneIconWithValuesPlacementSystem : MultiSceneIconWithValuesPlacementSystem
    {
        public Game120MultiSceneIconWithValuesPlacementSystem(Engine engine, reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider iconResourceProvider, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent) : base(engine, iconResourceProvider, entityCacheHolder, iconPriceComponent)
        {
        }

        /// <summary>
        /// Does lookup and rendering in one step each time an entity is processed, skipping
        /// entities that are not relocated or that have an AccelerationInterpolate
        /// SpeedInterpolation. With a PositionInReel it uses the real value for that reel and
        /// position, otherwise a fake one by drawable index. Without a position it needs Speed and
        /// an IconNode and uses a fake value. Text nodes are written directly, and no IconValue or
        /// NeedUpdate component is stored.
        /// </summary>
        protected override void ProcessEntity(Entity entity)
        {
            var relocatedFlag = entity.Get<int>(_relocatedFlagIndex);

            if (relocatedFlag == 0 || entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex))
                return;

            int reelIndex = entity.Get<int>(_reelIndex);
            var hasPositionInReel = entity.HasComponent<int>(_posInReelIndex);

            if (hasPositionInReel)
            {
                int iconPosition = entity.Get<int>(_posInReelIndex);
                MultiSceneIconValueDescription valueDescription = _iconPriceComponent.GetValueDescription(reelIndex, iconPosition);

                if (valueDescription != null)
                {
                    // The real value is drawn only on an entity that already has an IconNode;
                    // otherwise nothing is written in this pass.
                    if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                    {
                        Node node;
                        // On first use, binds the first node registered as icon_{drawableIndex}
                        // and sets the LoadSingleScene and UnloadSingleScene flags, so later
                        // passes reuse IconNode. If no node is found, the entity is left
                        // untouched.
                        if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                        {
                            int index = entity.Get<int>(_drawableIdIndex);
                            var icons = _iconResourceProvider.GetIconNodes($"icon_{index}");
                            if (icons == null || !icons.Any())
                                return;
                            var singleIconNode = icons.FirstOrDefault();

                            entity.Set<Node>(_iconNodeIndex, singleIconNode);
                            entity.AddComponent<bool>("LoadSingleScene", true);
                            entity.AddComponent<bool>("UnloadSingleScene", true);
                        }

                        node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));

                        var targetNodes = node.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);

                        if (targetNodes != null && targetNodes.Any())
                        {
                            foreach (BitmapTextNode txtPriceNode in targetNodes)
                            {
                                // A null or zero NumberValue clears the label instead of showing
                                // 0.
                                if (valueDescription.NumberValue.GetValueOrDefault() == 0)
                                    txtPriceNode.Text = "";
                                else
                                    txtPriceNode.Text = NumberFormatter.FormatLongCoins1K(valueDescription.NumberValue.GetValueOrDefault(), false, 0);
                            }
                        }
                    }
                }
                else
                {
                    // No real value at this reel position, so a fake one by drawable index is
                    // shown; unlike the branch above, this one does not first check for an
                    // IconNode.
                    int drawId = entity.Get<int>(_drawableIdIndex);
                    MultiSceneIconValueDescription fakeValueDescription = _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawId);
                    if (fakeValueDescription != null)
                    {
                        Node node;
                        if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                        {
                            int index = entity.Get<int>(_drawableIdIndex);
                            var icons = _iconResourceProvider.GetIconNodes($"icon_{index}");
                            if (icons == null || !icons.Any())
                                return;
                            var singleIconNode = icons.FirstOrDefault();

                            entity.Set<Node>(_iconNodeIndex, singleIconNode);
                            entity.AddComponent<bool>("LoadSingleScene", true);
                            entity.AddComponent<bool>("UnloadSingleScene", true);
                        }

                        node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));

                        var targetNodes = node.FindAllById<BitmapTextNode>(fakeValueDescription.ValueTextNodeId);

                        if (targetNodes != null && targetNodes.Any())
                        {
                            foreach (BitmapTextNode txtPriceNode in targetNodes)
                            {
                                if (fakeValueDescription.NumberValue.GetValueOrDefault() == 0)
                                    txtPriceNode.Text = "";
                                else
                                    txtPriceNode.Text = NumberFormatter.FormatLongCoins1K(fakeValueDescription.NumberValue.GetValueOrDefault(), false, 0);
                            }
                        }
                    }
                }
            }
            else
            {
                // An entity without a position is filled only while it has Speed and already has a
                // scene node.
                if (entity.HasComponent<Vector2D>(_speedFlagIndex) &&
                    entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                {
                    int drawId = entity.Get<int>(_drawableIdIndex);
                    MultiSceneIconValueDescription valueDescription = _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawId);
                    if (valueDescription != null)
                    {
                        if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                        {
                            Node node;
                            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                            {
                                int index = entity.Get<int>(_drawableIdIndex);
                                var icons = _iconResourceProvider.GetIconNodes($"icon_{index}");
                                if (icons == null || !icons.Any())
                                    return;
                                var singleIconNode = icons.FirstOrDefault();

                                entity.Set<Node>(_iconNodeIndex, singleIconNode);
                                entity.AddComponent<bool>("LoadSingleScene", true);
                                entity.AddComponent<bool>("UnloadSingleScene", true);
                            }

                            node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));

                            var targetNodes = node.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);

                            if (targetNodes != null && targetNodes.Any())
                            {
                                foreach (BitmapTextNode txtPriceNode in targetNodes)
                                {
                                    if (valueDescription.NumberValue.GetValueOrDefault() == 0)
                                        txtPriceNode.Text = "";
                                    else
                                        txtPriceNode.Text = NumberFormatter.FormatLongCoins1K(valueDescription.NumberValue.GetValueOrDefault(), false, 0);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 127 Groovy Fruits
    /// </summary>
    class Game127MultiSceneIconWithValuesPlacementSystem : MultiSceneIconWithValuesPlacementSystem
    {
        public Game127MultiSceneIconWithValuesPlacementSystem(Engine engine, reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider iconResourceProvider, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent) : base(engine, iconResourceProvider, entityCacheHolder, iconPriceComponent)
        {
        }

        /// <summary>
        /// Same skip rules and three cases as the Game120 system, but each label is Format(value,
        /// 3) with any empty fraction removed. After writing the labels it sends the description's
        /// State to the node's state machine, only when at least one matching text node exists.
        /// </summary>
        protected override void ProcessEntity(Entity entity)
        {
            var relocatedFlag = entity.Get<int>(_relocatedFlagIndex);

            if (relocatedFlag == 0 || entity.HasComponent<SpeedInterpolation>(_accelerationFlagIndex))
                return;

            int reelIndex = entity.Get<int>(_reelIndex);
            var hasPositionInReel = entity.HasComponent<int>(_posInReelIndex);

            if (hasPositionInReel)
            {
                int iconPosition = entity.Get<int>(_posInReelIndex);
                MultiSceneIconValueDescription valueDescription = _iconPriceComponent.GetValueDescription(reelIndex, iconPosition);

                if (valueDescription != null)
                {
                    if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                    {
                        Node node;
                        if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                        {
                            int index =  entity.Get<int>(_drawableIdIndex);
                            var icons = _iconResourceProvider.GetIconNodes($"icon_{index}");
                            if(icons == null || !icons.Any())
                                return;
                            var singleIconNode = icons.FirstOrDefault();

                            entity.Set<Node>(_iconNodeIndex, singleIconNode);
                            entity.AddComponent<bool>("LoadSingleScene", true);
                            entity.AddComponent<bool>("UnloadSingleScene", true);
                        }

                        node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));

                        var targetNodes = node.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);

                        if (targetNodes != null && targetNodes.Any())
                        {
                            foreach (BitmapTextNode txtPriceNode in targetNodes)
                            {
                                // The replacements clear the marks Format leaves for an all-zero
                                // fraction. For 1,000,000 Format returns "1.0 M" and removing ".0
                                // " gives "1M"; for 12,000 it returns "12. K" and removing ". "
                                // gives "12K". A value like "12.3 K" is left as it is.
                                var value = Format(valueDescription.NumberValue.GetValueOrDefault(), 3);
                                string lineValue = value.Replace(".0 ", "");
                                lineValue = lineValue.Replace(".00 ", "");
                                lineValue = lineValue.Replace(".000 ", "");
                                lineValue = lineValue.Replace(". ", "");
                                txtPriceNode.Text = lineValue;
                            }
                            // The State goes to the icon node's state machine after all labels are
                            // set.
                            node.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(valueDescription.State));
                        }
                    }
                }
                else
                {
                    int drawId = entity.Get<int>(_drawableIdIndex);
                    MultiSceneIconValueDescription fakeValueDescription = _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawId);
                    if (fakeValueDescription != null)
                    {
                            Node node;
                            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                            {
                                int index = entity.Get<int>(_drawableIdIndex);
                                var icons = _iconResourceProvider.GetIconNodes($"icon_{index}");
                                if (icons == null || !icons.Any())
                                    return;
                                var singleIconNode = icons.FirstOrDefault();
                                // In the fake-value branches, IconNode is added as a new component
                                // when HasComponent<bool> reports none at that index; otherwise
                                // its value is replaced.
                                if (!entity.HasComponent<bool>(_iconNodeIndex))
                                {
                                    entity.AddComponent<Node>("IconNode", singleIconNode);
                                }
                                else
                                {
                                    entity.Set<Node>(_iconNodeIndex, singleIconNode);
                                }
                                entity.AddComponent<bool>("LoadSingleScene", true);
                                entity.AddComponent<bool>("UnloadSingleScene", true);
                            }

                            node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));

                            var targetNodes = node.FindAllById<BitmapTextNode>(fakeValueDescription.ValueTextNodeId);

                            if (targetNodes != null && targetNodes.Any())
                            {
                                foreach (BitmapTextNode txtPriceNode in targetNodes)
                                {
                                    var value = Format(fakeValueDescription.NumberValue.GetValueOrDefault(), 3);
                                    string lineValue = value.Replace(".0 ", "");
                                    lineValue = lineValue.Replace(".00 ", "");
                                    lineValue = lineValue.Replace(".000 ", "");
                                    lineValue = lineValue.Replace(". ", "");
                                    txtPriceNode.Text = lineValue;
                                }
                                node.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(fakeValueDescription.State));
                            }
                    }
                }
            }
            else
            {
                // Without a position, the entity is filled only while it has Speed and an
                // IconNode.
                if (entity.HasComponent<Vector2D>(_speedFlagIndex) &&
                    entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
                {
                    int drawId = entity.Get<int>(_drawableIdIndex);
                    MultiSceneIconValueDescription valueDescription = _iconPriceComponent.GetFakeValueDescription(reelIndex, -1, drawId);
                    if (valueDescription != null)
                    {
                            Node node;
                            if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                            {
                                int index = entity.Get<int>(_drawableIdIndex);
                                var icons = _iconResourceProvider.GetIconNodes($"icon_{index}");
                                if (icons == null || !icons.Any())
                                    return;
                                var singleIconNode = icons.FirstOrDefault();
                                if (!entity.HasComponent<bool>(_iconNodeIndex))
                                {
                                    entity.AddComponent<Node>("IconNode", singleIconNode);
                                }
                                else
                                {
                                    entity.Set<Node>(_iconNodeIndex, singleIconNode);
                                }
                                entity.AddComponent<bool>("LoadSingleScene", true);
                                entity.AddComponent<bool>("UnloadSingleScene", true);
                            }

                            node = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));

                            var targetNodes = node.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);

                            if (targetNodes != null && targetNodes.Any())
                            {
                                foreach (BitmapTextNode txtPriceNode in targetNodes)
                                {
                                    var value = Format(valueDescription.NumberValue.GetValueOrDefault(), 3);
                                    string lineValue = value.Replace(".0 ", "");
                                    lineValue = lineValue.Replace(".00 ", "");
                                    lineValue = lineValue.Replace(".000 ", "");
                                    lineValue = lineValue.Replace(". ", "");
                                    txtPriceNode.Text = lineValue;
                                }
                                node.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(valueDescription.State));
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Shortens a number to at most digits significant figures plus a scale letter picked from
        /// letters by powers of 1000, truncating rather than rounding. Traced with digits 3: 12345
        /// gives "12.3 K", 123456 gives "123 K", 1234567 gives "1.23 M", and 12399 gives "12.3 K".
        /// </summary>
        private string Format(double value, int digits)
        {
            bool isAlwaysAdd = true;
            bool needLetter = true;
            double ost = value;
            string letters = "0KMBtqQsSondUDTACEFONvc";
            int pow = 0;

            // Small values get neither letter nor point, and digits becomes the length of the
            // integer part. For example, 42.7 gives 2 and the result "42"; 500 gives "500".
            if (value < Math.Pow(10, digits))
            {
                isAlwaysAdd = false;
                needLetter = false;
                digits = ((int)value).ToString().ToCharArray().Count();
            }
            // value becomes the leading group below 1000, and pow counts the thousand steps, e.g.
            // 1234567 becomes 1.234567 with pow 2.
            while (value >= 1000)
            {
                value /= 1000;
                pow++;
            }

            // ost is divided by ten until it is no more than 10^digits, so its first digits
            // characters are the leading significant digits. For example, 1234567 becomes
            // 123.4567, giving "123"; 1000000 stops at 1000, giving "100".
            while (ost > Math.Pow(10, digits))
            {
                ost /= 10;
            }

            int dividerCount;
            string result = ost.ToString().Substring(0, digits);

            // valueCount is the number of integer digits in the leading group, which sets where
            // the separator goes.
            value = Math.Floor(value);
            int valueCount = value.ToString().ToCharArray().Count();

            // When the kept digits reach past the integer part, a separator is placed after
            // valueCount digits. When digits - valueCount is a multiple of 3, no point is added.
            // With digits 3, pow stays unchanged in both branches, e.g. 123456 keeps pow 1 and
            // gives "123 K".
            if ((digits - valueCount) % 3 != 0)
            {
                dividerCount = (digits - valueCount) / 3 + 1;
                pow = pow - dividerCount + 1;
            }
            else
            {
                isAlwaysAdd = false;
                dividerCount = (digits - valueCount) / 3;
                pow = pow - dividerCount;
            }

            // Separators are four characters apart, three digits plus the inserted mark. The last
            // one is a point when isAlwaysAdd is still true; the others are commas.
            for (int i = 0; i < dividerCount; i++)
            {
                int position = 4 * i + valueCount;

                if (i == dividerCount - 1 && isAlwaysAdd)
                {
                    result = result.Insert(position, ".");

                    // A trailing zero after the point is dropped once. "1.00" becomes "1.00 " and
                    // removing "0 " leaves "1.0", while "12.0" becomes "12."; the caller's
                    // replacements remove the rest.
                    if (result.ToCharArray().Last() == '0')
                    {
                        result += " ";
                        result = result.Replace("0 ", "");
                    }
                }
                else
                {
                    result = result.Insert(position, ",");
                }
            }

            // letters[pow] picks the scale mark, e.g. pow 1 gives 'K' and pow 2 gives 'M'. It is
            // joined with a space, which the caller's replacements rely on.
            if (needLetter)
            {
                return result + " " + letters[pow];
            }
            else
            {
                return result;
            }
        }

    }
}
