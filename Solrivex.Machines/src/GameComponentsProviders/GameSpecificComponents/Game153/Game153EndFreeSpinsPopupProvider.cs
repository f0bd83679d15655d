/*
 * Builds the end-of-free-spins popup for this game by pairing the shared extended popup view with
 * the Game153 controller. The constructor stores the respin names and base-game free spin group
 * names. It fills in a default respin name when none is given. CreateOverridedComponents then
 * hands those stored names, rather than its own parameters, to the controller. It registers that
 * controller in Controllers so the base provider can drive it.
 */
using Solrivex.Common.Payments;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153
{
    internal class Game153EndFreeSpinsPopupProvider : ExtendedEndFreeSpinsPopupProvider
    {
        public Game153EndFreeSpinsPopupProvider(
            ServiceContainer container,
            IHierarchicContentManager contentManager,
            string sceneName = "scene_mobile.scene",
            bool stopBackgroundSound = false,
            bool useFreespinMode = false,
            bool closeOnAnimFinished = false,
            string[] respinsName = null,
            string[] baseGameFS = null,
            bool useViewUpdater = false) : 
            base(container, contentManager, sceneName, stopBackgroundSound, useFreespinMode, closeOnAnimFinished, respinsName, baseGameFS, useViewUpdater)
        {
            // This is reassigned after the base constructor so a null argument becomes the single
            // respin name "freeRespin". The controller matches these names against FreeSpinsInfo
            // names to choose the popup state and mode.
            _respinsName = respinsName ?? new []{"freeRespin"};
            // This is kept exactly as passed. Unlike the respin names, it gets no default.
            _baseGameFS = baseGameFS;
        }
        
        protected override void CreateOverridedComponents(ServiceContainer container,
            IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false,
            bool useFreespinMode = false, bool closeOnAnimFinished = false, bool useViewUpdater = false)
        {
            // The view takes the end-free-spins price formatter from the container, so that
            // service must be registered before this runs.
            _view = new ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController>(RootScene, PopupScene,
                container.GetService<Solrivex.Common.Payments.PriceFormatting.EndFreeSpinsPriceFormatter>(), closeOnAnimFinished);

            var controller = new Game153ExtendedEndFreeSpinsPopupController(
                _view, Container,
                stopBackgroundSound, useFreespinMode, _respinsName, _baseGameFS, useViewUpdater);
            // The controller is only added to the list here. Its ShowPopup is called elsewhere
            // with the current and previous spin responses.
            Controllers.Add(controller);
        }
    }
}
