/*
 * Operation for the Words grand-prize popup. It carries the reward DTO that the controller reads
 * for the prize text, the share token and the coin animation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Words.Dto;

namespace Solrivex.FeaturePlugins.Words.UI
{
	public class WordsGrandPrizeOperation: PopupOperation<WordsGrandPrizeController, WordsGrandPrizeView, VoidType>
	{
       public WordsRewardDTO Reward;
        
       public WordsGrandPrizeOperation(WordsRewardDTO reward, IOperationContext context, IControllerFactory controllerFactory, IBalanceUpdater balanceUpdater) : base(context, controllerFactory)
       {
           Reward = reward;
       }

       /// <summary>
       /// Returns true in both branches and never completes the operation. Only the controller's
       /// buttons complete it.
       /// </summary>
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
