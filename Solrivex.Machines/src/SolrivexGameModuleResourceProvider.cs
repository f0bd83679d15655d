/*
 * Resource providers that load a slot's scene node and attach it to the scene tree. The mobile
 * variant loads a mobile scene once. It places the node under a per-game holder node when the
 * parent tree has one, and under the parent otherwise.
 */
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots
{
    public class SolrivexGameModuleResourceProvider : GameModuleResourceProvider
    {
        public SolrivexGameModuleResourceProvider(ServiceContainer c, ISlotContentManagerProvider machineContentManagerProvider) : base(c, machineContentManagerProvider)
        {

        }

        /// <summary>
        /// The content manager provider argument is ignored; loading goes through LoadSlotInternal.
        /// </summary>
        protected override void LoadResources(ISlotContentManagerProvider slotContentManagerProvider, Node parent)
        {
            LoadSlotInternal(parent);
        }
    }

    public class SolrivexMobileGameModuleResourceProvider : SolrivexGameModuleResourceProvider
    {
        IGameParams _moduleParams;

        public SolrivexMobileGameModuleResourceProvider(ServiceContainer c, ISlotContentManagerProvider machineContentManagerProvider) : base(c, machineContentManagerProvider)
        {
            // Requires ISlotGameModule to be registered in the container before this provider is
            // built.
            _moduleParams = Container.GetService<ISlotGameModule>().ModuleParams;
        }

        protected override void LoadSlotInternal(Node parent)
        {
            
            // SlotNode is cached, so repeated calls attach the same node instead of loading it
            // again.
            if (SlotNode == null)
                SlotNode = Load("scene_mobile.scene", _moduleContentManager);

            // For a GameId of 7 the holder looked up is module_7_holder; if no node matches, the
            // slot node goes directly under parent.
            var holderId = $"module_{_moduleParams.GameId}_holder";
            var ourParent = !string.IsNullOrEmpty(holderId) ? parent.FindById(holderId) : null;

            if (ourParent != null)
            {
                 ourParent.AddChild(SlotNode);
            }
            else
            {
                parent.AddChild(SlotNode);
            }


        }
    }
}
