/*
 * Runs the VIP benefits popup: it tracks display and close events, loads the benefits table from
 * the VIP manager and gives it to the view with the player's tier. When a tier-up promotion is
 * active, it also passes the tier boost and the promotion's end time. Close completes the
 * operation with Close, and OnStop tracks the close event and unsubscribes from the view.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Vip.ClientEvents;
using Solrivex.Features.Vip.Services;

namespace Solrivex.Features.Vip.UI
{
    public class VipBenefitsController : OperationControllerBase<VipBenefitsOperation, VipBenefitsView>
    {
        private readonly IVipManager _vipManager;
        private readonly IVipClientEvents _vipClientEvents;

        public VipBenefitsController(VipBenefitsView view, VipBenefitsOperation operation, IVipManager vipManager, IVipClientEvents vipClientEvents) : base(view, operation)
        {
            _vipManager = vipManager;
            _vipClientEvents = vipClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            View.CloseBtnClicked += CloseClicked;
        }

        protected override async Task OnInitializeAsync()
        {
            _vipClientEvents.TrackBenefits(VipPopupEventValue.Displayed);
            // With ConfigureAwait(false), the lines below may run off the original context; the
            // view's SetBenefits marshals its own work through Game.Marshal.
            VipBenefits benefits = await _vipManager.GetBenefits().ConfigureAwait(false);

            var promotion = _vipManager.GetPromotion(PromotionType.TierUp);
            if (promotion == null)
            {
                View.SetBenefits(benefits, _vipManager.CurTierPoints.TierIndex());
            }
            else
            {
                // The promotion's remaining milliseconds count from the manager's UpdateTime. For
                // example, a TimeToEnd of 3600000 gives UpdateTime plus one hour.
                var endTime = _vipManager.UpdateTime.AddMilliseconds(promotion.TimeToEnd.GetValueOrDefault());
                View.SetBenefits(benefits, _vipManager.CurTierPoints.TierIndex(), promotion.GetTierUpValue(), endTime);
            }
        }

        private void CloseClicked()
        {
            Operation.Complete(BenefitsResult.Close);
        }

        private void BackClicked()
        {
            Operation.Complete(BenefitsResult.Back);
        }

        protected override void OnStop()
        {
            base.OnStop();
            _vipClientEvents.TrackBenefits(VipPopupEventValue.Closed);
            View.CloseBtnClicked -= CloseClicked;
        }
    }
}
