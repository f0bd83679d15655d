/*
 * Turns the Sticky positions of free-spin responses into frozen wild entities drawn over the
 * reels, and removes them when free spins end. The constructor resolves the engine services and
 * appends the sticky steps to the FreeSpins, FreeSpinsRecovery and EndFreeSpins enter actions, so
 * they run after whatever those states already did. For each sticky position, icons beneath that
 * are not low icons are swapped for random low icons. A frozen wild entity is then created hidden,
 * shown with an optional transform animation, and finally given the plain wild node. Reels whose
 * every row is sticky go into FrozenReels, and ClearStickyWild hands each wild's node to a stopped
 * entity and empties that set.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.StickyWild
{
    public class Game168StickyWild : IGame168StickyWild
    {
        private const int STICKY_DRAWABLE_ORDER = 99;
        /// <summary>
        /// Used both as the wild's drawable index and as the symbol id that, together with
        /// FROZEN_WILD, locates and creates the frozen wild entities.
        /// </summary>
        private const int SIMPLE_WILDE = 2;
        private const string ICON_NAME = "icon_2";
        private const string STICKY_GROUP = "Sticky";
        private const string FROZEN_WILD = "FrozenWilds";
        
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Game168ReplaceIconNoInternet _iconsReplacer;
        
        public Game168StickyWild(ServiceContainer container)
        {
            _container = container;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsSoundModel = _container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Hard cast: an engine of any other type throws InvalidCastException here.
            _reelsEngine = (MultiSceneReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // The replacer gets the same wild id and group, so its low-icon checks match the
            // entities this class creates.
            _iconsReplacer = new Game168ReplaceIconNoInternet(_container, SIMPLE_WILDE, FROZEN_WILD);

            // Each construction wraps the state enter actions once more, so a single instance per
            // state machine keeps each sticky step from running twice per state entry.
            CreateSubscriptions();
            CreateSystems();
        }

        private void CreateSystems()
        {
            // Registers a cache update for entities carrying NeedUpdate, which every sticky wild
            // receives in CreateStickyWildForPosition. UpdateOrder 502 fixes where this runs among
            // the other update systems.
            var updateEntityCacheSystem = new UpdateEntityCacheSystem(
                _reelsEngine.EntityEngine, 
                _reelsEngine.EntityCacheHolder, 
                new[]{_reelsEngine.EntityEngine.GetComponentIndex("NeedUpdate")},
                UpdateEntityCacheMode.AddAsEquitable,
                UpdateEntityCacheMode.AddAsEquitable)
            {
                UpdateOrder = 502
            };
            updateEntityCacheSystem.Register();
        }

        private void CreateSubscriptions()
        {
            // The existing enter action stays first, and the lambda inside LazyAction builds the
            // sticky action from the response current when the state is entered, not when it is
            // subscribed.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpins.EnterAction,
                new LazyAction(() => CreateStickyWild(true)));
            
            // Recovery passes false, so restored wilds appear without the transform animation or
            // sound.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(() => CreateStickyWild(false)));
            
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpins.EnterAction,
                new LazyAction(ClearStickyWild));
        }

        public AbstractAction ClearStickyWild()
        {
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    var entity = _reelsEngine.GetEntity(i, j, SIMPLE_WILDE, FROZEN_WILD);
                    if (entity == null) continue;
                    var node = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
                    var drawId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    // Finds a stopped entity in the same cell with a different drawable, which
                    // then receives the wild's node, wild drawable index and visibility. If there
                    // is none, the node is not handed to any entity.
                    var nextEntity = _reelsEngine.GetReelStopedEntities(i, j, false)
                        .FirstOrDefault(arg => arg.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != drawId);
                    
                    // Components are stripped before Unregister so the leaving entity no longer
                    // holds the node passed on.
                    entity.RemoveComponent("IconNode");
                    entity.RemoveComponent("NeedUpdate");
                    entity.RemoveComponent("IconValue");
                    nextEntity?.AddComponent("IconNode", node);
                    nextEntity?.AddComponent("DrawableIndex", drawId);
                    nextEntity?.AddComponent("Visible", true);
                    entity.Unregister();
                }
            }
            
            // Empties the set that SetFreezeReels fills during free spins.
            _reelsEngine.FrozenReels.Clear();
            return new EmptyIntervalAction();
        }
        
        public AbstractAction CreateStickyWild(bool needPlayTransitionAnimation)
        {
            var isFreeSpin = _gameStateMachine.CurrentResponse.IsFreeSpins;
            var specSymbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;

            // Outside free spins, or without a Sticky group, only an empty action is returned and
            // no reels are frozen.
            if (!isFreeSpin || specSymbols == null || specSymbols.All(g => g.Type != STICKY_GROUP))
            {
                return new EmptyIntervalAction();
            }

            var result = new List<AbstractAction> {new EmptyIntervalAction()};

            var stickyGroup = specSymbols.FirstOrDefault(g => g.Type == STICKY_GROUP);
            if (stickyGroup?.Positions == null) return null;

            // Only the first position plays the transform sound, so the parallel animations don't
            // restart it once per position.
            var addSound = needPlayTransitionAnimation;
            foreach (var position in stickyGroup.Positions)
            {
                var action = CreateStickyWildForPosition(position, needPlayTransitionAnimation, addSound);
                addSound = false;
                if (action != null)
                    result.Add(action);
            }

            // Freezing takes effect as soon as this method is called, while the wilds appear only
            // as the returned action runs.
            SetFreezeReels(stickyGroup);
            
            // All positions animate in parallel, and the leading EmptyIntervalAction keeps the
            // list non-empty even when every position is skipped.
            return new ParallelAction(result);
        }

        private void SetFreezeReels(SpecialSymbolGroup group)
        {
            var frozenReels = new int[_reelsEngine.ReelConfig.ReelCount];
            foreach (var position in group.Positions)
            {
                // Positions are row-major, so the reel is pos % ReelCount; with 5 reels, pos 12
                // falls on reel 2.
                var finalReel = position.GetValueOrDefault() % _reelsEngine.ReelConfig.ReelCount;
                frozenReels[finalReel]++;
            }
            
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                // A reel freezes only when its count of sticky positions reaches LineCount. With 5
                // reels and 3 lines, positions 1, 6 and 11 all map to reel 1, which freezes. A
                // duplicate position counts twice.
                if(frozenReels[i] >= _reelsEngine.ReelConfig.LineCount)
                    _reelsEngine.FrozenReels.Add(i);
            }
        }

        private AbstractAction CreateStickyWildForPosition(int? position, bool needPlayTransitionAnimation, bool addSound)
        {
            int pos = position.GetValueOrDefault();
            // Despite their names these hold indices: with 5 reels, pos 12 gives reel 2 and row 2.
            int reelCount = (int)(pos % _reelsEngine.ReelConfig.ReelCount);
            int lineCount = (int)(pos / _reelsEngine.ReelConfig.ReelCount);

            var entities = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(pos);
            // Every non-frozen entity at this final position that does not show a low icon is
            // given a random low icon.
            foreach (var entity in entities.Where(x => !x.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex(FROZEN_WILD))))
            {
                var nodeIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
                if (!entity.HasComponent<Node>(nodeIndex))
                    continue;
            
                var currentNode = entity.Get<Node>(nodeIndex);
                var drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
                if (_iconsReplacer.IsLowIcon(entity.Get<int>(drawableIndex)))
                {
                    continue;
                }

                var newIconId = _iconsReplacer.GetRandomLowIcon();
                var newIconNode = _iconResourceProvider.GetIconNodes("icon_" + newIconId).First();
                // The new node keeps the old node's draw order, and the old node goes back to the
                // icon provider.
                newIconNode.DrawOrder = currentNode.DrawOrder;
                
                _iconResourceProvider.ReturnIcon(new List<Node> {currentNode});
                entity.AddComponent("IconNode", newIconNode);
                entity.AddComponent("DrawableIndex", newIconId);
            }
            
            // A frozen wild already at this position, such as one kept from an earlier spin, means
            // no new wild is created.
            if (entities.Any(x => x.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex(FROZEN_WILD))))
                return new EmptyIntervalAction();
            
            var result = new List<AbstractAction> {new EmptyIntervalAction()};
            var configOffset = _reelsEngine.InternalConfig.ReelsOffset[reelCount];
            // Screen position is symbol size times reel or row plus that reel's offset; for
            // example, SymbolSize.X 100, reel 2 and offset X 10 give X 210.
            var position2D = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reelCount + configOffset.X, _reelsEngine.ReelConfig.SymbolSize.Y * lineCount + configOffset.Y);

            // Created hidden and unregistered; registration waits until the returned action runs.
            var entityStickyWild = _reelsEngine.CreateEntity(reelCount, lineCount, SIMPLE_WILDE, _iconResourceProvider, FROZEN_WILD);
            entityStickyWild.AddComponent("Position", position2D);
            entityStickyWild.AddComponent("Visible", false);
            entityStickyWild.AddComponent("NeedUpdate", true);
            entityStickyWild.AddComponent("StickyIcon", true);

            result.Add(new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    // Registration and visibility happen only when the sequence reaches this step,
                    // after the animation has been started.
                    entityStickyWild.Register();
                    if (needPlayTransitionAnimation)
                    {
                        _reelsEngine.StartAnimation(entityStickyWild, "transform");
                        if (addSound)
                        {
                            _reelsSoundModel.GetSoundInstance("transform").Stop();
                            _reelsSoundModel.GetSoundInstance("transform").Play();
                        }
                    }

                    entityStickyWild.AddComponent("Visible", true);
                })));

            // The wait equals the transform animation length, so the final node swap comes after
            // the animation, even when none was played.
            result.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entityStickyWild, "transform")));

            result.Add(new FuncIntervalAction(() =>
            {
                // The final wild node is drawn at STICKY_DRAWABLE_ORDER with the wild drawable
                // index, and any transform animation and sound are stopped.
                var newNode = _iconResourceProvider.GetIconNodes(ICON_NAME).FirstOrDefault();
                newNode.DrawOrder = STICKY_DRAWABLE_ORDER;
                entityStickyWild.AddComponent("IconNode", newNode);
                entityStickyWild.AddComponent("DrawableIndex", SIMPLE_WILDE);

                if (needPlayTransitionAnimation)
                {
                    _reelsEngine.StopAnimation(entityStickyWild, "transform");
                    _reelsSoundModel.GetSoundInstance("transform").Stop();
                }
            }));
            
            return new SequenceAction(result);
        }
    }
}
