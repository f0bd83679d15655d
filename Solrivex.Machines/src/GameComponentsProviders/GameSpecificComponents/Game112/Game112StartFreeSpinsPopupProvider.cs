/*
 * Assembles the start-free-spins popup. It builds the view from the base provider's RootScene and
 * PopupScene, wraps it in a controller, and adds that controller to Controllers. startWithButton
 * goes only to the view, the two sound flags go only to the controller, and useFreeSpinMode goes
 * to both. By default the provider uses "scene_mobile.scene" and no aspect types.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    class Game112StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game112StartFreeSpinsPopupView _view;
        public Game112StartFreeSpinsPopupView View
        {
            get { return _view; }
        }

        public Game112StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false)
            : base(container, contentManager, sceneName, Array.Empty<AspectType>())
        {
            // The view must exist before the controller, because the controller's constructor
            // subscribes to the view's Closed event.
            _view = new Game112StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            var controller = new Game112StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);
            Controllers.Add(controller);
        }
    }
}
