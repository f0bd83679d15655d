/*
 * Controller for the Words info popup. It logs Displayed once both handlers are registered, Click
 * on close and Closed on stop. Pressing the close button completes its operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Services;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsInfoController: OperationControllerBase<WordsInfoOperation, WordsInfoView>
    {	
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IWordsManager _featureManager;
        
        public WordsInfoController(WordsInfoView view, WordsInfoOperation operation, IWordsClientEvents featureClientEvents, IWordsManager featureManager) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;

            SetupEventHandler(v => View.closeBtnClicked += v, v => View.closeBtnClicked -= v, OnCloseClicked);
            // The manager's InfoUpdated is wired to OnFeatureUpdated, whose body is empty, so
            // updates reach the controller but change nothing in the popup.
            SetupEventHandler(v => _featureManager.InfoUpdated += v, v => _featureManager.InfoUpdated -= v, OnFeatureUpdated);

            _featureClientEvents.PopupEvent(WordsPopupName.Info, WordsPopupEventValue.Displayed);
        }



        private async Task OnFeatureUpdated()
        {
           
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WordsPopupName.Info, WordsPopupEventValue.Closed);
            
            base.OnStop();
        }

        private async Task OnCloseClicked()
        {
            _featureClientEvents.PopupEvent(WordsPopupName.Info, WordsPopupEventValue.Click);
            
            // Unlike the prize popups, this close path sets no BlockEvents flag and plays no
            // animation before completing.
            Operation.Complete(VoidType.Value);
        }
    }
}
