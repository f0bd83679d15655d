/*
 * Operation that owns the unlock-game popup. It configures the controller as soon as the base
 * class creates it, using an auto-close delay from client properties, and handles the back key by
 * tracking a close click, optionally starting a share and completing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Lobby.Lobby.LevelUp.ClientEvents;

namespace Solrivex.Lobby.Lobby.LevelUp.UI
{
    public class UnlockGameOperation : PopupOperation<UnlockGameController, UnlockGameView, LevelUpResult>
    {
        private readonly Network.Api.Game.Dto.Machine _unlockedMachine;
        private readonly IAnalyticsService _analyticsService;
        private readonly IClientProperties _clientProperties;
        private readonly bool _closeAfterDelay;
        private readonly LevelUpGift _unlockGift;

        public UnlockGameOperation(Network.Api.Game.Dto.Machine unlockedMachine, bool closeAfterDelay, LevelUpGift unlockGift,
                                   IOperationContext context, IControllerFactory controllerFactory, 
            IAnalyticsService analyticsService, IClientProperties clientProperties) : base(context, controllerFactory)
        {
            _unlockedMachine = unlockedMachine;
            _analyticsService = analyticsService;
            _closeAfterDelay = closeAfterDelay;
            _unlockGift = unlockGift;
            _clientProperties = clientProperties;
        }

        protected override void InitControllerAndView(out UnlockGameController controller, out UnlockGameView view)
        {
            // Setup runs immediately after the base creates the controller and view, so the
            // controller has its machine before OnInitialize uses it.
            base.InitControllerAndView(out controller, out view);

            // Auto-close delay in milliseconds, 7000 when "levelup.unlockPopup.timer" is absent.
            int delay = _clientProperties.Get("levelup.unlockPopup.timer", 7000);

            controller.Setup(_unlockedMachine, delay, _closeAfterDelay, _unlockGift);
        }

        /// <summary>
        /// The back key bypasses the controller's completion flag and relies on IsCompleted
        /// instead. The close event is tracked here, and the share is started without waiting
        /// before the empty result completes the operation.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                _analyticsService.TrackEvent(new UnlockGameClickEvent(ClickEventValue.Close, _unlockedMachine.Id));
                if (_clientProperties.Get("sharing.shareOnClose", true))
                    Controller.ShareIfNeeded().ConfigureAwait(false);
                Complete(LevelUpResult.Empty);
            }

            return true;
        }
    }
}
