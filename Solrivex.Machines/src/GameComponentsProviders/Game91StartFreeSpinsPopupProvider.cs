/*
 * Builds the free-spins start popup. The base is given the scene name and an empty aspect list. A
 * view is then made from the base's RootScene and PopupScene, and a controller that drives that
 * view is added to the base's Controllers list. Each constructor flag goes either to the view or
 * to the controller, and useFreeSpinMode goes to both.
 */
using System;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game91StartFreeSpinsPopupProvider : BasePopupProvider
    {
        Machines.Slots.Common.Popups.Views.Game91StartFreeSpinsPopupView _view;

        public Machines.Slots.Common.Popups.Views.Game91StartFreeSpinsPopupView View { get => _view; }

        public Game91StartFreeSpinsPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            bool startWithButton = false,
            bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false,
            bool useFreeSpinMode = false)
            : base(container, contentManager, sceneName, Array.Empty<AspectType>())
        {
            // The view must exist before the controller, because the controller takes it as an
            // argument. startWithButton goes only to the view.
            _view = new Machines.Slots.Common.Popups.Views.Game91StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton,container, useFreeSpinMode);

            // The two background-sound flags go only to the controller.
            var controller = new Machines.Slots.Common.Popups.Controllers.Game91StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);

            // Adding the controller to Controllers is what hands it to the base class. The view is
            // reached only through View.
            Controllers.Add(controller);
        }
    }
}
