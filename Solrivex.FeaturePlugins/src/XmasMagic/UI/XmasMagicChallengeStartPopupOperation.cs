/*
 * Popup operation that holds the challenge data its controller reads and returns no result value.
 * It overrides the manual animation and fogging flags to true.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.Network.Api.XmasMagic.Dto;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicChallengeStartPopupOperation : PopupOperation<XmasMagicChallengeStartPopupController,
        XmasMagicChallengeStartPopupView, VoidType>
    {
        public CashInVegasChipChallengeDTO Challenge { get; }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public XmasMagicChallengeStartPopupOperation(CashInVegasChipChallengeDTO challenge, IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Challenge = challenge;
        }

        public override bool HandleBackKey()
        {
            // Calls the controller so that the back key and the OK button share one close path.
            // Returning true marks the key as handled.
            Controller.OnCloseBtnClicked();
            return true;
        }
    }
}
