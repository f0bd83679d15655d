/*
 * Holds the inputs of the bag reward popup and completes with no value. The inputs are the step
 * with its rewards, the map and bag indices that pick view states, the step result used for
 * sharing and the balance delta, and the parent popup controller that receives the balance update.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.Network.Api.XmasMagic.Dto;
using Pulse;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
    public class XmasMagicBagRewardOperation : PopupOperation<
        XmasMagicBagRewardController, 
        XmasMagicBagRewardView,
        VoidType>
    {
        public XmasMagicStepDTO Step { get; private set; }
        public int MapIndex { get; }
        public int BagIndex { get; }
        public XmasMagicStepResultDTO StepResult { get; }
        public XmasMagicPopupController ParentController { get; }

        public XmasMagicBagRewardOperation(
            XmasMagicStepDTO step,
            int mapIndex,
            int bagIndex,
            XmasMagicStepResultDTO stepResult,
            XmasMagicPopupController parentController,
            IOperationContext context,
            IControllerFactory controllerFactory
        ) : base(context, controllerFactory)
        {
            Step = step;
            MapIndex = mapIndex;
            BagIndex = bagIndex;
            StepResult = stepResult;
            ParentController = parentController;
        }

        /// <summary>
        /// Returns true for every back key press, reporting it as handled; the controller closes
        /// the popup through its OK button or the feature ending.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
