/*
 * Opens the completed-word prize popup as a popup operation that carries the reward and word the
 * controller reads for its texts and coin animation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Slots;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.Network.Api.Words.Dto;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsWordPrizeOperation : PopupOperation<WordsWordPrizeController, WordsWordPrizeView, VoidType>
    {
        public WordsRewardDTO Reward;
        public WordDTO Word;

        public WordsWordPrizeOperation(WordsRewardDTO reward, WordDTO word, IOperationContext context, IControllerFactory controllerFactory) : 
            base(context, controllerFactory)
        {
            Reward = reward;
            Word = word;
        }

        /// <summary>
        /// Every path returns true, so the back key is consumed without completing the operation.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
                return true;
            return true;
        }
    }
}
