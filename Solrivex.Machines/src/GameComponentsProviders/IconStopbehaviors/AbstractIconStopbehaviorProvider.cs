/*
 * Builds a per-spin map from reel positions to stop-behaviour descriptions and installs the three
 * entity systems that attach, drop and draw them. The constructor ties the map to the game state
 * machine: a subclass fills it in CreateValues when WaitRequest exits, and ClearValues empties it
 * when Stop exits. The Stopping and ImmediatelyStop entry actions are extended so that, after
 * their own action, they also test that AnimationCounter is zero. The placement system reads
 * descriptions through GetValueDescription and increments AnimationCounter. The render system also
 * receives this provider, and scenes registered through RegisterValueScene are disposed in
 * Deinitialize.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal abstract class AbstractIconStopbehaviorProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly SceneCache _sceneCache;
        protected readonly IIconsNodeProvider _iconNodeProvider;

        /// <summary>
        /// Keyed by the position id that IconAnimationHelper.GetPosition returns for a reel and
        /// line, not by the reel and line themselves.
        /// </summary>
        protected readonly Dictionary<int, IconStopbehaviorDescription> _valueDescriptions = new Dictionary<int, IconStopbehaviorDescription>();
        /// <summary>
        /// Holds each scene at most once, because RegisterValueScene skips a scene that is already
        /// listed.
        /// </summary>
        protected readonly List<Node> _usedValueScenes = new List<Node>();
        protected IconStopbehaviorRenderSystem _renderSystem;
        /// <summary>
        /// Raised by the placement system once for each description it attaches, and checked
        /// against zero by the stop-state conditions added in the constructor.
        /// </summary>
        public int AnimationCounter = 0;


        public AbstractIconStopbehaviorProvider(ServiceContainer container) : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _sceneCache = container.GetService<SceneCache>();
            _gameStateMachine.WaitRequest.Exited += CreateValues;
            _gameStateMachine.Stop.Exited += ClearValues;
            // The new sequence runs the existing entry action first and then the condition, so the
            // earlier behaviour is kept.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            // Runs after every field is assigned, because the systems are built from _reelsEngine,
            // _iconNodeProvider, _sceneCache and this provider.
            CreateSystems();
        }

        protected abstract void CreateValues();

        public void RegisterValueScene(Node scene)
        {
            if (!_usedValueScenes.Contains(scene))
            {
                _usedValueScenes.Add(scene);
            }
        }

        public void UnregisterValueScene(Node scene)
        {
            if (_usedValueScenes.Contains(scene))
            {
                _usedValueScenes.Remove(scene);
            }
        }

        /// <summary>
        /// Returns null when the position has no entry, because TryGetValue leaves the out value at
        /// its default.
        /// </summary>
        public IconStopbehaviorDescription GetValueDescription(int reel, int line)
        {
            var id = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);
            IconStopbehaviorDescription valueDescription;
            _valueDescriptions.TryGetValue(id, out valueDescription);
            return valueDescription;
        }

        protected virtual void CreateSystems()
        {
            var portal = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            // The orders are offset from the engine's own values: minus 2 from the portal and
            // placement orders and plus 2 from the render order.
            portal.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 2;
            portal.Register();

            var placement = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            placement.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 2;
            placement.Register();

            _renderSystem = new IconStopbehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode,
                _iconNodeProvider.AnimIconsNode, _sceneCache, this, null);
            _renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 2;
            _renderSystem.Register();
        }

        /// <summary>
        /// Only the description map is emptied; registered scenes stay listed until Deinitialize.
        /// </summary>
        protected virtual void ClearValues()
        {
            _valueDescriptions.Clear();
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Every registered scene is disposed, but the list itself is not cleared.
            foreach (var s in _usedValueScenes)
            {
                s.Dispose();
            }
        }
    }
}
