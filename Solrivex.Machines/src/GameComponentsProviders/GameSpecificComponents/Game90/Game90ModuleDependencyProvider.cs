/*
 * Gathers, for one module of a modular slot game, the engine, state machine, resources, icon,
 * sound and content providers that the progressive bonus needs. It also picks the scene node and
 * holder id that the progress indicator lives in. A negative module index takes every provider
 * from the top-level service container. Any other index takes them from that module's components
 * and looks at the next module for the progressive scene. Everything is resolved once in the
 * constructor. The two Init methods only hand back the stored results.
 */
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    public class Game90ModuleDependencyProvider
    {
        public reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider SlotGameEngineProvider { get; set; }
        public IGameStateMachineProvider GameStateMachineProvider { get; set; }
        public IGameResourcesProvider GameResourcesProvider { get; set; }
        public IIconModelProvider IconModelProvider { get; set; }
        public IReelSoundModelProvider ReelSoundModelProvider { get; set; }
        public IIconsSoundModelProvider IconsSoundModelProvider { get; set; }
        public ISlotContentManagerProvider  SlotContentManagerProvider { get; set; }
        public IProgressiveDestinationDataProvider ProgressiveDestinationDataProvider { get; set; }
        
        /// <summary>
        /// Negative means the top-level services. Zero or more indexes into the modular game's
        /// module list. The progressive bonus provider also reads it to pick its destination holder
        /// and its response branch.
        /// </summary>
        public int ModuleIndex { get; set; }

        /// <summary>
        /// Slot node of the module after the selected one, or of module 0 for a negative index. It
        /// stays null when the selected module is null.
        /// </summary>
        private readonly Node _progressiveScene;
        /// <summary>
        /// Id of the progress holder inside the progressive scene. It follows the same +1 numbering
        /// as the scene, so both point into the same module.
        /// </summary>
        private readonly string _progressiveHolderId;

        public Game90ModuleDependencyProvider(ServiceContainer container, int moduleIndex)
        {
            var baseModularSlotGame = container.GetService<ISlotGame>() as BaseModularSlotGame;
            GameStateMachineProvider = container.GetService<IGameStateMachineProvider>();
            ProgressiveDestinationDataProvider = (container.GetService<ISlotGame>() as BaseModularSlotGame).SlotServiceContainer.GetService<IProgressiveDestinationDataProvider >();
            ModuleIndex = moduleIndex;

            // Example: moduleIndex -1 uses the container, module 0's slot node and
            // "progressive_item_0". moduleIndex 2 uses module 2's components, module 3's slot node
            // and "progressive_item_3".
            if (moduleIndex < 0)
            {
                SlotGameEngineProvider = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>();
                GameResourcesProvider = container.GetService<IGameResourcesProvider>();
                _progressiveScene = baseModularSlotGame.Modules[0].GetComponent<IGameResourcesProvider>().SlotNode;
                IconModelProvider = container.GetService<IIconModelProvider>();
                ReelSoundModelProvider = container.GetService<IReelSoundModelProvider>();
                IconsSoundModelProvider = container.GetService<IIconsSoundModelProvider>();
                SlotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();

                _progressiveHolderId = $"progressive_item_0";
            }
            else
            {
                ISlotGameModule module = baseModularSlotGame.Modules[moduleIndex];
                // On a null module, every provider except the state machine and destination
                // providers stays null, and so do the scene and holder id. Consumers that
                // dereference them will then fail.
                if (module != null) {
                    SlotGameEngineProvider = module.GetComponent<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>();
                    GameResourcesProvider = module.GetComponent<IGameResourcesProvider>();
                    _progressiveScene = baseModularSlotGame.Modules[moduleIndex+1].GetComponent<IGameResourcesProvider>().SlotNode;
                    IconModelProvider = module.GetComponent<IIconModelProvider>();
                    ReelSoundModelProvider = module.GetComponent<IReelSoundModelProvider>();
                    IconsSoundModelProvider = module.GetComponent<IIconsSoundModelProvider>();
                    SlotContentManagerProvider = module.GetComponent<ISlotContentManagerProvider>();

                    _progressiveHolderId = $"progressive_item_{moduleIndex + 1}";
                }
            }
        }

        /// <summary>
        /// Returns the node fixed in the constructor. No lookup happens here, so repeated calls
        /// give the same instance.
        /// </summary>
        public Node InitProgressiveScene()
        {
            return _progressiveScene;
        }

        public string InitProgressiveHolderId()
        {
            return _progressiveHolderId;
        }
    }
}
