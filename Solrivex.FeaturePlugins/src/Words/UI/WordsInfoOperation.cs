/*
 * Operation that opens the Words info popup and yields no value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Words.UI
{
	public class WordsInfoOperation: PopupOperation<WordsInfoController, WordsInfoView, VoidType>
	{
           public WordsInfoOperation(
               IOperationContext context,
               IControllerFactory controllerFactory) : base(context, controllerFactory)
           {
           }

           /// <summary>
           /// Unless the view is blocking events, the back key completes the operation the same way
           /// as the close button; in both cases it returns true.
           /// </summary>
           public override bool HandleBackKey()
           {
               if (View.BlockEvents)
               {
                   return true;
               }

               Complete(VoidType.Value);
               
               return true;
           }
    }
}
