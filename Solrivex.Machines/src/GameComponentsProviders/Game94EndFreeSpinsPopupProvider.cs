using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	/// <summary>
	///     Class for Game94End popup customization.
	/// </summary>
	internal class Game94EndFreeSpinsPopupProvider : BasePopupProvider
	{
		/// <summary>
		///     Gets the Game94EndFreeSpins popup holder.
		/// </summary>
		public Node Holder => PopupScene;

		/// <summary>
		///     Gets Game94EndFreeSpins popup`s view.
		/// </summary>
		public Game94EndFreeSpinsPopupView<Game94EndFreeSpinsPopupController> View => _view;

		private Game94EndFreeSpinsPopupView<Game94EndFreeSpinsPopupController> _view;

		/// <summary>
		///     Initializes a new instance of the <see cref="Game94EndFreeSpinsPopupProvider" /> class.
		/// </summary>
		/// <param name="container">Instance of Service Container.</param>
		/// <param name="contentManager">Popup content manager.</param>
		public Game94EndFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false, bool closeOnAnimFinished = false, string respinsName = "freeRespin", string[] baseGameFS = null)
			: base(container, contentManager, sceneName)
		{
			// The view is created before the controller because the controller takes it;
			// closeOnAnimFinished goes to the view, while the remaining options go to the
			// controller.
			_view = new Game94EndFreeSpinsPopupView<Game94EndFreeSpinsPopupController>(RootScene, PopupScene, container.GetService<Solrivex.Common.Payments.PriceFormatting.EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);
			var controller = new Game94EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode, respinsName, baseGameFS);
			// Registering the controller with the base provider's Controllers list connects it to
			// the popup; sceneName selects which scene file the base class loads, defaulting to
			// the mobile scene.
			Controllers.Add(controller);
		}
	}
}
