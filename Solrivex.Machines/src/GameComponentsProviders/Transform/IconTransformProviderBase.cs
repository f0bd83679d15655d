/*
 * Builds timed action sequences that turn a stopped reel symbol into another symbol id, for
 * subclasses to play. Each builder maps a flat position to a reel and row. It then queues sound,
 * animation, waits sized by animation length, an icon swap and entity-cache refreshes, and wraps
 * them in a SequenceAction that does nothing until it is run. The three shapes are: expanding one
 * symbol over its whole reel, flashing a temporary overlay above the original, and morphing a
 * symbol in place. The swap goes through ProcessEntitiesWithIconFromPool, which trades scene nodes
 * with the shared icon pool, or ProcessEntities, which only re-states the node the entity already
 * has.
 */
using Autofac;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Audio;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.Actions;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.Transform
{
    /// <summary>
    /// Base for providers that build symbol transformation actions; every builder returns an
    /// unstarted action and reads the services resolved in the constructor.
    /// </summary>
    public class IconTransformProviderBase
    {
        /// <summary>
        /// Kept so each UpdateEntityCacheAction in the sequences can be built with the same
        /// container.
        /// </summary>
        protected readonly ServiceContainer xdp;
        
        /// <summary>
        /// Null when the registered icon provider is not multi-scene, because the constructor
        /// resolves it with an "as" cast.
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly IReelsStateProvider _reelsStateProvider;
        
        /// <summary>
        /// Checked in CreateExpandIcon for the LongStoppingIconEnumerator type, whose mapped icons
        /// are cleared after an expansion.
        /// </summary>
        private IIconEnumerator _iconEnumerator;

        protected IReelSoundModel reelsSoundModel { get; private set; }

        protected MultiSceneReelsEngine reelEngine { get; private set; }

        /// <summary>
        /// Resolves all services once; the direct cast throws InvalidCastException if the game
        /// engine is not a MultiSceneReelsEngine.
        /// </summary>
        public IconTransformProviderBase(ServiceContainer container)
        {
            xdp = container;
            reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
        }

        /// <summary>
        /// Expands the symbol at pos over its whole reel: row i ends up showing id wildId + i. For
        /// wildId 20 on a three-row reel, the rows become 20, 21 and 22. The tapped symbol plays
        /// transformBaseState plus its row number, for example "transform_2" for row 2. After that
        /// animation, the top-row entity receives the expanded icon, the lower rows get their
        /// drawable ids, and the view reels and win tapes are rewritten.
        /// </summary>
        protected AbstractAction CreateExpandIcon(int pos, int wildId, string transformBaseState = "transform_", string defaultExpandedState = "default", string soundName = "expand", string iconText = null, bool useIconFromPool = true, bool resultAnimatedIcon = false)
        {
            var actionSequence = new List<AbstractAction>() { };

            var reelIndex = reelEngine.GetReelByPosition(pos);
            var lineIndex = reelEngine.GetLineByPosition(pos);


            // Holds the ViewReels reference captured at build time; the late step at 135 writes
            // into this same list.
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;

            var expandId = wildId;
            var stoppedEnumerator = _iconEnumerator as LongStoppingIconEnumerator;

            // This write runs immediately when the sequence is built, not when it plays, so the
            // logical reel state already shows the expansion before any animation.
            if (_reelsStateProvider.ReelsState?.ViewReels != null)
            {
                for (var i = 0; i < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; i++)
                    _reelsStateProvider.ReelsState.ViewReels[reelIndex][i] = expandId + i;
            }

            // entity is the tapped symbol, which is animated; entityTop is the symbol in row 0 of
            // the same reel, which carries the expanded icon.
            var entity = reelEngine.GetReelStopedEntities(reelIndex, lineIndex, true).First();
            var entityTop = reelEngine.GetReelStopedEntities(reelIndex, 0, true).First();

            // The sound is stopped and then played, so each run begins by ending any earlier
            // playback of that instance.
            actionSequence.Add(new FuncIntervalAction(() =>
            {
                (reelsSoundModel.GetSoundInstance(soundName))?.Stop();
                (reelsSoundModel.GetSoundInstance(soundName))?.Play();

                reelEngine.StartAnimation(entity, transformBaseState + lineIndex.ToString());
            }));

            // The wait is measured while the sequence is built and clamped so a negative duration
            // becomes zero.
            actionSequence.Add(new EmptyIntervalAction(Math.Max(reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, transformBaseState + lineIndex.ToString()), 0)));

            if (useIconFromPool)
            {
                actionSequence.Add(new FuncIntervalAction(() =>
                {
                    ProcessEntitiesWithIconFromPool(wildId, entityTop, defaultExpandedState, iconText, null, resultAnimatedIcon);
                }));
            }
            else
            {
                // The non-pool path sets the drawable id in its own step before ProcessEntities
                // re-states the node.
                actionSequence.Add(new FuncIntervalAction(() =>
                {
                    entityTop.AddComponent("DrawableIndex", wildId);
                }));

                actionSequence.Add(new FuncIntervalAction(() =>
                {
                    ProcessEntities(entityTop, defaultExpandedState, iconText);
                }));
            }

            
            actionSequence.Add(new FuncIntervalAction(() =>
            {
                if (resultAnimatedIcon)
                {
                    // When the result is animated, an empty zero-length action is stored under
                    // DrawAnimation on the top entity.
                    entityTop.AddComponent<AbstractAction>("DrawAnimation", new EmptyIntervalAction(0));
                }

                reelEngine.StopAnimation(entity, transformBaseState + lineIndex.ToString());
               
                reelsSoundModel.GetSoundInstance(soundName)?.Stop();

                var drawableIndexComponent = reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");

                // Starts at 1 because row 0 (entityTop) got wildId itself in the swap step; row i
                // is set to expandId + i.
                for (var i = 1; i < reelEngine.ReelConfig.LineCount; i++)
                {
                    var entityLine = reelEngine.GetStopedEntities(reelIndex, i, true).FirstOrDefault();
                    if (entityLine != null)
                    {
                        entityLine.Set(drawableIndexComponent, expandId + i);
                    }
                }

                if (resultViewReels != null)
                {
                    for (int i = 0; i < resultViewReels[reelIndex].Count; i++)
                    {
                        resultViewReels[reelIndex][i] = expandId + i;
                    }

                    // Pushes the rewritten reel column to the enumerator's win tapes so later win
                    // evaluation sees the expanded ids.
                    reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex]);
                }

               
            }));

            actionSequence.Add(new FuncIntervalAction(() =>
            {
                // The as-cast leaves this null for other enumerator types, and then the step does
                // nothing.
                if (stoppedEnumerator != null)
                {
                    stoppedEnumerator.CleareMapedIcons(reelIndex);
                }
            }));

            // Both entities are refreshed in the cache, the top one first.
            actionSequence.Add(new UpdateEntityCacheAction(xdp, entityTop, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));

            actionSequence.Add(new UpdateEntityCacheAction(xdp, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));

            // Both calls target the tapped cell (reelIndex, lineIndex), with entity passed first
            // and entityTop second.
            actionSequence.Add(new FuncIntervalAction(() =>
            {
                reelEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex, new Entity[] { entity });
                reelEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex, new Entity[] { entityTop });
            }));

            return new SequenceAction(actionSequence);
        }

        /// <summary>
        /// Shows the target symbol as a temporary overlay above the original, waits for its
        /// transform animation, and then swaps the original to wildId in the "default" state.
        /// Finally the overlay's pooled node is returned and the overlay is unregistered. Virtual
        /// so subclasses can change the whole sequence.
        /// </summary>
        protected virtual AbstractAction CreateHoverTransformationIcon(int pos, int wildId, string text = null, string valueState = null, string defaultTransfromedState = "transform", string underIconAnimationState = null, string soundName = null, bool animatedUnderTransform = true, bool animatedResultIcon = true)
        {
            var reelIndex = reelEngine.GetReelByPosition(pos);
            var lineIndex = reelEngine.GetLineByPosition(pos);
            var actionSequence = new List<AbstractAction>() {};
            // FirstOrDefault with ?. makes this null when no stopped entity exists at that cell.
            var originalEntity = reelEngine.GetStopedEntities(reelIndex, lineIndex, true)?.FirstOrDefault();

            if (soundName != null)
            {
                actionSequence.Add(new FuncIntervalAction(() =>
                {
                    (reelsSoundModel.GetSoundInstance(soundName))?.Stop();
                    (reelsSoundModel.GetSoundInstance(soundName))?.Play();

                }));            
            }

            // The overlay is created now but stays invisible and unregistered until the first step
            // runs.
            var entity = reelEngine.CreateEntity(reelIndex, lineIndex, wildId, _iconResourceProvider, "FrozenSymbol");
            var baseLocation = reelEngine.InternalConfig.ReelsOffset[reelIndex];
            // Pixel position = symbol size × index + reel offset. For a 200×180 symbol at reel 2,
            // row 1, with offset (50,30), the position is (450,210).
            entity.AddComponent("Position", new Vector2D(reelEngine.ReelConfig.SymbolSize.X * reelIndex + baseLocation.X, reelEngine.ReelConfig.SymbolSize.Y * lineIndex + baseLocation.Y));
            entity.AddComponent("Visible", false);

            actionSequence.Add(new FuncIntervalAction(() =>
            {
                entity.Register();
                 
                ProcessEntitiesWithIconFromPool(wildId, entity, defaultTransfromedState, text, valueState, animatedUnderTransform);

                entity.AddComponent("Visible", true);
                // A whitespace-only or null state means the original symbol is left without an
                // underlay animation.
                if (!string.IsNullOrWhiteSpace(underIconAnimationState))
                {
                    reelEngine.StartAnimation(originalEntity, underIconAnimationState);
                }
            }));

            // The overlay waits for the full length of its transform animation before the original
            // is swapped.
            actionSequence.Add(new EmptyIntervalAction(Math.Max(reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, defaultTransfromedState), 0)));

            actionSequence.Add(new FuncIntervalAction(() =>
            {
                if (!string.IsNullOrWhiteSpace(underIconAnimationState))
                {
                    reelEngine.StopAnimation(originalEntity, "default");
                }

                // The original symbol takes the new id and text under the overlay, so hiding the
                // overlay at 220 reveals the result.
                ProcessEntitiesWithIconFromPool(wildId, originalEntity, "default", text, valueState, animatedResultIcon);

                if (animatedUnderTransform)
                {
                    reelEngine.StopAnimation(entity, defaultTransfromedState);
                }

                entity.AddComponent("Visible", false);

                if (soundName != null)
                {
                    (reelsSoundModel.GetSoundInstance(soundName))?.Stop();
                }
            }));

            actionSequence.Add(new UpdateEntityCacheAction(xdp, originalEntity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));

            actionSequence.Add(new FuncIntervalAction(() =>
            {
                // Only overlays that hold a node and carry LoadSingleScene give a node back, and
                // only when the multi-scene provider exists.
                if (entity.HasComponent<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode")) && entity.HasComponent<bool>(reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")) && _iconResourceProvider != null)
                {
                    var iconNode = entity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"));

                    if (iconNode != null)
                    {
                        // The state machine is restarted before the node goes back to the pool, so
                        // the next user gets it from its initial state.
                        iconNode.StateMachine?.Restart();

                        _iconResourceProvider.ReturnIcon(new List<Node>() { iconNode });
                    }
                }
                
                entity.Unregister();
                // Clears the captured variable so the sequence no longer refers to the
                // unregistered overlay.
                entity = null;
            }));

            return new SequenceAction(actionSequence);
        }

        /// <summary>
        /// Morphs the symbol at pos into wildId in place. It plays the optional firstTransformAnim
        /// on the old icon, swaps the icon, refreshes the cache, then plays the optional
        /// destinationTransformAnim on the new icon. The sound starts first and is stopped at the
        /// end in both branches.
        /// </summary>
        protected AbstractAction TransformOneIconToAnother(int pos, int wildId, string text = null, string soundName = "transform", string firstTransformAnim = "transform", string destinationTransformAnim = "show", string defaultTransfromedState = "hidden",  bool useIconFromPool = true)
        {
            var reelIndex = reelEngine.GetReelByPosition(pos);
            var lineIndex = reelEngine.GetLineByPosition(pos);

            var stopEntities = reelEngine.GetStopedEntities(reelIndex, lineIndex, true);
            // First() throws if the cell has no stopped entity.
            var entity = stopEntities.First();

            if (entity == null)
                return new EmptyIntervalAction(0);

            var iconNodeIndex = reelEngine.EntityEngine.GetComponentIndex("IconNode");

            var actionSequence = new List<AbstractAction>() {};

            actionSequence.Add(new FuncIntervalAction(() =>
            {
                (reelsSoundModel.GetSoundInstance(soundName))?.Stop();
                (reelsSoundModel.GetSoundInstance(soundName))?.Play();
            }));

            // A null firstTransformAnim skips the outgoing animation and swaps at once.
            if (firstTransformAnim != null)
            {
                actionSequence.Add(new FuncIntervalAction(() =>
                {
                    reelEngine.StartAnimation(entity, firstTransformAnim);
                }));

                actionSequence.Add(new EmptyIntervalAction(Math.Max(reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, firstTransformAnim), 0)));

                actionSequence.Add(new FuncIntervalAction(() =>
                {
                    reelEngine.StopAnimation(entity, firstTransformAnim);
                    // DrawAnimation is removed from the old icon before the swap.
                    entity.RemoveComponent("DrawAnimation");

                    if (useIconFromPool)
                    {
                        ProcessEntitiesWithIconFromPool(wildId, entity, defaultTransfromedState, text);
                    }
                    else
                    {
                        entity.AddComponent("DrawableIndex", wildId);
                        ProcessEntities(entity, defaultTransfromedState, text);
                    }
                }));
            }
            else
            {
                if (useIconFromPool)
                {
                    actionSequence.Add(new FuncIntervalAction(() =>
                    {
                        ProcessEntitiesWithIconFromPool(wildId, entity, defaultTransfromedState, text);
                    }));
                }
                else
                {
                    actionSequence.Add(new FuncIntervalAction(() =>
                    {
                        entity.AddComponent("DrawableIndex", wildId);

                    }));

                    actionSequence.Add(new FuncIntervalAction(() =>
                    {
                        ProcessEntities(entity, defaultTransfromedState, text);
                    }));
                }
            }

            // The cache is refreshed right after the swap, before any destination animation
            // starts.
            actionSequence.Add(new UpdateEntityCacheAction(xdp, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
            
            if (destinationTransformAnim != null)
            {
                actionSequence.Add(new FuncIntervalAction(() =>
                {
                    reelEngine.StartAnimation(entity, destinationTransformAnim);

                    // The node is read when this step runs, so it is the node attached by the swap
                    // step.
                    var node = entity.Get<Node>(iconNodeIndex);

                    if (text != null)
                    {
                        // The text is written again onto the new node at the start of the
                        // destination animation.
                        Game140HelperComponent.UpdateTextOnIcon(node, text, "icon_txt");
                    }
                }));

                // LazyAction delays measuring the duration until this point, so the animation
                // length comes from the swapped-in icon, not the old one.
                actionSequence.Add(new LazyAction(() => new EmptyIntervalAction(Math.Max(reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, destinationTransformAnim), 0))));

                actionSequence.Add(new FuncIntervalAction(() =>
                {
                    reelEngine.StopAnimation(entity, destinationTransformAnim);
                    (reelsSoundModel.GetSoundInstance(soundName))?.Stop();
                }));

                actionSequence.Add(new UpdateEntityCacheAction(xdp, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
            }
            else
            {
                // Without a destination animation only the sound is stopped, and no second cache
                // refresh is queued.
                actionSequence.Add(new FuncIntervalAction(() =>
                {

                    (reelsSoundModel.GetSoundInstance(soundName))?.Stop();
                }));
            }
        
            return new SequenceAction(actionSequence);
        }

        /// <summary>
        /// Gives entity a fresh node from the icon pool for wildId, with optional text, value state
        /// and start state. It first clears any "icon_txt" text on the current node and drops
        /// TopLayerIcon.
        /// </summary>
        protected void ProcessEntitiesWithIconFromPool(int wildId, Entity entity, string defaultState = "hidden", string text = null, string valueState = null, bool resultAnimatedIcon = false)
        {
            Node containerNode;

            if (entity.HasComponent<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode")))
            {
                var oldNode = entity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"));

                if (oldNode != null)
                {
                    if (oldNode.FindById("icon_txt") != null)
                    {
                        Game140HelperComponent.UpdateTextOnIcon(oldNode, "", "icon_txt");// fix icon text appear
                    }
                }
            }
            
            if (entity.HasComponent<bool>(reelEngine.EntityEngine.GetComponentIndex("TopLayerIcon")))
            {
                entity.RemoveComponent("TopLayerIcon");
            }
            
            // On first use the entity is flagged for single-scene load and unload. On later uses
            // its previous pooled node is given back and removed, so each entity holds at most one
            // pooled node.
            if (!entity.HasComponent<bool>(reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
            {
                entity.AddComponent("UnloadSingleScene", true);
                entity.AddComponent("LoadSingleScene", true);
            }
            else if(entity.HasComponent<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode")))
            {
                _iconResourceProvider.ReturnIcon(new List<Node> { entity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"))});

                entity.RemoveComponent("IconNode");
            }

            // The pool key is "icon_" plus the id, for example "icon_12" for wildId 12. If the
            // pool returns nothing, the entity keeps no new node, and none of the steps below run.
            containerNode = _iconResourceProvider.GetIconNodes("icon_" + wildId).FirstOrDefault();
            if (containerNode != null)
            {
                if (text != null)
                {
                    // The text must parse as a double, or double.Parse throws FormatException. The
                    // value is recorded with the symbol's position and flagged NeedUpdate.
                    Game140HelperComponent.UpdateTextOnIcon(containerNode, text, "icon_txt");
                    var reelIndex = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var lineIndex = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                    var position = reelEngine.GetPosition(reelIndex, lineIndex);
                    var iconValueDescription = new MultiSceneIconValueDescription("icon_txt", double.Parse(text), position, valueState);

                    entity.AddComponent("IconValue", iconValueDescription);
                    entity.AddComponent("NeedUpdate", true);
                }

                entity.AddComponent("IconNode", containerNode);
                entity.AddComponent("DrawableIndex", wildId);
                
                if (valueState != null)
                {
                    reelEngine.SwitchIconToState(entity, valueState);
                }

                // An animated result starts defaultState as an animation; otherwise defaultState
                // is only sent to the node's state machine as an event.
                if (resultAnimatedIcon)
                {
                    reelEngine.StartAnimation(entity, defaultState);
                }
                else
                {
                    containerNode?.StateMachine.SendEvent(new ParamEvent<string>(defaultState));    
                }
            }
        }

        /// <summary>
        /// Re-states the node the entity already has, after the caller set DrawableIndex, rather
        /// than taking one from the pool. Every call in this class omits resultAnimatedIcon, so
        /// here it is always false and the state is sent as an event.
        /// </summary>
        private void ProcessEntities(Entity entity, string defaultState = "hidden", string text = null, bool resultAnimatedIcon = false)
        {
            var node = entity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"));

            if (node != null)
            {
                if (!resultAnimatedIcon)
                {
                    node?.StateMachine.SendEvent(new ParamEvent<string>(defaultState));
                }

                // Text handling matches the pool path, except that no value state is stored;
                // non-numeric text throws in double.Parse.
                if (text != null)
                {
                    Game140HelperComponent.UpdateTextOnIcon(node, text, "icon_txt");
                    var reelIndex = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var lineIndex = entity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                    var position = reelEngine.GetPosition(reelIndex, lineIndex);
                    var iconValueDescription = new MultiSceneIconValueDescription("icon_txt", double.Parse(text), position, null);

                    entity.AddComponent("IconValue", iconValueDescription);
                    entity.AddComponent("NeedUpdate", true);
                }
            }

            if (resultAnimatedIcon)
            {
                reelEngine.StartAnimation(entity, defaultState);
            }
        }
    }
}
