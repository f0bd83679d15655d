/*
 * Dresses one composite monster icon from the parts listed in the current spin response. The
 * entity filter selects entities by relocation flag, reel, drawable id and enumeration.
 * ProcessEntity acts only on entities with drawable id 400 that have an icon node. For each one it
 * loads that node once, shows or hides a credits-perk layer, and sends a state event to each child
 * whose id matches a part group's Type. The IsNeed helpers read the BODY or HEAD groups of the
 * same response, so an arm's event can depend on which body or head was drawn. All response reads
 * go through the shared game state machine's CurrentResponse, so the icon reflects whichever spin
 * is current when the entity is processed.
 */
using System.Linq;
using Pulse.Entities;
using ReelEngine;
using ReelEngine.EntitySystems;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    internal class Game128FsMonsterSystem : BaseSystem
    {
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

        private GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly MultiSceneIconWithValuesProvider _iconPriceComponent;

        public Game128FsMonsterSystem(Engine engine, IMultiSceneIconResourceProvider iconResourceProvider, EntityCacheHolder entityCacheHolder, MultiSceneIconWithValuesProvider iconPriceComponent,
            GameStateMachine<ISpinResponse> gameStateMachine)
            : base(engine, entityCacheHolder)
        {
            _iconPriceComponent = iconPriceComponent;
            _iconResourceProvider = iconResourceProvider;
            _gameStateMachine = gameStateMachine;
        }

        /// <summary>
        /// Resolves the component indexes once and caches them in fields for ProcessEntity. Only
        /// the first four are returned as the filter, so speed, position-in-reel and icon-node are
        /// not required for an entity to be selected.
        /// </summary>
        protected override Pulse.Entities.Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
            _speedFlagIndex = Engine.GetComponentIndex("Speed");
            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _iconNodeIndex = Engine.GetComponentIndex("IconNode");
            return new Index[]
            {
                _relocatedFlagIndex,
                _reelIndex,
                _drawableIdIndex,
                _enumerationIndex
            };
        }

        /// <summary>
        /// Entities that lack a drawable id, or whose id is anything other than 400, return at once
        /// and are left untouched.
        /// </summary>
        protected override void ProcessEntity(Pulse.Entities.Entity entity)
        {
            if(!entity.HasComponent<int>(_drawableIdIndex) || entity.Get<int>(_drawableIdIndex) != 400)
                return;

            // Without an IconNode component nothing below runs, not even the perk toggle.
            if (entity.HasComponent<Node>(Engine.GetComponentIndex("IconNode")))
            {
                // The query is lazy: it runs against the response when the foreach below
                // enumerates it, not at this line.
                IEnumerable<SpecialSymbolGroup> specGroups = GetSpecGroups(_gameStateMachine.CurrentResponse);
                // The LoadSingleScene component acts as a done-marker. The first pass fetches the
                // icon_400 node and sets both load and unload flags, and later passes skip the
                // lookup. If the provider returns no nodes, FirstOrDefault stores null here.
                if (!entity.HasComponent<bool>(Engine.GetComponentIndex("LoadSingleScene")))
                {
                    var node = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", entity.Get<int>(_drawableIdIndex))).FirstOrDefault();
                    entity.Set(_iconNodeIndex, node);
                    entity.AddComponent("LoadSingleScene", true);
                    entity.AddComponent("UnloadSingleScene", true);
                }

                // This is read back from the entity, so it covers both a freshly loaded node and
                // one set on an earlier pass.
                var currentIcon = entity.Get<Node>(Engine.GetComponentIndex("IconNode"));

                // A null CurrentResponse or null SpecialSymbolGroups is treated as no perk, as in
                // GetSpecGroups.
                var response = _gameStateMachine.CurrentResponse;
                if (response != null && response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(s => s.Type == "AvailablePerks" && s.SubType == "perk_credits"))
                {
                    // The perk layer is re-sent show or hide on every pass, so it follows the
                    // latest response rather than keeping an old state.
                    var perk = currentIcon.FindById("perk_credits");
                    perk.StateMachine.SendEvent(new ParamEvent<string>("show_perk"));
                }
                else
                {
                    var noperk = currentIcon.FindById("perk_credits");
                    noperk.StateMachine.SendEvent(new ParamEvent<string>("hide_perk"));
                }

                // Each HEAD, ARM, BODY or LEGS group drives the child node whose id equals its
                // Type. A response that lists the same Type twice sends two events to the same
                // child, and the later one is the last received.
                foreach(var group in specGroups)
                {
                    var child = currentIcon.FindById(group.Type);
                    
                    // Only the first matching branch fires, so order decides the event. For
                    // example, a LEFT_ARM with SubType Frankenstein and a BODY Vampire group sends
                    // "little_Frankenstein". With a BODY Mummy group and no Vampire or Bride body,
                    // it sends "Frankenstein_double". A RIGHT_ARM Mummy with only a BODY
                    // Frankenstein group falls through to "Mummy_frankenstein". Any group that
                    // matches no branch, such as HEAD or LEGS, gets its plain SubType as the
                    // event.
                    if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Frankenstein" && IsNeedVampArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Frankenstein" && IsNeedBridArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Mummy" && IsNeedVampArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Mummy" && IsNeedBridArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Mummy" && IsNeedScareArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("little_" + group.SubType));

                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Frankenstein" && IsNeedMummyArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Frankenstein_double"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Frankenstein" && IsNeedScareArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Frankenstein_double"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Vampire" && IsNeedMummyArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Vampire" && IsNeedScareArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Bride" && IsNeedMummyArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Bride_double"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Bride" && IsNeedScareArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Bride_double"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Scarecrow" && IsNeedMummyArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Scarecrow_mummy"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Vampire" && IsNeedMummyArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Vampire_mummy"));
                    else if(group.Type == "BODY" && (group.SubType == "Mummy" && IsNeedBigMummyBody(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Mummy_big"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Mummy" && IsNeedFrankensteinArms(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Mummy_frankenstein"));
                    else if((group.Type == "LEFT_ARM" || group.Type == "RIGHT_ARM") && (group.SubType == "Mummy" && IsNeedBigMummyBody(_gameStateMachine.CurrentResponse)))
                        child.StateMachine.SendEvent(new ParamEvent<string>("Mummy_big"));
                    else
                        child.StateMachine.SendEvent(new ParamEvent<string>(group.SubType));
                }
            }
        }

        /// <summary>
        /// Returns a deferred filter over the response's groups that keeps only the five body-part
        /// Types. A null response or a null group list yields an empty sequence, so the caller's
        /// loop simply does nothing.
        /// </summary>
        public IEnumerable<SpecialSymbolGroup> GetSpecGroups(ISpinResponse response)
        {
            return response != null && response.SpecialSymbolGroups != null ? 
                response.SpecialSymbolGroups
                        .Where(s => !string.IsNullOrEmpty(s.Type) && 
                                    (s.Type == "HEAD" || s.Type == "LEFT_ARM" || s.Type == "RIGHT_ARM" || s.Type == "BODY" || s.Type == "LEGS")) :
                Enumerable.Empty<SpecialSymbolGroup>();    
        }
        /// <summary>
        /// This helper and the next four follow one pattern. Each returns true when any group has
        /// Type BODY and the named SubType, here Vampire. Each returns false on a null response or
        /// a null group list. Count() != 0 walks the whole list, but it gives the same answer as
        /// Any.
        /// </summary>
        public bool IsNeedVampArms(ISpinResponse response)
        {
            return response != null && response.SpecialSymbolGroups != null ? 
                response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Vampire").Count() != 0 : false;    
        }
        /// <summary>
        /// Same BODY check as above, matching SubType Bride.
        /// </summary>
        public bool IsNeedBridArms(ISpinResponse response)
        {
            return response != null && response.SpecialSymbolGroups != null ? 
                response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Bride").Count() != 0 : false;    
        }
        /// <summary>
        /// Same BODY check as above, matching SubType Mummy.
        /// </summary>
        public bool IsNeedMummyArms(ISpinResponse response)
        {
            return response != null && response.SpecialSymbolGroups != null ? 
                response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Mummy").Count() != 0 : false;    
        }
        /// <summary>
        /// Same BODY check as above, matching SubType Scarecrow.
        /// </summary>
        public bool IsNeedScareArms(ISpinResponse response)
        {
            return response != null && response.SpecialSymbolGroups != null ? 
                response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Scarecrow").Count() != 0 : false;    
        }
        /// <summary>
        /// Same BODY check as above, matching SubType Frankenstein.
        /// </summary>
        public bool IsNeedFrankensteinArms(ISpinResponse response)
        {
            return response != null && response.SpecialSymbolGroups != null ? 
                response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "BODY" && s.SubType == "Frankenstein").Count() != 0 : false;    
        }
        /// <summary>
        /// Unlike the arm helpers, this one checks HEAD groups. It returns true when the head is
        /// Mummy or Frankenstein, which switches a Mummy body, or Mummy arms with no earlier match,
        /// to "Mummy_big".
        /// </summary>
        public bool IsNeedBigMummyBody(ISpinResponse response)
        {
            return response != null && response.SpecialSymbolGroups != null ? 
                response.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "HEAD" && (s.SubType == "Mummy" || s.SubType == "Frankenstein")).Count() != 0: false;    
        }
    }
}
