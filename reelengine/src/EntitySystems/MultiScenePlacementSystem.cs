/*
 * Picks the graphic for each reel symbol on the frame it wraps, extending the base placement step.
 * ProcessEntity moves the symbol's enumeration by one line cycle, asks the icon enumerator for the
 * next icon index and stores it as the drawable id. A node loaded earlier for animation is reset
 * and returned to the resource provider before a new node is attached. Icons listed as animated
 * receive the animation event, and under a long-icon enumerator they also take a full node that is
 * flagged for return on a later wrap. Other icons take static nodes.
 */
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using reelengine.pcl.src;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class MultiScenePlacementSystem : PlacementSystem
    {
        private Index _iconNodeIndex;
        private Index _unloadIconIndex;
        private Index _ignoreAnimatedIconsIndex;
        protected readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// Icon indexes that start animating when placed; when null, no icon animates.
        /// </summary>
        protected List<int> _animatedIcons;
        private readonly string _animName;
        /// <summary>
        /// Optional; when present, it is called last for every placed symbol.
        /// </summary>
        private readonly reelengine.pcl.GameComponents.IIconValuesSystems _iconValuesSystems;

        public MultiScenePlacementSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, IIconEnumerator iconEnumerator, InternalReelsConfig config, List<int> animatedIcons, string animName, 
            reelengine.pcl.GameComponents.IIconValuesSystems iconValuesSystems = null)
            : base(engine, entityCacheHolder, iconEnumerator, config)
        {
            _iconResourceProvider = iconResourceProvider;
            _animatedIcons = animatedIcons;
            _animName = animName;
            _iconValuesSystems = iconValuesSystems;
        }

        protected override Index[] GetIndexesForFilter()
        {
            // The indexes are resolved here rather than in the constructor, so they stay unset
            // until this method has run.
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");
            _unloadIconIndex = Engine.GetComponentIndex("LoadSingleScene");
            _ignoreAnimatedIconsIndex = Engine.GetComponentIndex("IgnoreAnimatedIcons");
            return base.GetIndexesForFilter();
        }

        /// <summary>
        /// Runs only on the frame a symbol wrapped, and picks the next graphic by moving the
        /// enumeration one full cycle of lines forward, or back for a negative wrap.
        /// </summary>
        protected override void ProcessEntity(Entity entity)
        {
            var relocated = entity.Get<int>(_relocatedFlagIndex);
            if (relocated == 0) return;
            
            // A missing marker counts as false, so animated icons are animated by default.
            var ignoreAnimatedIcons = entity.HasComponent<bool>(_ignoreAnimatedIconsIndex) && entity.Get<bool>(_ignoreAnimatedIconsIndex);
            
            var reel = entity.Get<int>(_reelIndex);
            var enumeration = entity.Get<uint>(_enumerationIndex);
            // Single-spinning symbols cycle through 3 positions rather than the reel's line count.
            var lineCount = entity.Get<bool>(_singleSpinningIndex) ? 3 : _config.LineCount;
            
            // With 5 lines and enumeration 12, a positive wrap gives 17 and a negative one gives
            // 7. Single-spinning symbols step by 3 instead.
            if (relocated > 0) enumeration += lineCount;
            else if (relocated < 0) enumeration -= lineCount;

            var iconIndex = _iconEnumerator.GetNext(reel, enumeration);
            // The icon animates only when it is in the list and the entity has not opted out.
            var anim = 
                !ignoreAnimatedIcons && _animatedIcons != null &&
                _animatedIcons.Contains(iconIndex);
            if (_iconEnumerator is ILongIconEnumerator longEnumerator)
            {
                longEnumerator.MapSpinedLongIcons(reel, (int)enumeration, relocated, iconIndex);
            }
            // Enumeration and drawable id are stored before any node is swapped, so both are up to
            // date even for a long-icon part that gets no node.
            entity.Set(_enumerationIndex, enumeration);

            entity.Set(_drawableIdIndex, iconIndex);

            // An animated node loaded earlier is reset to default and returned to the provider
            // before a new graphic is set, and its related components are cleared with it.
            if (entity.HasComponent<Node>(_iconNodeIndex) &&
                entity.HasComponent<bool>(_unloadIconIndex) && entity.Get<bool>(_unloadIconIndex))
            {
                var icon = entity.Get<Node>(_iconNodeIndex);
                // The node is sent back to its default state and restarted, so a later user of the
                // node does not pick it up mid-animation.
                icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                icon.StateMachine.Restart();
                _iconResourceProvider.ReturnIcon(new List<Node> {icon});

                entity.RemoveComponent("DrawAnimation");
                entity.RemoveComponent("IconNode");
                entity.RemoveComponent("UnloadSingleScene");
                entity.RemoveComponent("LoadSingleScene");
            }

            if (_iconEnumerator is ILongIconEnumerator longEnumerator2)
            {
                if (!longEnumerator2.IsLong(iconIndex))
                {
                    Node iconNode = null;
                    if (anim)
                    {
                        // The first full node for the icon name is taken. Both flags are set,
                        // which makes the reset branch above return this node on the next wrap.
                        iconNode = _iconResourceProvider.GetIconNodes($"icon_{iconIndex}").FirstOrDefault();
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
                        entity.AddComponent("UnloadSingleScene", true);
                        entity.AddComponent("LoadSingleScene", true);
                    }
                    else
                    {
                        // Static nodes set neither flag, so the reset branch skips them and they
                        // are never returned to the provider.
                        iconNode = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                    }

                    entity.AddComponent("IconNode", iconNode);
                }
                else
                {
                    // Only the symbol whose index is a multiple of 100 receives a node for a long
                    // icon; the other parts of that long icon get none.
                    if (iconIndex % 100 == 0)
                    {
                        var lIconNode = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                        if (anim)
                        {
                            // A long icon's head node is a static node that still receives the
                            // animation event. No flags are set, so it is not returned later.
                            lIconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
                        }

                        entity.AddComponent("IconNode", lIconNode);
                    }
                }
            }
            else
            {
                // Without a long-icon enumerator, every icon uses a static node. The null check
                // only guards the event, and a null node is still added.
                var iconNode = _iconResourceProvider.GetStaticIconNodes($"icon_{iconIndex}");
                if (anim && iconNode != null)
                {
                    iconNode.StateMachine.SendEvent(new ParamEvent<string>(_animName));
                }

                entity.AddComponent("IconNode", iconNode);
            }

            //add icon values
            if (_iconValuesSystems != null)
            {
                // Runs after the node is chosen, so it sees the new drawable id.
                _iconValuesSystems.PlacementIconValue(entity);
            }
        }
    }
}
