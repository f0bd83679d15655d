/*
 * Builds the extended start free spins popup: a view over the provider's root and popup scenes,
 * and a controller that drives it and is added to the provider's controller list. The inherited
 * CreateComponents hook is left empty. The constructor builds the parts itself after storing the
 * group-switch and counter-animation options, so the controller receives those values.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    class ExtendedStartFreeSpinsPopupProvider : StartFreeSpinsPopupProvider
    {
        private ExtendedStartFreeSpinsPopupView _view;
        private ExtendedStartFreeSpinsController _controller;
        private bool _defaultPopupOnGroupSwitch;
        private bool _animateCounter;

        /// <summary>
        /// Hides the base View and Controller with the extended types built here.
        /// </summary>
        public new ExtendedStartFreeSpinsPopupView View
        {
            get => _view;
        }

        public new ExtendedStartFreeSpinsController Controller
        {
            get => _controller;
        }

        public ExtendedStartFreeSpinsPopupProvider(ServiceContainer container, 
            IHierarchicContentManager contentManager, 
            string sceneName = "scene_mobile.scene",
            bool startWithButton = false, 
            bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false,
            bool useFreeSpinMode = false,
            bool useViewUpdater = false, 
            bool defaultPopupOnGroupSwitch = true,
            bool animateCounter = false) : base(container, contentManager, sceneName)
        {
            _defaultPopupOnGroupSwitch = defaultPopupOnGroupSwitch;
            _animateCounter = animateCounter;
            // Must follow the two field assignments above, since CreateOverridedComponents reads
            // them.
            CreateOverridedComponents(container, contentManager, sceneName, startWithButton, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode, useViewUpdater);
        }

        /// <summary>
        /// Creates nothing, so whatever calls this hook adds no components; the view and controller
        /// come from CreateOverridedComponents.
        /// </summary>
        protected override void  CreateComponents(ServiceContainer container, 
            IHierarchicContentManager contentManager, 
            string sceneName = "scene_mobile.scene",
            bool startWithButton = false, 
            bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false,
            bool useFreeSpinMode = false,
            bool useViewUpdater = false)
        {
        }
        
        protected void CreateOverridedComponents(ServiceContainer container, 
            IHierarchicContentManager contentManager, 
            string sceneName = "scene_mobile.scene",
            bool startWithButton = false, 
            bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false,
            bool useFreeSpinMode = false,
            bool useViewUpdater = false)
        {
            // startWithButton and useFreeSpinMode decide which buttons and view states close the
            // popup.
            _view = new ExtendedStartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            // The option to show the add popup when spins are added to the current group on a
            // group switch is fixed to false here.
            _controller = new ExtendedStartFreeSpinsController(_view, Container,
                stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode, useViewUpdater, _defaultPopupOnGroupSwitch, false, _animateCounter);
            Controllers.Add(_controller);
        }
    }
}
