/*
 * Operation that opens the Words end popup and yields no value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Words.UI
{
	public class WordsEndOperation: PopupOperation<WordsEndController, WordsEndView, VoidType>
	{
           public WordsEndOperation(
               IOperationContext context,
               IControllerFactory controllerFactory) : base(context, controllerFactory)
           {
           }

           /// <summary>
           /// Returns true whether or not the view blocks events, and it never completes the
           /// operation. Only the controller's close handler completes it.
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
