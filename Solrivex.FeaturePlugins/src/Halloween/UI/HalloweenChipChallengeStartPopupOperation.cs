/*
 * Carries the started chip challenge into its start popup and finishes with VoidType when the
 * popup closes.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenChipChallengeStartPopupOperation : PopupOperation<HalloweenChipChallengeStartPopupController, HalloweenChipChallengeStartPopupView, VoidType>
    {
        public CashInVegasChipChallengeDTO Challenge { get; }
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public HalloweenChipChallengeStartPopupOperation(CashInVegasChipChallengeDTO challenge, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            Challenge = challenge;
        }

        /// <summary>
        /// The back key behaves like the close button, and returning true consumes the key.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.OnCloseBtnClicked();
            return true;
        }
    }
  
}
