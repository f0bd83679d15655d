using System.Threading.Tasks;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;

namespace Solrivex.FeaturePlugins.Words.Inbox
{
    /// <summary>
    /// Collects the daily bag on the server and takes its row out of the inbox; the close button
    /// only takes the row out, and the bag waits for the next time.
    /// </summary>
    public class WordsInboxDailyGiftController : BaseInBoxItemViewController<IWordsInboxDailyGiftView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IWordsManager _featureManager;

        public WordsInboxDailyGiftController(InboxPopupController parentController, IWordsInboxDailyGiftView view,
            IWordsManager featureManager) : base(view)
        {
            _parentController = parentController;
            _featureManager = featureManager;
        }

        protected override void OnStart()
        {
            base.OnStart();
            SetupEventHandler(act => View.ButtonClicked += act, act => View.ButtonClicked -= act, CollectClicked, true);
            SetupEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked, true);
        }

        private async Task CollectClicked()
        {
            OnShown();
            if (await _featureManager.CollectDailyBag().ConfigureAwait(false) == null)
            {
                OnClosed();
                return;
            }

            await _parentController.RemoveItem(View, this).ConfigureAwait(false);
        }

        private Task CloseClicked()
        {
            return _parentController.RemoveItem(View, this);
        }
    }
}
