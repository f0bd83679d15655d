/*
 * Keeps value descriptions for reel icons, keyed by reel position, and registers the entity
 * systems that place and draw those values. The constructor resolves the reels engine, icon node
 * provider and scene cache. It then hooks the game state machine so a subclass's CreateValues runs
 * when WaitRequest exits and ClearValues empties the dictionary when Stop exits, and finally
 * creates the systems. The placement and render systems receive this provider, and scenes passed
 * to RegisterValueScene are disposed on Deinitialize.
 */
using Pulse;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System.Collections.Generic;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    abstract class AbstractIconWithValuesProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly SceneCache _sceneCache;
        protected readonly IIconsNodeProvider _iconNodeProvider;

        protected IconWithValuesRenderSystem _renderSystem;
        protected abstract void CreateValues();

        /// <summary>
        /// Keyed by the flat position that IconAnimationHelper.GetPosition returns for a reel and
        /// line, so entries must be added under that same numbering to be found.
        /// </summary>
        protected readonly Dictionary<int, IconValueDescription> _valueDescriptions = new Dictionary<int, IconValueDescription>();
        /// <summary>
        /// Scenes disposed on Deinitialize; RegisterValueScene adds each scene at most once, so no
        /// scene appears twice in the disposal loop.
        /// </summary>
        protected readonly List<Node> _usedValueScenes = new List<Node>();

        public AbstractIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _sceneCache = container.GetService<SceneCache>();
            _gameStateMachine.WaitRequest.Exited += CreateValues;
            _gameStateMachine.Stop.Exited += ClearValues;


            // Called at the end of the constructor so the systems get the resolved services.
            // Because it is virtual, an override runs before the derived constructor body and sees
            // only field initializers and base fields.
            CreateSystems();
        }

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
        /// Returns null when no description is stored for the position, because TryGetValue leaves
        /// the out value at its default.
        /// </summary>
        public IconValueDescription GetValueDescription(int reel, int line)
        {
            var position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);
            IconValueDescription valueDescription;
            _valueDescriptions.TryGetValue(position, out valueDescription);
            return valueDescription;
        }

        protected virtual void CreateSystems()
        {
            IconWithValuesPortalSystem portalSystem = new IconWithValuesPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            // Portal and placement run one step before the engine's matching stages and render one
            // step after, which fixes their order within each update.
            portalSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 1;
            portalSystem.Register();

            IconWithValuesPlacementSystem placementSystem = new IconWithValuesPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            placementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 1;
            placementSystem.Register();
            _renderSystem = new IconWithValuesRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this, null);
            _renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1;
            _renderSystem.Register();
        }

        protected virtual void ClearValues()
        {
            _valueDescriptions.Clear();
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();

            foreach (var s in _usedValueScenes)
            {
                s.Dispose();
            }
        }
    }

    /// <summary>
    /// Component key strings whose values equal their constant names through nameof; for example,
    /// DirtyIconValue holds the text DirtyIconValue.
    /// </summary>
    class IconWithValuesComponentNames
    {
        public const string IconValueDescription = nameof(IconValueDescription);
        public const string IconValueScene = nameof(IconValueScene);
        public const string DirtyIconValue = nameof(DirtyIconValue);
        public const string PreviousDrawableIndex = nameof(PreviousDrawableIndex);
    }
}
