/*
 * Refreshes client state after a purchase, driven by the list of extra item type strings it gets.
 * Fixed type groups trigger a contest booster notification and start update operations on the root
 * context. Beyond those, every feature with a purchase update config whose extra type, or one of
 * whose additional types, is in the list starts its own update operation. The operation finishes
 * once the mega bonus update and the feature updates marked SyncUpdate finish. The other started
 * operations run on without being awaited, and a null or empty list does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Common;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class RefreshCollectiblesOperation : AsyncOperationBase
    {
        /// <summary>
        /// Type strings from the purchase. Each check uses Any, so duplicates trigger a refresh
        /// only once.
        /// </summary>
        private readonly List<string> _collectiblesTypes;
        private readonly IContestEventsNotifier _contestEventsNotifier;
        private readonly IContextHolder _contextHolder;
        private readonly IFeatureFactory _featureFactory;

        public RefreshCollectiblesOperation(
            List<string> collectiblesTypes, IOperationContext context,
            IContestEventsNotifier contestEventsNotifier, IContextHolder contextHolder, IFeatureFactory featureFactory)
            : base(context)
        {
            _collectiblesTypes = collectiblesTypes;
            _contestEventsNotifier = contestEventsNotifier;
            _contextHolder = contextHolder;
            _featureFactory = featureFactory;
        }

        protected override Task InternalExecute()
        {
            return RefreshExtraItems(_collectiblesTypes);
        }

        private async Task RefreshExtraItems(List<string> collectiblesTypes)
        {
            if (collectiblesTypes != null && collectiblesTypes.Count > 0)
            {
                // Only tasks added here are awaited at the end; every other started operation is
                // left running.
                var tasksToWait = new List<Task>();
                if (collectiblesTypes.Any(item => item == "contest_booster" || item == "contest_booster_free_period"))
                {
                    // A plain synchronous notification, with nothing to await.
                    _contestEventsNotifier.OnContestBoosterPurchased();
                }
                if (collectiblesTypes.Any(item => item == "free_spins" || item == "daily_bonus_wheel_free_period"))
                {
                    // The only hard-coded refresh this operation waits for.
                    tasksToWait.Add(_contextHolder.RootContext.StartOperation<Login.Initialization.UpdateMegaBonusInfoOperation>());
                }
                if (collectiblesTypes.Any(item => item == "machine_free_spins" || item == "machine_free_spins_free_period" || item == "buy_feature_fs"))
                {
                    // Started without being awaited, so a failure in it does not surface from this
                    // operation.
                    _contextHolder.RootContext.StartOperation<UplayedFeatures.UpdateUnplayedFeaturesOperation>().ConfigureAwait(false);
                }
                if (collectiblesTypes.Any(item => item == "choose_free_spin"))
                {
                    _contextHolder.RootContext.StartOperation<Compensations.Initialization.InitCompensationsOperation>().ConfigureAwait(false);
                }
                if (collectiblesTypes.Any(item => item == "experience_booster"))
                {
                    _contextHolder.RootContext.StartOperation<Login.Initialization.UpdateXpBoosterInfoOperation>().ConfigureAwait(false);
                }

                var featureUpdates =  _featureFactory.GetFeatures().Where(f => f.PurchaseUpdateConfig != null).ToList();
                foreach (var featureUpdate in featureUpdates.Where(f => f.PurchaseUpdateConfig != null))
                {
                    // Matches on the main or the additional extra types: a config with
                    // FeatureExtraType "a" and AdditionalExtraTypes ["b"] matches the list ["b"].
                    if (collectiblesTypes.Any(item => item == featureUpdate.PurchaseUpdateConfig.FeatureExtraType || (featureUpdate.PurchaseUpdateConfig.AdditionalExtraTypes != null && featureUpdate.PurchaseUpdateConfig.AdditionalExtraTypes.Contains(item))))
                    {
                        var updateOperationType = featureUpdate.PurchaseUpdateConfig.UpdateOperation;
                        // The update starts in every case; SyncUpdate only decides whether this
                        // operation waits for it.
                        var updateTask = _contextHolder.RootContext.StartOperationByType(updateOperationType);
                        if (featureUpdate.PurchaseUpdateConfig.SyncUpdate)
                        {
                            tasksToWait.Add(updateTask);
                        }
                    }
                }
                
                // Completes at once when nothing was added; a fault in any awaited task surfaces
                // here.
                await Task.WhenAll(tasksToWait).ConfigureAwait(false);
            }
        }
    }
}
