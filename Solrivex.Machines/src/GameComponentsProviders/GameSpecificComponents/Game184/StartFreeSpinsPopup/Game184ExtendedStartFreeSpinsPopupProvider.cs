/*
 * Start-free-spins popup provider that builds its own view and controller. The base constructor is
 * given only false flags, and CreateComponents is overridden to do nothing. The constructor then
 * stores the two group-switch flags before calling CreateOverridedComponents, because the
 * controller built there reads them. Free-spin mode is always passed as true.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.StartFreeSpinsPopup
{
    internal class Game184ExtendedStartFreeSpinsPopupProvider : StartFreeSpinsPopupProvider
    {
        private ExtendedStartFreeSpinsPopupView _view;
        private ExtendedStartFreeSpinsController _controller;
        private readonly bool _defaultPopupOnGroupSwitch;
        private readonly bool _addPopupIfAddedToCurrentGroupOnGroupSwitch;

        public Game184ExtendedStartFreeSpinsPopupProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false, bool useViewUpdater = false, bool defaultPopupOnGroupSwitch = true,
            bool addPopupIfAddedToCurrentGroupOnGroupSwitch = false) : base(container, contentManager, sceneName, false,
            false, false, false, false)
        {
            _defaultPopupOnGroupSwitch = defaultPopupOnGroupSwitch;
            _addPopupIfAddedToCurrentGroupOnGroupSwitch = addPopupIfAddedToCurrentGroupOnGroupSwitch;
            // Called after both flag fields are set; calling it earlier would hand the controller
            // their default false values.
            CreateOverridedComponents(container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, true,
                useViewUpdater);
        }

        /// <summary>
        /// Left empty so any call to it from the base creates no view or controller of its own.
        /// </summary>
        protected override void CreateComponents(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene", bool startWithButton = false,
            bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false, bool useViewUpdater = false)
        {
        }

        /// <summary>
        /// Builds the Game184 start view on the base's RootScene and PopupScene, wraps it in an
        /// ExtendedStartFreeSpinsController, and registers that controller with Controllers.
        /// </summary>
        protected void CreateOverridedComponents(ServiceContainer container,
            bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false, bool useViewUpdater = false)
        {
            _view = new Game184ExtendedStartFreeSpinsPopupView(RootScene, PopupScene, container);
            _controller = new ExtendedStartFreeSpinsController(_view, Container, stopBackgroundSoundOnStart,
                stopBackgroundSoundOnAdd,
                useFreeSpinMode, useViewUpdater, _defaultPopupOnGroupSwitch, _addPopupIfAddedToCurrentGroupOnGroupSwitch, false);

            Controllers.Add(_controller);
        }
    }
}
