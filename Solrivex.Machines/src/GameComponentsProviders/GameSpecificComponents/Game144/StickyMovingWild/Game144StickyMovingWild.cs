/*
 * Manages wild icons that stay on the reels between spins and can slide to new positions, drawn as
 * separate entities above the normal reel symbols. A dictionary keyed by reel position tracks the
 * live wild entity at each cell. CreateStickyWild, MoveStickyWild and RemoveStickyWild update it,
 * and DisableFeature clears it. Each public method builds and returns an action for the caller to
 * run, and some dictionary changes happen while building while others happen only when the action
 * runs. Every wild carries a marker component, which the systems created at construction and the
 * final cleanup use to pick out these entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse.Content;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Pulse.Actions;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Common.Util;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.StickyMovingWild
{
    using Index = Pulse.Entities.Index;
    public class Game144StickyMovingWild : IconTransformProviderBase, IGame144StickyMovingWild
    {
        /// <summary>
        /// Maps a reel position to the wild entity on it, with at most one wild per position.
        /// </summary>
        private Dictionary<int, Entity> _currentStickyMovingWilds;

        private PositionInterpolateSystemWithCache _positionInterpolateSystem;
        private RemoveComponentsSystem _frozenWildSystem;

        private readonly Index _positionIndex;
        private readonly Index _drawIdIndex;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private UpdateEntityCacheSystem _updateEntityCacheSystem;

        private readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Component name added to every wild created here, and the key used by the systems and by
        /// DisableFeature to find them.
        /// </summary>
        private readonly string MarkerForWilds = "StikyMovingWildMarker";
        public Game144StickyMovingWild(ServiceContainer container)
        : base(container)
        {
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _currentStickyMovingWilds = new Dictionary<int, Entity>();

            _positionIndex = reelEngine.EntityEngine.GetComponentIndex("Position");
            _drawIdIndex =  reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconResourceProvider =  container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            // Systems are registered here, so each instance adds its own set to the entity engine.
            CreateSystems();
        }

        /// <summary>
        /// Registers three systems: one given the marker and the acceleration and braking component
        /// names (order 101), a cached position interpolator (501) that drives the slide
        /// animations, and a cache updater for marker entities (502), numbered just after the
        /// interpolator.
        /// </summary>
        protected virtual void CreateSystems()
        {
            _positionInterpolateSystem = new PositionInterpolateSystemWithCache(reelEngine.EntityEngine, reelEngine.InternalConfig, reelEngine.EntityCacheHolder)
            {
                UpdateOrder = 501
            };
            _positionInterpolateSystem.Register();

            _frozenWildSystem = new RemoveComponentsSystem(reelEngine.EntityEngine, MarkerForWilds, new[] { "AccelerationInterpolate", "BrakingCalculationInfo"})
            {
                UpdateOrder = 101
            };
            _frozenWildSystem.Register();

            _updateEntityCacheSystem = new UpdateEntityCacheSystem(reelEngine.EntityEngine, reelEngine.EntityCacheHolder, new []{
                    reelEngine.EntityEngine.GetComponentIndex(MarkerForWilds)},
                    UpdateEntityCacheMode.Skip,
                    UpdateEntityCacheMode.Skip) { UpdateOrder = 502 };
            _updateEntityCacheSystem.Register();
        }

        /// <summary>
        /// Builds one sequence that reveals a wild at each listed position that does not already
        /// hold one. iconValues must have at least as many entries as possition, since both lists
        /// are read with the same index. Each entity is created, placed and recorded in the
        /// dictionary while building, but it stays hidden and unregistered until its action runs,
        /// so a position repeated in the list is skipped the second time. Returns an empty action
        /// when either list is null or nothing new was created.
        /// </summary>
        public AbstractAction CreateStickyWild(IList<int> possition , IList<int> iconValues, int wildId)
        {
            if (possition == null || iconValues == null)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();

            for(int i = 0; i < possition.Count; i++)
            {
                var newPos = possition[i];
                var multiplier = iconValues[i];

                if(_currentStickyMovingWilds.ContainsKey(newPos))
                    continue;
                
                int createReel = reelEngine.GetReelByPosition(newPos);
                var createLine = reelEngine.GetLineByPosition(newPos); 

                //Get current entity on that position 

                var originalEntity = reelEngine.GetReelStopedEntities(createReel, createLine, true)?.FirstOrDefault();
                
                //Create entity and set resource

                var newEntity = reelEngine.CreateEntity(createReel, createLine, wildId, _iconResourceProvider, MarkerForWilds);

                Vector2D offset = reelEngine.InternalConfig.ReelsOffset[createReel];

                //Change entity to wild

                newEntity.AddComponent("Position", new Vector2D((reelEngine.ReelConfig.SymbolSize.X * createReel   + offset.X),
                        reelEngine.ReelConfig.SymbolSize.Y * createLine + offset.Y));

                newEntity.AddComponent("IconValue" , new MultiSceneIconValueDescription("icon_txt", multiplier, newPos));

                newEntity.AddComponent("NeedUpdate" , true);

                newEntity.AddComponent<bool>("Visible", false);

                _currentStickyMovingWilds.Add(newPos, newEntity);
                
                // When the sequence reaches this step, it sets the symbol under the wild to
                // drawable index 8, then registers and shows the wild and writes its multiplier as
                // text on the icon node.
                actions.Add(new FuncIntervalAction(() => { 
                    if (originalEntity != null)
                        originalEntity.Set(_drawIdIndex, 8);
                
                    //Register
                    newEntity.Register();
                    newEntity.AddComponent<bool>("Visible", true);

                    Game141HelperComponent.SetTextOnEntity(reelEngine.EntityEngine.GetComponentIndex("IconNode"), newEntity, multiplier.ToString());
                    
                }, true));
            }

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Builds slide animations for the wilds that run in parallel, followed by a single restart
        /// of the moving sound. newPossition must be at least as long as initialPos. Wilds leave
        /// the dictionary while building, and those that stay on the board are re-added only when
        /// their first action runs. Positions without a tracked wild are skipped, and if none
        /// remain the result is an empty action and no sound plays.
        /// </summary>
        public AbstractAction MoveStickyWild(IList<int> initialPos, IList<int> newPossition, bool fastSpins)
        {
            if (initialPos == null || newPossition == null || _currentStickyMovingWilds == null)
                return new EmptyIntervalAction(0);

            FuncIntervalAction soundAction = new FuncIntervalAction(() => {
                    // Stopping first makes the sound restart from the beginning if it is already
                    // playing.
                    _reelsSoundModel.GetSoundInstance("wild_moving")?.Stop();
                    _reelsSoundModel.GetSoundInstance("wild_moving")?.Play();
                }, true);

            var moveActions = new List<AbstractAction>();
            
            for (int i = 0; i < initialPos.Count; i++)
            {
                var actions = new List<AbstractAction>();

                var pos = initialPos[i];
                var newPos = newPossition[i];

                if(!_currentStickyMovingWilds.ContainsKey(pos))
                    continue;
                Entity entity = _currentStickyMovingWilds[pos];
                if(entity == null)
                    continue;
                _currentStickyMovingWilds.Remove(pos);

                //Calculate reel properties

                var originalReel = reelEngine.GetReelByPosition(pos);
                var originalLine = reelEngine.GetLineByPosition(pos); 

                var newLine = reelEngine.GetLineByPosition(newPos); 
                var newReel =  reelEngine.GetReelByPosition(newPos);


                Vector2D newOffset = reelEngine.InternalConfig.ReelsOffset[newReel];

                // Fast spins halve the slide duration.
                var duration = fastSpins ? 20 : 40;

                //Revert Entity

                if(originalReel > newReel)
                {
                    // spin goes from left to right

                    actions.Add(new FuncIntervalAction(() => {
                        // A wild moving to a lower reel index slides one symbol width past the
                        // right edge of its current reel, using that reel's offset plus reel 0's
                        // offset. It is then unregistered and not kept in the dictionary.
                        Vector2D originaloffseted = reelEngine.InternalConfig.ReelsOffset[originalReel] + reelEngine.InternalConfig.ReelsOffset[0];

                        Vector2D orignalPosition = entity.Get<Vector2D>(_positionIndex);

                        Vector2D newPositionForIcon = new Vector2D((float)Math.Ceiling(reelEngine.ReelConfig.SymbolSize.X * (originalReel + 1) + originaloffseted.X),
                            reelEngine.ReelConfig.SymbolSize.Y * originalLine + originaloffseted.Y);
                            
                        // The time function eases in and out. For example, f = 0.25 maps to 0.0625
                        // / 0.625 = 0.1, f = 0.5 maps to 0.5, and f = 0.75 maps to 0.9.
                        var pinterpolator = new InterpolateIntervalAction<Vector2D>()
                        {
                            Duration = duration,
                            StartValue = orignalPosition ,
                            EndValue = newPositionForIcon,
                            InterpolateFunction = Vector2D.LinearInterpolation,
                            TimeFunction = f => f * f / (2 * (f * f - f) + 1)
                        };

                        pinterpolator.Begin();

                        // TopLayerIcon is set only while the wild slides and is removed once the
                        // wait below ends.
                        entity.AddComponent("TopLayerIcon", true);

                        entity.AddComponent("PositionInterpolate", pinterpolator );
                        
                    },true));
                    // Waits until the interpolation system reports no active work, which covers
                    // every wild sliding in parallel, not only this one.
                    actions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));
                    actions.Add(new FuncIntervalAction(() => {
                        entity.RemoveComponent("TopLayerIcon");
                        entity.RemoveComponent(MarkerForWilds);
                        entity.Unregister();
                    }, true
                    ));
                }
                else
                {

                    // Wilds moving to the same or a higher reel are recorded at the new position
                    // when this runs, replacing any wild already tracked there.
                    actions.Add(new FuncIntervalAction(() => {

                        //add Entity in new Possition
                        if(_currentStickyMovingWilds.ContainsKey(newPos))
                        {
                            _currentStickyMovingWilds.Remove(newPos);
                        }
                        _currentStickyMovingWilds.Add(newPos, entity);
                        
                        //Move entity 

                        Vector2D orignalPosition = entity.Get<Vector2D>(_positionIndex);

                        // Uses the same placement formula as creation, with X rounded up.
                        Vector2D newPositionForIcon = new Vector2D((float)Math.Ceiling(reelEngine.ReelConfig.SymbolSize.X * newReel + newOffset.X),
                            reelEngine.ReelConfig.SymbolSize.Y * newLine+ newOffset.Y);
                            
                        var pinterpolator = new InterpolateIntervalAction<Vector2D>()
                        {
                            Duration = duration,
                            StartValue = orignalPosition ,
                            EndValue = newPositionForIcon,
                            InterpolateFunction = Vector2D.LinearInterpolation,
                            TimeFunction = f => f * f / (2 * (f * f - f) + 1)
                        };

                        pinterpolator.Begin();

                        entity.AddComponent("TopLayerIcon", true);

                        entity.AddComponent("PositionInterpolate", pinterpolator );
                        
                    },true));
                    actions.Add(new ConditionAction(() => !_positionInterpolateSystem.IsActive()));
                    actions.Add( new FuncIntervalAction(() => { 
                        entity.RemoveComponent("TopLayerIcon");

                        // The destination reel and line are written to the entity only after the
                        // slide has finished.
                        entity.AddComponent("ReelIndex" , newReel);
                        entity.AddComponent("LineIndex", newLine);
                        entity.AddComponent("PositionInReel" , newLine);

                    }, true));
                }
                moveActions.Add(new SequenceAction(actions));
            }
            if(moveActions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(
                new ParallelAction(moveActions),
                soundAction
            );
        }
        
        /// <summary>
        /// The lookup happens when the action runs, not when it is built, so a wild moved in
        /// between is still found. An empty position does nothing.
        /// </summary>
        public AbstractAction RemoveStickyWild(int pos)
        {
            return new FuncIntervalAction(() => {
                if(_currentStickyMovingWilds.ContainsKey(pos))
                {
                    var wild = _currentStickyMovingWilds[pos];
                    wild.Unregister();

                    _currentStickyMovingWilds.Remove(pos);
                }


            }, true);
        }

        /// <summary>
        /// Returns one action that hands each wild's icon node, drawable index and value to a
        /// stopped symbol at the same reel and line. It then deletes all marker entities and
        /// empties the dictionary.
        /// </summary>
        public AbstractAction DisableFeature()
        {

            var actions = new List<AbstractAction>();

            actions.Add (new FuncIntervalAction(() => {
                
                Index componentIndex = reelEngine.EntityEngine.GetComponentIndex(MarkerForWilds);

                var filter = reelEngine.EntityEngine.GetFilterByIndex(componentIndex);

                List<Entity> markedEntities = reelEngine.EntityEngine.GetEntities(filter)?.Array?.ToList();

                if(markedEntities != null)
                {
                    foreach (var entity in markedEntities)
                    {
                        int reel = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                        int line = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex"));

                        var node = entity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                        var drawId = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        var value = entity.Get<MultiSceneIconValueDescription>(reelEngine.EntityEngine.GetComponentIndex("IconValue"));

                        // Picks the first stopped entity at that cell whose drawable index differs
                        // from the wild's. If there is none, the wild keeps its components, and
                        // they go away with it below.
                        var newOriginalEntity = reelEngine.GetReelStopedEntities(reel,line, false).FirstOrDefault(Arg => Arg.Get<int>(reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != drawId);
                        if(newOriginalEntity != null)
                        { 
                            entity.RemoveComponent("IconNode");
                            entity.RemoveComponent("NeedUpdate");
                            entity.RemoveComponent("IconValue");

                            newOriginalEntity?.AddComponent<Node>("IconNode", node);
                            newOriginalEntity?.AddComponent<int>("DrawableIndex", drawId);
                            newOriginalEntity?.AddComponent<MultiSceneIconValueDescription>("IconValue", value);
                            newOriginalEntity?.AddComponent<bool>("NeedUpdate", false);
                        }
                    }
                }

                // Removal follows the transfer loop so the components taken from the wilds are
                // still readable there.
                reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, MarkerForWilds) ;

                _currentStickyMovingWilds.Clear();
                
            }, true));

            if(actions.Count == 0)
                return new EmptyIntervalAction(0);

            return new ParallelAction(actions);
        }
    }
}
