/*
 * Specializes the start-free-spins popup provider so that it builds Game94's own view and
 * controller. When CreateComponents runs, it keeps the Game94 view for the View property and adds
 * a Game94 controller built on that view to the base Controllers list.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game94StartFreeSpinsPopupProvider : StartFreeSpinsPopupProvider
    {
        private Game94StartFreeSpinsPopupView _view;
        /// <summary>
        /// This hides the base View with a Game94-typed view. It stays null until CreateComponents
        /// has run, and code reading View through the base type gets the base member instead.
        /// </summary>
        public new Game94StartFreeSpinsPopupView View
        {
            get
            {
                return _view;
            }
        }
        public Game94StartFreeSpinsPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false) : base(container, contentManager, sceneName, startWithButton, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode)
        {
        }
        protected override void CreateComponents(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool startWithButton = false, bool stopBackgroundSoundOnStart = false, bool stopBackgroundSoundOnAdd = false, bool useFreeSpinMode = false, bool useViewUpdater = false)
        {
            // The view is built on the base provider's RootScene and PopupScene as they stand when
            // this method runs.
            _view = new Game94StartFreeSpinsPopupView(RootScene, PopupScene, startWithButton, container, useFreeSpinMode);
            var controller = new Game94StartFreeSpinsPopupController(_view, Container, stopBackgroundSoundOnStart, stopBackgroundSoundOnAdd, useFreeSpinMode);
            Controllers.Add(controller);
        }
    }
}
