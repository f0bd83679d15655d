/*
 * Builds the game 133 free spins start popup. The provider creates the view from the base class's
 * root and popup scenes, creates the controller and adds it to Controllers. The listener class
 * passes entry into the begin-free-spins-popup state on to that controller's ShowPopup. The
 * controller builds its own listener, so the provider never creates one.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Content;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    class Game133StartFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game133StartFreeSpinsPopupView _view;
        public Game133StartFreeSpinsPopupView View => _view;

        private Game133StartFreeSpinsController _controller;
        public Game133StartFreeSpinsController Controller => _controller;

        /// <summary>
        /// The flags only pass through. startWithButton and useFreeSpinMode decide how the view
        /// closes, while the sound and updater flags go to the controller.
        /// </summary>
        public Game133StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false, bool useViewUpdater = false)
            : base(container, contentManager, sceneName)
        {
            _view = new Game133StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container,useFreeSpinMode);
            _controller = new Game133StartFreeSpinsController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode, useViewUpdater);
            Controllers.Add(_controller);
        }
    }
    
    class Game133StartFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game133StartFreeSpinsController _startFreeSpinsPopupController;

        public Game133StartFreeSpinsPopupMachineListener(ServiceContainer container, Game133StartFreeSpinsController startFreeSpinsPopupController) : base(container)
        {
            _startFreeSpinsPopupController = startFreeSpinsPopupController;
        }

        /// <summary>
        /// The controller takes the free spins counter and the popup kind from the current
        /// response.
        /// </summary>
        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _startFreeSpinsPopupController.ShowPopup(currentResponse, previousResponse);
        }
    }
}
