/*
 * Opens the wild-word gift popup as a popup operation that holds the reward returned for the
 * updated user.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsWildWordPrizeOperation : PopupOperation<WordsWildWordPrizeController, WordsWildWordPrizeView, VoidType>
    {
        public UpdatedUserDTO Reward;

        public WordsWildWordPrizeOperation(UpdatedUserDTO reward, IOperationContext context, IControllerFactory controllerFactory) : 
            base(context, controllerFactory)
        {
            Reward = reward;
        }

        public override bool HandleBackKey()
        {
            // Both branches return true, so the back key is always consumed and never completes
            // this operation.
            if (View.BlockEvents)
                return true;
            return true;
        }
    }
}
