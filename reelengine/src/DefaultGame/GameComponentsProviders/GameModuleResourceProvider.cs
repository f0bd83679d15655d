/*
 * Loads the slot scene from the module's own content manager, which is chosen by the module's
 * GameId, instead of from the slot content manager.
 */
using Pulse;
using Pulse.Content;
using Pulse.Scene;  
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class GameModuleResourceProvider : GameResourcesProvider
    {
        protected readonly IHierarchicContentManager _moduleContentManager;

        public GameModuleResourceProvider(ServiceContainer c, ISlotContentManagerProvider machineContentManagerProvider) : base(c, machineContentManagerProvider)
        {
            IGameParams gameModuleParams = c.GetService<ISlotGameModule>().ModuleParams;
            _moduleContentManager = machineContentManagerProvider.GetModuleContentManager(gameModuleParams.GameId);
        }

        protected override void LoadSlotInternal(Node parent)
        {
            if (SlotNode == null)
            {
                SlotNode = Load("scene.scene", _moduleContentManager);
            }

            // Attaches the scene directly to the given parent; unlike the base loader it loads no
            // sound scene and applies no slot node name.
            parent.AddChild(SlotNode);

        }
    }
}
