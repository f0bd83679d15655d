/*
 * Popup operation for a duplicate Words prize. It holds the WordsDuplicatePrizeRewardDTO for its
 * controller and, like the board-prize popup, reports the back key as handled whether or not the
 * view's events are blocked.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Words.Dto;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsDuplicatePrizeOperation : PopupOperation<WordsDuplicatePrizeController, WordsDuplicatePrizeView,
        VoidType>
    {
        /// <summary>
        /// Public field assigned only in the constructor, with no null check.
        /// </summary>
        public WordsDuplicatePrizeRewardDTO DuplicatePrizeReward;

        public WordsDuplicatePrizeOperation(WordsDuplicatePrizeRewardDTO duplicatePrizeReward, IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            DuplicatePrizeReward = duplicatePrizeReward;
        }

        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }
            return true;
        }
    }
}
