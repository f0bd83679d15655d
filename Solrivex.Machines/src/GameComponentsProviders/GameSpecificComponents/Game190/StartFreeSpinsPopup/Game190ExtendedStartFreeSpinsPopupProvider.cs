/*
 * Provider that builds the Game190 start-free-spins popup view and controller itself rather than
 * through its base. It passes false for every base option and overrides CreateComponents with an
 * empty body, so a call to that method builds nothing. The constructor first stores the two
 * group-switch settings and then calls CreateOverridedComponents, which creates the view and a
 * controller that gets those settings. That controller is added to Controllers. Free-spin mode is
 * always passed as true.
 */
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.StartFreeSpinsPopup
{
    internal class Game190ExtendedStartFreeSpinsPopupProvider :
        StartFreeSpinsPopupProvider
    {
        private ExtendedStartFreeSpinsPopupView _view;
        private ExtendedStartFreeSpinsController _controller;

        /// <summary>
        /// Both group-switch flags are only passed on to the controller.
        /// </summary>
        private readonly bool _defaultPopupOnGroupSwitch;
        private readonly bool _addPopupIfAddedToCurrentGroupOnGroupSwitch;

        public Game190ExtendedStartFreeSpinsPopupProvider(ServiceContainer container,
                                                          IHierarchicContentManager contentManager,
                                                          string sceneName = "scene_mobile.scene",
                                                          bool stopBackgroundSoundOnStart = false,
                                                          bool stopBackgroundSoundOnAdd = false,
                                                          bool useViewUpdater = false,
                                                          bool defaultPopupOnGroupSwitch = true,
                                                          bool addPopupIfAddedToCurrentGroupOnGroupSwitch = false)
            : base(container, contentManager, sceneName, false, false, false, false, false)
        {
            // These assignments must come before the call below, because the controller reads both
            // fields when it is built.
            _defaultPopupOnGroupSwitch = defaultPopupOnGroupSwitch;
            _addPopupIfAddedToCurrentGroupOnGroupSwitch = addPopupIfAddedToCurrentGroupOnGroupSwitch;
            // The literal true fills useFreeSpinMode, so free-spin mode is always on whatever the
            // caller wants.
            CreateOverridedComponents(container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, true, useViewUpdater);
        }

        /// <summary>
        /// Left empty so that base calls to this method create no components of their own.
        /// </summary>
        protected override void CreateComponents(ServiceContainer container,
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
                                                 bool stopBackgroundSoundOnStart = false,
                                                 bool stopBackgroundSoundOnAdd = false,
                                                 bool useFreeSpinMode = false,
                                                 bool useViewUpdater = false)
        {
            // The view is built from the container parameter, while the controller below takes the
            // Container property.
            _view = new Game190ExtendedStartFreeSpinsPopupView(RootScene, PopupScene, container);
            _controller = new Game190ExtendedStartFreeSpinsController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd,
                                                                      useFreeSpinMode, useViewUpdater, _defaultPopupOnGroupSwitch, 
                                                                      _addPopupIfAddedToCurrentGroupOnGroupSwitch);
            Controllers.Add(_controller);
        }
    }
}
