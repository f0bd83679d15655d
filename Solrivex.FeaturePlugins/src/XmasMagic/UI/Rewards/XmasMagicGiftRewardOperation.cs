/*
 * Carries the step and the parent popup controller for the gift reward popup, which completes with
 * no value. HandleBackKey returns true for every press, marking the back key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.XmasMagic.Dto;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
    public class XmasMagicGiftRewardOperation: PopupOperation<
        XmasMagicGiftRewardController, 
        XmasMagicGiftRewardView,
        VoidType>
    {
        public XmasMagicStepDTO Step { get; private set; }
        public XmasMagicPopupController ParentController { get; }

        public XmasMagicGiftRewardOperation(
            XmasMagicStepDTO step,
            XmasMagicPopupController parentController,
            IOperationContext context,
            IControllerFactory controllerFactory
        ) : base(context, controllerFactory)
        {
            Step = step;
            ParentController = parentController;
        }

        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
