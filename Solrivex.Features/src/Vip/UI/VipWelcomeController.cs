/*
 * Drives the VIP welcome screen. On start it shows the user's current tier and marks the welcome
 * and tier reward as seen. It then completes its operation with Ok when benefits are requested, or
 * with Cancel when the screen is closed.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Vip.Services;

namespace Solrivex.Features.Vip.UI
{
    public class VipWelcomeController : OperationControllerBase<VipWelcomeOperation, VipWelcomeView>
    {
        private readonly IVipManager _vipManager;

        public VipWelcomeController(VipWelcomeView view, VipWelcomeOperation operation, IVipManager vipManager) : base(view, operation)
        {
            _vipManager = vipManager;
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The tier index is zero-based, from Order minus one.
            View.SetCurrentTier(_vipManager.CurTierPoints.TierIndex());
            // Marked before any click, so closing the screen still stops NeedTierWelcome from
            // offering it again.
            _vipManager.MarkTierRewarded();

            View.CloseBtn_0Clicked += CloseClicked;
            View.ViewBenefitsBtn_0Clicked += ViewBenefitsClicked;
        }

        /// <summary>
        /// Detaching the handlers stops clicks after stop from completing the operation again.
        /// </summary>
        protected override void OnStop()
        {
            View.CloseBtn_0Clicked -= CloseClicked;
            View.ViewBenefitsBtn_0Clicked -= ViewBenefitsClicked;
        }

        private void ViewBenefitsClicked()
        {
            Operation.Complete(OkCancelResult.Ok);
        }

        private void CloseClicked()
        {
            Operation.Complete(OkCancelResult.Cancel);
        }
    }
}
