/*
 * Runs the main Words popup as a popup operation and decides what the back key does while the
 * popup is open.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.FeaturePlugins.Words.ClientEvents;

namespace Solrivex.FeaturePlugins.Words.UI
{
    [SuspendAll]
    public class WordsPopupOperation : PopupOperation<WordsPopupController, WordsPopupView, VoidType>
    {
        private readonly IWordsClientEvents _headlineClientEvents;

        public WordsPopupOperation(IOperationContext context, IControllerFactory controllerFactory, IWordsClientEvents headlineClientEvents) :
            base(context, controllerFactory)
        {
            _headlineClientEvents = headlineClientEvents;
        }

        public override bool HandleBackKey()
        {
            // While the view blocks events, the key is swallowed without closing anything.
            if (View.BlockEvents)
                return true;

            if (!IsCompleted)
            {
                // Because completion is checked through IsCompleted, repeated back presses send
                // Closed and start the celebration only once; the celebration task is not awaited.
                Complete(VoidType.Value);
                _headlineClientEvents.PopupEvent(WordsPopupName.MainPopup, WordsPopupEventValue.Closed);
                Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
            return true;
        }
    }
}
