/*
 * Builds the free-spins start popup. The constructor creates the view from the root and popup
 * scenes that the base provider holds, then registers a controller bound to that same view. The
 * view is kept and exposed read-only through View.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;
using Solrivex.Machines.Slots.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common.Popups
{
    internal class Game123StartFreeSpinsPopupProvider : BasePopupProvider
    {
        Game123StartFreeSpinsPopupView _view;
        public Game123StartFreeSpinsPopupView View { get { return _view; } }
        public Game123StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false)
            : base(container, contentManager, sceneName)
        {
            _view = new Game123StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            // The controller gets the two background-sound flags and the free-spin-mode flag. The
            // view gets only the button and free-spin-mode flags.
            Controllers.Add(new Game123StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode));
        }
    }
}
