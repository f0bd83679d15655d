/*
 * Runs a popup that is closed by the back key, the close button or the OK button. The operation
 * completes with no value on the back key unless the view's BlockEvents flag is set. The
 * controller reports the popup as Displayed when it is built and reports a Click on either button
 * before completing the operation. It reports Closed in OnStop before the base cleanup runs.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Pulse.Scene;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsPlayAgainOperation : PopupOperation<WordsPlayAgainController, WordsPlayAgainView, VoidType>
    {
        public WordsPlayAgainOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory) { }

        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                // Returning true still consumes the back key while events are blocked; the popup
                // just stays open.
                return true;
            }

            Complete(VoidType.Value);
            return true;
        }
    }

    public class WordsPlayAgainController : OperationControllerBase<WordsPlayAgainOperation, WordsPlayAgainView>
    {
        private readonly IWordsClientEvents _featureClientEvents;
        public WordsPlayAgainController(WordsPlayAgainView view, WordsPlayAgainOperation operation, IWordsClientEvents featureClientEvents)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act,
                OnCloseClicked
            );
            // Both buttons share one handler, so OK and close behave identically.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act,
                OnCloseClicked
            );
            _featureClientEvents.PopupEvent(WordsPopupName.PlayAgain, WordsPopupEventValue.Displayed);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WordsPopupName.PlayAgain, WordsPopupEventValue.Closed);
            base.OnStop();
        }

        private async Task OnCloseClicked()
        {
            _featureClientEvents.PopupEvent(WordsPopupName.PlayAgain, WordsPopupEventValue.Click);
            Operation.Complete(VoidType.Value);
        }
    }

    public class WordsPlayAgainView : WordsPopupsPlayAgainViewBase
    {
        public WordsPlayAgainView(Node root) : base(root) { }
        /// <summary>
        /// Only code in the same assembly can set this, and it gates the back key in
        /// WordsPlayAgainOperation.
        /// </summary>
        public bool BlockEvents { get; internal set; }
    }
}
