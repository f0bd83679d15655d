/*
 * Builds the Game117 start-free-spins popup: the constructor creates the view from the base
 * provider's root and popup scenes, then a controller over that view, and registers the controller
 * with the base provider.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
	internal class Game117StartFreeSpinsPopupProvider : BasePopupProvider
	{
        private Game117StartFreeSpinsPopupView _view;

        public Game117StartFreeSpinsPopupView View {
			get {
				return _view;
			}
		}

		/// <summary>
		/// With the defaults, the view has no start button and no free-spin modes, so it closes
		/// itself when its "freespins" or "freespins_add" state finishes entering.
		/// </summary>
		public Game117StartFreeSpinsPopupProvider (
			ServiceContainer container, 
			IHierarchicContentManager contentManager, 
			string sceneName = "scene_mobile.scene", 
			bool startWithButton = false,
            bool stopBackgroundSoundOnStart = false,
            bool stopBackgroundSoundOnAdd = false,
            bool useFreeSpinMode = false
		) : base (container, contentManager, sceneName)
		{
            // The view is built before the controller because the controller subscribes to its
            // Closed event.
            _view = new Game117StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            // useFreeSpinMode goes to both the view and the controller, so each uses the same
            // setting.
            var controller = new Game117StartFreeSpinsPopupController(
				_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode
			);
			Controllers.Add(controller);
		} 
	}
}
