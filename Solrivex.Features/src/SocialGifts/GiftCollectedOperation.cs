/*
 * Shows the popup that announces a collected gift. Once the controller is created, the operation
 * passes it the collected sum. The controller loads the VIP gift benefit and tier for the view. A
 * tap on collect or close starts a coin update toward the balance from the collect button, waits,
 * then completes the operation. Stopping the controller resumes balance updates and detaches the
 * button handlers.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Vip.Services;
using Pulse;

namespace Solrivex.Features.SocialGifts
{
    public class GiftCollectedOperation : PopupOperation<GiftCollectedController, GiftCollectedView, VoidType>
    {
        private readonly double _sumCollected;

        public GiftCollectedOperation(double sumCollected, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _sumCollected = sumCollected;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // SetSum runs after the base has created the controller; until then the controller's
            // sum is 0.
            Controller.SetSum(_sumCollected);
        }

        public override bool HandleBackKey()
        {
            // The back key closes the popup without the coin update, and returning true reports
            // the key as handled.
            Complete(VoidType.Value);
            return true;
        }
    }

    public class GiftCollectedController : OperationControllerBase<GiftCollectedOperation, GiftCollectedView>
    { 
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IVipManager _vipManager;
        private readonly IUserInfoHolder _userInfoHolder;

        private double _sumCollected;

        public GiftCollectedController(GiftCollectedView view, GiftCollectedOperation operation, IBalanceUpdater balanceUpdater, IVipManager vipManager,
            IUserInfoHolder userInfoHolder) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _vipManager = vipManager;
            _userInfoHolder = userInfoHolder;
        }

        public void SetSum(double sumCollected)
        {
            _sumCollected = sumCollected;
        }

        protected override void OnInitialize()
        {
            // Close and collect run the same handler, so closing the popup also runs the coin
            // update.
            View.CloseBtnClicked += Collect_Clicked;
            View.CollectBtnClicked += Collect_Clicked;
        }

        protected override async Task OnInitializeAsync()
        {
            // The multiplier for VipBenefit.Gift and the real tier index decide which states and
            // texts the view shows.
            var benefits = await _vipManager.GetBenefits(false).ConfigureAwait(false);
            var benefit = benefits.GetBenefit(VipBenefit.Gift);
            View.SetSum(_sumCollected, _vipManager.RealTierIndex, benefit);
        }

        private async void Collect_Clicked()
        {
            // Handlers come off first, so a second tap during the wait cannot start another update
            // or complete the operation twice.
            Unsubscribe();

            _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtnPosition, CoinType.Spiral);

            await GameTimer.Wait(800).ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // Balance updates resume with true whenever the controller stops, whatever closed the
            // popup.
            _balanceUpdater.ResumeUpdate(true);
            Unsubscribe();
        }

        private void Unsubscribe()
        {
            View.CollectBtnClicked -= Collect_Clicked;
            View.CloseBtnClicked -= Collect_Clicked;
        }
    }
}
