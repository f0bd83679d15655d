/*
 * Runs the piggy bank popup flow that starts when the player taps the piggy bank, and reports
 * whether a purchase happened. It first runs the piggy bank init operation, then may show a
 * tutorial and stop, and otherwise downloads the popup view and hands it to PiggyBankOperation.
 * After a successful purchase it may start the continues-purchase flow, and it always runs
 * VipCongratsOperation. The subclasses change only the virtual flags, which pick the tutorial
 * branch and the purchase mode. Every exit path calls Complete, so a caller awaiting the result
 * always gets true or false.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.ContinuesPurchase.ClientEvents;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Features.ContinuesPurchase.UI;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Initialization;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Vip.UI;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.UI
{
    public class PiggyBankClickOperation : AsyncOperationWithResultBase<bool>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(PiggyBankClickOperation));

        private readonly IStoredProperties _storedProperties;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IPiggyBankResourceLoader _piggyBankResourceLoader;
        private readonly IPiggyBankClientEvents _piggyBankClientEvents;

        private readonly IContinuesPurchaseManager _continuesPurchaseManager;

        public PiggyBankClickOperation(IOperationContext context, IStoredProperties storedProperties, ITopButtonsProvider topButtonsProvider, IPiggyBankManager piggyBankManager, IPiggyBankResourceLoader piggyBankResourceLoader, IPiggyBankClientEvents piggyBankClientEvents, IContinuesPurchaseManager continuesPurchaseManager) : base(context)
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
                // If init fails, the popup failure is tracked with the exception text and the
                // operation finishes with false. The finally block below is not reached, so the
                // multiplier is not reset here.
                await Context.StartOperation<InitPiggyBankOperation>().ConfigureAwait(false);
            }
            catch (System.Exception e)
            {
                _piggyBankClientEvents.TrackPiggyBankPopup(PiggyBankEventValue.Failed, 0, e.ToString());
                Complete(false);
                return;
            }

            // Tutorial branches, traced for each subclass. The base class shows the tooltip. The
            // immediate-purchase and toast variants show the full tutorial. The inbox variant
            // skips both branches. The no-tutorial variant skips this whole block. Both branches
            // read the same stored flag with default false, and nothing here sets it.
            if (!IgnoreTutorial)
            {
                if (DisplayTutorialTooltip && !_storedProperties.GetClientProperty("piggyBank.tutorialShown", false))
                {
                    _topButtonsProvider.TopButtons?.DisplayPiggyTutorialTooltip();
                    _piggyBankClientEvents.TrackPiggyBankTutorialOpened();
                    Complete(false);
                    return;
                }
                // An inbox-started purchase skips the full tutorial even though its
                // DisplayTutorialTooltip is false.
                bool runByInbox = this is PiggyBankPurchaseByInboxOperation;
                // The full tutorial is reached only when the tooltip branch above is off. Any
                // branch that shows a tutorial completes with false, meaning no purchase was made.
                if (!runByInbox && !DisplayTutorialTooltip && !_storedProperties.GetClientProperty("piggyBank.tutorialShown", false))
                {
                    _topButtonsProvider.TopButtons?.DisplayPiggyTutorial();
                    _piggyBankClientEvents.TrackPiggyBankTutorialOpened();
                    Complete(false);
                    return;
                }
            }
            try
            {
                Node popupItem = await _piggyBankResourceLoader.DownloadAndCreatePopupView(_piggyBankManager.PiggyBank).ConfigureAwait(false);
                var res = await Context.StartOperation<PiggyBankOperation>(PurchaseImmediately, false, popupItem, RunFromInbox).ConfigureAwait(false);
                // Because && short-circuits, ResultTask.Result is read only when IsCompleted is
                // true.
                Purchased = res.IsCompleted && res.ResultTask.Result;
                if (res.IsCompleted && res.ResultTask.Result)
                {
                    if (_continuesPurchaseManager.Enabled)
                    {
                        // The object returned by Withinitiator stays alive only around the
                        // continues-purchase operation and is disposed when it finishes.
                        using (ContinuesPurchaseEvents.Withinitiator(ContinuesPurchaseInitiator.PiggyBank))
                        {
                            await Context.StartOperation<ContinuesPurchaseOperation>().ConfigureAwait(false);
                        }
                    }
                    await Context.StartOperation<VipCongratsOperation>(true).ConfigureAwait(false);
                }
            }
            catch (System.Exception e)
            {
                // A download or popup failure is tracked but not rethrown. The finally block still
                // runs on this return, so Complete reports the current Purchased value, which is
                // false unless the failure came after the purchase result was stored.
                _piggyBankClientEvents.TrackPiggyBankPopup(PiggyBankEventValue.Failed, 0, e.ToString());
                return;
            }
            finally
            {
                // The null-conditional accesses make a missing bank or state compare as null,
                // which is not equal to "on". When the mode is "on", it is switched off after
                // every popup run, whether or not a purchase was made.
                if (_piggyBankManager.PiggyBank?.State?.MultiplyMode == "on")
                {
                    try
                    {
                        // A failure to reset the multiplier is only logged, so Complete below
                        // still runs.
                        await _piggyBankManager.SetPiggyBankMultiplier(false).ConfigureAwait(false);
                    }
                    catch (System.Exception e)
                    {
                        Log.Warn("Exception on setting PiggyBank multiplier", e);
                    }
                }

                Complete(Purchased);
            }
        }

        /// <summary>
        /// Nothing is left to do after InternalExecute, so an already finished task is returned.
        /// </summary>
        protected override Task FinishExecution()
        {
            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// Set from the PiggyBankOperation result and passed to Complete in the finally block.
        /// </summary>
        public bool Purchased { get; private set; }

        /// <summary>
        /// When true and the tutorial has not been shown yet, a tap shows the tutorial tooltip and
        /// stops there.
        /// </summary>
        public virtual bool DisplayTutorialTooltip => true;

        public virtual bool IgnoreTutorial => false;

        /// <summary>
        /// Passed as the first argument to PiggyBankOperation.
        /// </summary>
        public virtual bool PurchaseImmediately => false;

        /// <summary>
        /// Only the inbox subclass constructor sets this to true. It is forwarded to
        /// PiggyBankOperation and has no effect on the tutorial check, which tests the runtime type
        /// instead.
        /// </summary>
        public bool RunFromInbox { get; protected set; }
    }


    public class PiggyBankPurchaseImmediatelyOperation : PiggyBankClickOperation
    {
        public PiggyBankPurchaseImmediatelyOperation(IOperationContext context, IStoredProperties storedProperties, ITopButtonsProvider topButtonsProvider, IPiggyBankManager piggyBankManager, IPiggyBankResourceLoader piggyBankResourceLoader, IPiggyBankClientEvents piggyBankClientEvents, IContinuesPurchaseManager continuesPurchaseManager) : base(context, storedProperties, topButtonsProvider, piggyBankManager, piggyBankResourceLoader, piggyBankClientEvents, continuesPurchaseManager)
        {

        }

        /// <summary>
        /// With the tooltip off and no inbox flag, a first tap shows the full tutorial instead of
        /// buying.
        /// </summary>
        public override bool DisplayTutorialTooltip => false;

        public override bool PurchaseImmediately => true;
    }


    public class PiggyBankPurchaseByInboxOperation : PiggyBankPurchaseImmediatelyOperation
    {
        public PiggyBankPurchaseByInboxOperation(IOperationContext context, IStoredProperties storedProperties, ITopButtonsProvider topButtonsProvider, IPiggyBankManager piggyBankManager, IPiggyBankResourceLoader piggyBankResourceLoader, IPiggyBankClientEvents piggyBankClientEvents, IContinuesPurchaseManager continuesPurchaseManager) : base(context, storedProperties, topButtonsProvider, piggyBankManager, piggyBankResourceLoader, piggyBankClientEvents, continuesPurchaseManager)
        {
            // This marks the run as inbox-started for PiggyBankOperation. The type check in the
            // base class separately skips the full tutorial.
            RunFromInbox = true;
        }
    }


    public class PiggyBankToastClickOperation : PiggyBankClickOperation
    {
        public PiggyBankToastClickOperation(IOperationContext context, IStoredProperties storedProperties, ITopButtonsProvider topButtonsProvider, IPiggyBankManager piggyBankManager, IPiggyBankResourceLoader piggyBankResourceLoader, IPiggyBankClientEvents piggyBankClientEvents, IContinuesPurchaseManager continuesPurchaseManager) : base(context, storedProperties, topButtonsProvider, piggyBankManager, piggyBankResourceLoader, piggyBankClientEvents, continuesPurchaseManager)
        {

        }

        public override bool DisplayTutorialTooltip => false;

        /// <summary>
        /// The tutorial logic here matches the immediate-purchase variant, but PurchaseImmediately
        /// is false, so the popup opens normally.
        /// </summary>
        public override bool PurchaseImmediately => false;
    }

    public class PiggyBankNoTutorialOperation : PiggyBankClickOperation
    {
        public PiggyBankNoTutorialOperation(IOperationContext context, IStoredProperties storedProperties, ITopButtonsProvider topButtonsProvider, IPiggyBankManager piggyBankManager, IPiggyBankResourceLoader piggyBankResourceLoader, IPiggyBankClientEvents piggyBankClientEvents, IContinuesPurchaseManager continuesPurchaseManager) : base(context, storedProperties, topButtonsProvider, piggyBankManager, piggyBankResourceLoader, piggyBankClientEvents, continuesPurchaseManager)
        {

        }

        public override bool DisplayTutorialTooltip => false;

        public override bool PurchaseImmediately => false;

        /// <summary>
        /// Skips both tutorial branches, going straight to the init, download and popup steps
        /// whatever the stored flag holds.
        /// </summary>
        public override bool IgnoreTutorial => true;
    }
}
