/*
 * Carries the completed challenge and its reward into the completion popup, and finishes with
 * VoidType once the reward is collected. The popup declares manual animation and manual fogging.
 * The back key is routed to the controller's collect path.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenChallengeRewardPopupOperation : PopupOperation<HalloweenChallengeRewardPopupController, HalloweenChallengeRewardPopupView, VoidType>
    {
        /// <summary>
        /// Set once in the constructor. The controller reads Challenge for the event's map index
        /// and start, and reads Reward for the amount and chip type.
        /// </summary>
        public CashInVegasChipChallengeDTO Challenge { get; }
        public CashInVegasRewardDTO Reward { get; }
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public HalloweenChallengeRewardPopupOperation(CashInVegasChipChallengeDTO challenge, CashInVegasRewardDTO reward, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            Challenge = challenge;
            Reward = reward;
        }

        /// <summary>
        /// The back key acts as Collect, so the reward is never dismissed without being claimed;
        /// returning true consumes the key.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.CollectBtnClicked();
            return true;
        }
    }
}
