/*
 * Holds the announced challenge for the start popup controller and completes with VoidType.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.Controllers;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChipChallengeStartPopupOperation : PopupOperation<CashInVegasChipChallengeStartPopupController, CashInVegasChipChallengeStartPopupView, VoidType>
    {
        public CashInVegasChipChallengeDTO Challenge { get; }

        public CashInVegasChipChallengeStartPopupOperation(
            
            CashInVegasChipChallengeDTO challenge,
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Challenge = challenge;
        }

        /// <summary>
        /// Manual animation and fogging are switched on here, matching the reward popup.
        /// </summary>
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        /// <summary>
        /// Back behaves like the close button and returns true so the key counts as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.OnCloseBtnClicked();
            return true;
        }
    }
}
