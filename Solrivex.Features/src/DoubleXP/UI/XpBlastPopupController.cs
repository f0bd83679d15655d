/*
 * Runs the XP blast popup. On initialize it records the popup as displayed and wires the view's
 * close, activate and get-more events to handlers. It then gives the view the booster info stored
 * through SetupBoosterInfo. Activating a booster goes through the bonus service, and the returned
 * info is stored in the shared XpBoosterInfoHolder and shown in the view. Getting more opens the
 * boosters shop and refreshes the info afterwards. Closing completes the operation, and OnStop
 * records the close.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Features.DoubleXP.ClientEvents;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.MegaBonus.UI;
using Solrivex.Features.Shop.UI;
using Solrivex.Common;
using XpBoosterType = Solrivex.Features.HourlyBonus.Services.XpBoosterType;

namespace Solrivex.Features.DoubleXP.UI
{
    public class XpBlastPopupController : OperationControllerBase<XpBlastPopupOperation, XpBlastPopupView>
    {
        private readonly IBonusService _bonusService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IExperienceBoosterClientEvents _experienceBoosterClientEvents;
        /// <summary>
        /// Holds whatever SetupBoosterInfo last stored. Fresher info fetched later goes to the view
        /// and the holder, not to this field.
        /// </summary>
        private XpBoosterInfo _boosterInfo;
        /// <summary>
        /// The shared holder receives each new info from the bonus service, so other listeners of
        /// its change event see it too.
        /// </summary>
        private readonly XpBoosterInfoHolder _xpBoosterInfoHolder;

        public XpBlastPopupController(XpBlastPopupView view, XpBlastPopupOperation operation,
            IBonusService bonusService, IFlowCoordinator flowCoordinator, IExperienceBoosterClientEvents experienceBoosterClientEvents, XpBoosterInfoHolder xpBoosterInfoHolder) : base(view, operation)
        {
            _bonusService = bonusService;
            _flowCoordinator = flowCoordinator;
            _experienceBoosterClientEvents = experienceBoosterClientEvents;
            _xpBoosterInfoHolder = xpBoosterInfoHolder;
        }

        protected override void OnInitialize()
        {
            _experienceBoosterClientEvents.TrackPopupDisplayed();

            // The close handler is synchronous, so it uses the Action form. The other three
            // handlers return Task and use SetupEventHandler.
            SetupActionEventHandler(
                act => View.CloseBtnClicked += act, 
                act => View.CloseBtnClicked -= act,
                CloseClicked
                );
            SetupEventHandler(
                act => View.xp_blast_1contentControlleractivateBtnClicked += act, 
                act => View.xp_blast_1contentControlleractivateBtnClicked -= act,
                BigBoosterBtnClicked
            );
            
            SetupEventHandler(
                act => View.xp_blast_0contentControlleractivateBtnClicked += act, 
                act => View.xp_blast_0contentControlleractivateBtnClicked -= act,
                SmallBoosterBtnClicked
            );

            SetupEventHandler(
                act => View.getMoreBtnClicked += act, 
                act => View.getMoreBtnClicked -= act,
                GetMoreBtnClicked
            );
            // If SetupBoosterInfo has not run yet, this passes null and the view draws nothing
            // until a later call.
            View.SetupBoosterView(_boosterInfo);
        }

        protected override void OnStop()
        {
            _experienceBoosterClientEvents.TrackPopupClosed();
        }

        private async Task BigBoosterBtnClicked()
        {
            // Activation runs only when the view reports the big button enabled with boosters
            // available. Clicks while another booster is running, or with a count of zero, are
            // ignored.
            if (View.IsBigBoosterBtnInActivateMode())
            {
                // Analytics takes the ClientEvents booster type, while the bonus service takes the
                // HourlyBonus type aliased at the top of the file. These are two separate enums.
                _experienceBoosterClientEvents.TrackActivateClick(ClientEvents.XpBoosterType.Big);
                await UseXpBooster(XpBoosterType.Big).ConfigureAwait(false);
            }
        }

        private async Task GetMoreBtnClicked()
        {
            // The get-more click is always reported with the Big type.
            _experienceBoosterClientEvents.TrackGetMoreClick(ClientEvents.XpBoosterType.Big);
            await BuyBoosters().ConfigureAwait(false);
        }

        /// <summary>
        /// The service's answer is the new full info. It goes to the holder and then to the view.
        /// </summary>
        private async Task UseXpBooster(XpBoosterType xpBoosterType)
        {
            var res = await _bonusService.UseExperienceBooster(xpBoosterType).ConfigureAwait(false);
            _xpBoosterInfoHolder.UpdateBoosterInfo(res);
            View.SetupBoosterView(res);
        }
        
        private async Task BuyBoosters()
        {
            // Waits until the shop flow finishes. The view then briefly shows the info from when
            // the popup opened, until the fetched info replaces it in both the holder and the
            // view.
            await _flowCoordinator.ShowShop(Solrivex.Common.Analytics.ClientEventsTracking.PaymentPageInitiator.XpBlast, Shop.ShopPage.Boosters).ConfigureAwait(false);
            View.SetupBoosterView(_boosterInfo);
            var res = await _bonusService.GetExperienceBoosterInfo().ConfigureAwait(false);
            _xpBoosterInfoHolder.UpdateBoosterInfo(res);
            View.SetupBoosterView(res);
        }

        private async Task SmallBoosterBtnClicked()
        {
            if (View.IsSmallBoosterBtnInActivateMode())
            {
                _experienceBoosterClientEvents.TrackActivateClick(ClientEvents.XpBoosterType.Small);
                await UseXpBooster(XpBoosterType.Small).ConfigureAwait(false);
            }
        }

        private async Task ShowMegaBonus()
        {
            await _flowCoordinator.ShowMegaBonus().ConfigureAwait(false);
            View.SetupBoosterView(_boosterInfo);
            var res = await _bonusService.GetExperienceBoosterInfo().ConfigureAwait(false);
            View.SetupBoosterView(res);
        }

        /// <summary>
        /// Completing with VoidType.Value ends the popup operation without a result. The back key
        /// does the same.
        /// </summary>
        private void CloseClicked()
        {
            Operation.Complete(Solrivex.Common.Util.VoidType.Value);
        }

        /// <summary>
        /// Called by XpBlastPopupOperation.OnCreated with the info it was built with.
        /// </summary>
        public void SetupBoosterInfo(XpBoosterInfo boosterInfo)
        {
            _boosterInfo = boosterInfo;
        }
    }
}
