/*
 * Drives the puzzle daily-chips inbox item. The constructor fills in the amount from the service
 * state, and OnStart logs a displayed event and wires the view's button. Collecting marks the item
 * shown, logs the collect, asks the service for the chips and removes the item from the parent
 * inbox. While the puzzle still has time left, it then completes the inbox popup with the puzzle
 * popup flow.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using JUtil = Solrivex.Common.Util.NumberFormatter;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    internal class PuzzleHlInboxGiftController : BaseInBoxItemViewController<IPuzzleInboxView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IPuzzleHlService _puzzleHlService;
        private readonly IPuzzleHlClientEvents _clientEvents;
        
        public PuzzleHlInboxGiftController(
            InboxPopupController parentController,
            IPuzzleInboxView view,
            IPuzzleHlService puzzleHlService,
            IPuzzleHlClientEvents clientEvents) : base(view)
        {
            _parentController = parentController;
            _puzzleHlService = puzzleHlService;
            _clientEvents = clientEvents;

            var chipsCount = _puzzleHlService.State.DailyFreeChips.GetValueOrDefault();
            View.Amount.Text = JUtil.FormatCoinsShort2(chipsCount);
            // A missing value counts as zero. The label shows only for more than one chip, so a
            // count of 0 or 1 hides it.
            View.Amount.Visible = View.Amount.Active = chipsCount > 1;
        }

        protected override void OnStart()
        {
            base.OnStart();
            
            _clientEvents.InboxDailyGift(PuzzleHLInboxDailyGiftEventValue.Displayed);

            SetupEventHandler(action => View.ButtonClicked += action, action => View.ButtonClicked -= action, CollectClicked);
        }

        private async Task CollectClicked()
        {
            OnShown();
            
            _clientEvents.InboxDailyGift(PuzzleHLInboxDailyGiftEventValue.Collected);

            // Removal waits on this call, so if the collect throws, the item stays in the inbox.
            var chipType = await _puzzleHlService.CollectDailyChips().ConfigureAwait(false);

            await _parentController.RemoveItem(View, this).ConfigureAwait(false);

            // With no time left the inbox stays open after the removal. Otherwise completing it
            // with this flow action leads on to the puzzle popup.
            if (_puzzleHlService.TimeToEnd <= System.TimeSpan.Zero) return;

            _parentController.Operation.Complete(new FlowActionDescription("puzzle_hl.puzzle_popup", "puzzle_hl.puzzle_popup"));
        }
    }
}
