using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using Solrivex.Common.View;

    /// <summary>
    /// Hosts the free-spins start popup; the constructor flags are passed through to the view and
    /// controller.
    /// </summary>
    internal class StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private StartFreeSpinsPopupView _view;

        public StartFreeSpinsPopupView View => _view;

        public StartFreeSpinsPopupProvider(ServiceContainer container, 
                                           IHierarchicContentManager contentManager, 
                                           string sceneName = "scene_mobile.scene",
                                           bool startWithButton = false,
                                           bool stopBackgroundSoundOnStart = false, 
                                           bool stopBackgroundSoundOnAdd = false,
                                           bool useFreeSpinMode = false, 
                                           bool useViewUpdater = false) :
            base(container, contentManager, sceneName)
        {
            // Virtual and called from the base-initialized constructor, so overrides must not rely
            // on derived fields set in their own constructor.
            CreateComponents(container, contentManager, sceneName, startWithButton, 
                             stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, 
                             useFreeSpinMode, useViewUpdater);
        }

        /// <summary>
        /// The default values here matter only to direct calls; the constructor always passes every
        /// argument.
        /// </summary>
        protected virtual void CreateComponents(ServiceContainer container, 
                                                IHierarchicContentManager contentManager, 
                                                string sceneName = "scene_mobile.scene",
                                                bool startWithButton = false,
                                                bool stopBackgroundSoundOnStart = false, 
                                                bool stopBackgroundSoundOnAdd = false, 
                                                bool useFreeSpinMode = false, 
                                                bool useViewUpdater = false)
        {
            // The view is kept in a field so other components can reach it through View.
            _view = new StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            // Uses the base Container property rather than the container argument.
            var controller = new StartFreeSpinsPopupController(_view, 
                                                               Container, 
                                                               stopBackgroundSoundOnStart, 
                                                               stopBackgroundSoundOnAdd, 
                                                               useFreeSpinMode,
                                                               useViewUpdater);

            Controllers.Add(controller);
        }
    }
}
