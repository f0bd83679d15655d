/*
 * Popup operation for the conversion popup that holds the money and coin sums and hands them to
 * the controller in OnCreated, after the base has run.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;

namespace Solrivex.Features.MoneyPackConversion.UI
{
    public class ConversionPopupOperation : PopupOperation<ConversionPopupController, ConversionPopup, VoidType>
    {
        private readonly double _money;
        private readonly double _coins;
        /// <summary>
        /// Read by the controller when OK is clicked; it is true by default, which plays the coin
        /// effect from the OK button before completion.
        /// </summary>
        public bool AnimateCoinsWin = true;

        public ConversionPopupOperation(double money, double coins, IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _money = money;
            _coins = coins;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            Controller.SetupSums(_money, _coins);
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
