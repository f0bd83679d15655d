/*
 * Controller for the Words end popup. It logs Displayed when constructed, Click when the close
 * button is pressed and Closed when stopped. Closing completes the operation with no result.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Services;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsEndController : OperationControllerBase<WordsEndOperation, WordsEndView>
    {
        private readonly IWordsClientEvents _featureClientEvents;

        public WordsEndController(WordsEndView view, WordsEndOperation operation, IWordsClientEvents featureClientEvents) : base(view, operation)
           {
               _featureClientEvents = featureClientEvents;
               _featureClientEvents.PopupEvent(WordsPopupName.End, WordsPopupEventValue.Displayed);
               
               SetupEventHandler(v => View.closeBtnClicked += v, v => View.closeBtnClicked -= v, CloseClicked);
           }
           private async Task CloseClicked()
           {
               _featureClientEvents.PopupEvent(WordsPopupName.End, WordsPopupEventValue.Click);

               // Click is logged before Complete, and the Closed event comes from OnStop rather
               // than from this handler.
               Operation.Complete(VoidType.Value);
           }

           protected override void OnStop()
           {
               _featureClientEvents.PopupEvent(WordsPopupName.End, WordsPopupEventValue.Closed);
               base.OnStop();
           }
    }
}
