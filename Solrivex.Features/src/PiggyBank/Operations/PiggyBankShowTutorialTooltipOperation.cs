/*
 * Runs piggy bank initialization as a sub-operation and, only if it succeeds, shows the piggy
 * tutorial tooltip when the stored client property says the tutorial has not yet been shown. A
 * failure during initialization is reported through the client events as a failed popup, and the
 * operation then ends without touching the tooltip.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Initialization;
using Solrivex.Features.PiggyBank.Services;

namespace Solrivex.Features.PiggyBank.Operations
{
    public class PiggyBankShowTutorialTooltipOperation : AsyncOperationBase
    {
        private readonly IStoredProperties _storedProperties;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IPiggyBankResourceLoader _piggyBankResourceLoader;
        private readonly IPiggyBankClientEvents _piggyBankClientEvents;
        private readonly IContinuesPurchaseManager _continuesPurchaseManager;

        public PiggyBankShowTutorialTooltipOperation(IOperationContext context,
            IStoredProperties storedProperties, ITopButtonsProvider topButtonsProvider, IPiggyBankManager piggyBankManager,
            IPiggyBankResourceLoader piggyBankResourceLoader, IPiggyBankClientEvents piggyBankClientEvents,
            IContinuesPurchaseManager continuesPurchaseManager) : base(context)
        {
            _storedProperties = storedProperties;
            _topButtonsProvider = topButtonsProvider;
            _piggyBankManager = piggyBankManager;
            _piggyBankResourceLoader = piggyBankResourceLoader;
            _piggyBankClientEvents = piggyBankClientEvents;
            _continuesPurchaseManager = continuesPurchaseManager;
        }

        protected override async Task InternalExecute()
        {
            try
            {
                // Initialization must finish before the tooltip check. Any exception it throws is
                // caught here, so nothing propagates out of this operation.
                await Context.StartOperation<InitPiggyBankOperation>().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Zero is passed as the numeric value and the exception's full text as the detail;
                // returning here skips the tutorial entirely.
                _piggyBankClientEvents.TrackPiggyBankPopup(PiggyBankEventValue.Failed, 0, ex.ToString());
                return;
            }

            // The flag defaults to false when the property is absent, so a client with no stored
            // value sees the tooltip. Nothing in this operation sets it to true.
            if (!_storedProperties.GetClientProperty("piggyBank.tutorialShown", false))
            { 
                // If the top buttons are not available, the tooltip is skipped, but the opened
                // event below is still tracked.
                _topButtonsProvider.TopButtons?.DisplayPiggyTutorialTooltip();
                _piggyBankClientEvents.TrackPiggyBankTutorialOpened();
            }
        }
    }
}
