/*
 * Shows the VIP benefits tab of the profile popup. It tracks the displayed and closed events,
 * loads the benefit list, and includes tier-up promotion details when a promotion is active. The
 * FAQ button opens a VIP FAQ child operation.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Features.Vip.ClientEvents;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Common.Util;

namespace Solrivex.Features.Profile.UI
{
    internal class ProfileVipBenefitsController : OperationControllerBase<ProfilePopupOperation, ProfilePopupView>
    {
        private readonly IVipManager _vipManager;
        private readonly IVipClientEvents _vipClientEvents;

        public ProfileVipBenefitsController(ProfilePopupView view, ProfilePopupOperation operation, IVipManager vipManager, IVipClientEvents vipClientEvents)
            : base(view, operation)
        {
            _vipManager = vipManager;
            _vipClientEvents = vipClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The FAQ handler is subscribed in the synchronous OnInitialize and removed in OnStop.
            View.faqBtnClicked += FaqClicked;
        }

        protected override async Task OnInitializeAsync()
        {
            _vipClientEvents.TrackBenefits(VipPopupEventValue.Displayed);

            // Benefits are fetched before the promotion check. Because of ConfigureAwait(false),
            // SetBenefits may run without the captured context.
            var benefits = await _vipManager
                .GetBenefits(false)
                .ConfigureAwait(false);

            var vipPromotion = _vipManager.GetPromotion(PromotionType.TierUp);
            if (vipPromotion == null)
            {
                View.SetBenefits(benefits, _vipManager.CurTierPoints.TierIndex(), false);
            }
            else
            {
                // Uses the same end-time rule as the main page: UpdateTime plus TimeToEnd
                // milliseconds, with null treated as 0.
                var endTime = _vipManager.UpdateTime.AddMilliseconds(vipPromotion.TimeToEnd ?? 0);
                View.SetBenefits(benefits, _vipManager.CurTierPoints.TierIndex(), vipPromotion.GetTierUpValue(), endTime);
            }
        }
        
        private void FaqClicked()
        {
            // The child operation's task is not awaited, so FaqClicked returns immediately.
            Operation.Context.StartChildOperation<VipFaqOperation>().ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The Closed event is tracked on each stop, pairing with the Displayed event tracked
            // at initialization.
            _vipClientEvents.TrackBenefits(VipPopupEventValue.Closed);
            View.faqBtnClicked -= FaqClicked;
        }
    }
}
