/*
 * Shows the big-win popup: the view is built over the base provider's RootScene and PopupScene,
 * wrapped in a controller that also gets the rate-us trigger handler, and added to Controllers.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Features.Triggers.Services;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class BigWinPopupProvider : BasePopupProvider
    {
        public BigWinPopupProvider(ServiceContainer container, IHierarchicContentManager contentManager, ITriggerHandler rteRateUsHandler, string sceneName ="scene.scene")
            : base(container, contentManager, sceneName)
        {
            var bigWinPopupView = new BigWinPopupView(RootScene, PopupScene);
            var bigWinPopupViewController = new BigWinPopupController(bigWinPopupView, Container, rteRateUsHandler, true);
            Controllers.Add(bigWinPopupViewController);
        }
    }
}
