/*
 * Refreshes client state after a purchase, based on the types of its extra purchase items. For
 * each known group of item types it calls the contest notifier or starts the matching update
 * operation on the root context, at most once. It then does the same for every feature whose
 * purchase update config names a matching type. Only the mega bonus update and feature updates
 * marked SyncUpdate are awaited; the others are started without waiting, so the operation can
 * finish before they do.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.UplayedFeatures;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class RefreshExtraItemsOperation : AsyncOperationBase
    {
        private readonly FinishedPurchaseDTO _finishedPurchase;
        private readonly IContestEventsNotifier _contestEventsNotifier;
        private readonly IContextHolder _contextHolder;
        private readonly IFeatureFactory _featureFactory;

        public RefreshExtraItemsOperation(FinishedPurchaseDTO finishedPurchase, IOperationContext context,
                                          IContestEventsNotifier contestEventsNotifier, IContextHolder contextHolder,
                                          IFeatureFactory featureFactory) : base(context)
        {
            _finishedPurchase = finishedPurchase;
            _contestEventsNotifier = contestEventsNotifier;
            _contextHolder = contextHolder;
            _featureFactory = featureFactory;
        }

        protected override Task InternalExecute()
        {
            return RefreshExtraItems(_finishedPurchase);
        }

        private async Task RefreshExtraItems(FinishedPurchaseDTO finishedPurchase)
        {
            // A purchase without extra items refreshes nothing and completes at once.
            if(finishedPurchase.PurchaseTransaction.ExtraPurchaseItems != null)
            {
                var tasksToWait = new List<Task>();

                // Either booster type notifies contest listeners synchronously, with nothing to
                // await.
                if(finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(item => item.Type == "contest_booster" || item.Type == "contest_booster_free_period"))
                {
                    _contestEventsNotifier.OnContestBoosterPurchased();
                }

                if(finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(item => item.Type == "free_spins" || item.Type == "daily_bonus_wheel_free_period"))
                {
                    tasksToWait.Add(_contextHolder.RootContext.StartOperation<UpdateMegaBonusInfoOperation>());
                }

                if(finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(item => item.Type == "machine_free_spins" || item.Type == "machine_free_spins_free_period" || item.Type == "buy_feature_fs"))
                {
                   // This update is started but not awaited, like the compensation and XP booster
                   // updates below.
                   _contextHolder.RootContext.StartOperation<UpdateUnplayedFeaturesOperation>().ConfigureAwait(false);
                }

                if(finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(item => item.Type == "choose_free_spin"))
                {
                    _contextHolder.RootContext.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
                }
                
                if(finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(item => item.Type == "experience_booster"))
                {
                    _contextHolder.RootContext.StartOperation<UpdateXpBoosterInfoOperation>().ConfigureAwait(false);
                }

                var featureUpdates = _featureFactory.GetFeatures().Where(f => f.PurchaseUpdateConfig != null).ToList();

                // Example: a feature whose FeatureExtraType is "a" and whose AdditionalExtraTypes
                // holds "b" matches a purchase with an item of type "b". When AdditionalExtraTypes
                // is null, only the main type is compared. Several matching items still start the
                // update only once.
                foreach(var featureUpdate in featureUpdates.Where(f => f.PurchaseUpdateConfig != null))
                {
                    if(finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(item =>
                        item.Type == featureUpdate.PurchaseUpdateConfig.FeatureExtraType ||
                        featureUpdate.PurchaseUpdateConfig.AdditionalExtraTypes != null &&
                        featureUpdate.PurchaseUpdateConfig.AdditionalExtraTypes.Contains(item.Type)))
                    {
                        var updateOperationType = featureUpdate.PurchaseUpdateConfig.UpdateOperation;
                        // The update starts in either case; SyncUpdate only decides whether this
                        // operation waits for it.
                        var updateTask = _contextHolder.RootContext.StartOperationByType(updateOperationType);
                        if(featureUpdate.PurchaseUpdateConfig.SyncUpdate)
                        {
                            tasksToWait.Add(updateTask);
                        }
                    }
                }
                // When no task was collected, the empty list completes immediately.
                await Task.WhenAll(tasksToWait).ConfigureAwait(false);
            }
        }
    }
}
