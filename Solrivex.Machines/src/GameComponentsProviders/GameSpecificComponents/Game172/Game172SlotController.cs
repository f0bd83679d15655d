/*
 * Builds the slot component: it keeps the service container and the registered reel engine, and
 * creates the free-spin controller from the same container.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    /// <summary>
    /// Контроллер для реализации слота со скаттером
    /// </summary>
    internal class Game172SlotController : ExtendedComponents.ExtendedSlotGameComponentProvider
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly Game172FreeSpinController _freeSpinController;

        public Game172SlotController(ServiceContainer container) : base(container)
        {
            _container = container;
            // Direct cast: the constructor throws if the registered engine is not a
            // MultiSceneReelsEngineV2.
            _reelsEngine = (MultiSceneReelsEngineV2) Container.GetService<ISlotGameEngineProvider>().GameEngine;

            _freeSpinController = new Game172FreeSpinController(container);

            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
 
        }
    }
}
