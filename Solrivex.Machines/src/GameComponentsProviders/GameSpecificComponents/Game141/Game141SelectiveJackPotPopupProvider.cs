/*
 * Builds one selective jackpot popup by creating its view over the base provider's root and popup
 * scenes, then a controller around that view. It registers the controller in Controllers. The
 * timing and close-button options go to the view, and the sound, animation, symbol and
 * jackpot-reset options go to the controller.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141 {
	class Game141SelectiveJackPotPopupProvider : BasePopupProvider {
		public Game141SelectiveJackPotPopupProvider(ServiceContainer container, Pulse.Content.IHierarchicContentManager contentManager,
											string sceneName = "scene.scene",
											bool stopBackgroundSound = false, bool useTextAnimation = false, int textAnimDuration = 0, int incrementDuration = 0, int? winPositionsSymbolId = null,
											string soundName = null, bool closeWithButton = false, bool updateJackpotAtClose = true)
			: base(container, contentManager, sceneName) {

			var view = new Game141SelectiveJackpotPopupView(container, RootScene, PopupScene, textAnimDuration, incrementDuration, closeWithButton);

			var controller = new Game141SelectiveJackpotPopupController(view, Container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose);
			Controllers.Add(controller);
		}
	}
}
