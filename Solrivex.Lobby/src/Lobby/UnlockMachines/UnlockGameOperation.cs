/*
 * Popup operation for the unlock-game screen. It hands the unlocked machine to the controller as
 * soon as base has created the controller and view. The back key is handled like the close button:
 * it logs a Close click and completes with an empty result.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Lobby.Lobby.UnlockMachines.ClientEvents;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Lobby.Lobby.UnlockMachines
{
    public class UnlockGameOperation : PopupOperation<UnlockGameController, UnlockGameView, LevelUpResult>,
        IBackHandler
    {
        private readonly Machine _unlockedMachine;
        private readonly IAnalyticsService _analyticsService;

        public UnlockGameOperation(Machine unlockedMachine, IOperationContext context, IControllerFactory controllerFactory, IAnalyticsService analyticsService) : base(context, controllerFactory)
        {
            _unlockedMachine = unlockedMachine;
            _analyticsService = analyticsService;
        }

        protected override void InitControllerAndView(out UnlockGameController controller, out UnlockGameView view)
        {
            base.InitControllerAndView(out controller, out view);
            // The controller reads this machine when it picks its icon and logs events, so the
            // machine is passed as soon as the controller exists.
            controller.SetupMachine(_unlockedMachine);
        }

        public bool HandleBackKey()
        {
            _analyticsService.TrackEvent(new UnlockGameClickEvent(ClickEventValue.Close, _unlockedMachine.Id));
            Complete(new LevelUpResult());
            // After completing the popup, the key is reported back as handled.
            return true;
        }
    }
}
