/*
 * Popup operation for the triple mega bonus. It holds the daily bonus wheel info and payment page
 * given at construction and passes both to the controller when the operation is created. The back
 * key completes it with no value, but only once a view and controller exist.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.MegaBonusV2.UI
{
    public class TripleMegaBonusOperation : PopupOperation<TripleMegaBonusController, TripleMegaBonusView, VoidType>
    {
        public TripleMegaBonusOperation(DailyBonusWheelInfo dailyBonusInfo, PaymentPage paymentPage, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _dailyBonusInfo = dailyBonusInfo;
            _paymentPage = paymentPage;
        }

        protected override void OnCreated()
        {
            // Both values reach the controller here, so the controller receives them on creation.
            Controller.SetMegaBonusInfo(_dailyBonusInfo, _paymentPage);
        }

        public override bool HandleBackKey()
        {

            // Before the view or controller exists, the back key is still reported as handled but
            // does not complete the operation.
            if (View == null || Controller == null)
            {
                return true;
            }

            // Completes only once; later back presses are consumed without effect.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;

        }

        #region Fields
        private readonly DailyBonusWheelInfo _dailyBonusInfo;
        private readonly PaymentPage _paymentPage;
        #endregion
    }
}
