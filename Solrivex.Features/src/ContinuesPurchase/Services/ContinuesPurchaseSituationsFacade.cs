/*
 * Extends the payment-situations facade with follow-up work after a successful purchase.
 * AfterPurchaseSucceeded runs a fixed order of awaited steps: cash-back compensation, an external
 * mini-game, VIP congratulations, the continuous-purchase popup, buzzer-booster updates, feature
 * handlers matched on extra purchase items, and a refresh of the feature tied to the purchase
 * type. It ends with flows for mini-game winnings and a mega bonus update. Each operation starts
 * in the given context, or as a child of the root context when none is given. Handler configs are
 * collected once at construction and shared by the handler loop and the refresh.
 */
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Bonus;
using Solrivex.Features.BuzzerBooster;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.ContinuesPurchase.ClientEvents;
using Solrivex.Features.ContinuesPurchase.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.PiggyBank;
using Solrivex.Features.Shop.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Payment.Dto;
using System;
using System.Collections.Generic;

namespace Solrivex.Features.ContinuesPurchase.Services
{
    public class ContinuesPurchaseSituationsFacade : PaymentSituationsFacade
    {
        private readonly IContinuesPurchaseManager _continuesPurchaseManager;
        private readonly IVipManager _vipManager;
        private readonly IHighRollerManager _highRollerManager;
        private readonly ITriggerHandler _triggerHandler;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly Autofac.ILifetimeScope _lifetimeScope;

        private List<AfterPurchaseHandlerConfig> _purchaseSuccessHandlers;

        public ContinuesPurchaseSituationsFacade(
            IContextHolder contextHolder,
            IContinuesPurchaseManager continuesPurchaseManager,
            PaymentHandlerConfiguration handlerConfig,
            Autofac.ILifetimeScope lifetimeScope,
            IVipManager vipManager,
            ITriggerHandler triggerHandler,
            IBalanceUpdater balanceUpdater,
            IHighRollerManager highRollerManager,
            IFlowCoordinator flowCoordinator,
            IFeatureFactory featureFactory)
            : base(contextHolder, handlerConfig, lifetimeScope, triggerHandler, balanceUpdater)
        {
            _continuesPurchaseManager = continuesPurchaseManager;
            _lifetimeScope = lifetimeScope;
            _vipManager = vipManager;
            _triggerHandler = triggerHandler;
            _balanceUpdater = balanceUpdater;
            _highRollerManager = highRollerManager;
            _flowCoordinator = flowCoordinator;

            // Keeps only features whose after-purchase config is non-null, in the factory's order;
            // the list is not rebuilt later.
            _purchaseSuccessHandlers = featureFactory.GetFeatures()
                .Where(f => f.AfterPurchaseHandlerConfig != null)
                .Select(f => f.AfterPurchaseHandlerConfig)
                .ToList();
        }

        protected override async Task AfterPurchaseSucceeded(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // A null reward list makes the comparison null and therefore false, which skips the
            // loop; only CASH_BACK rewards with a positive amount are handled.
            if (finishedPurchase.ExtraRewards?.Count > 0) {
                foreach (var reward in finishedPurchase.ExtraRewards.Where(x => x.Currency == "CASH_BACK")) {
                    if (reward.Amount > 0) {
                        // The balance is lowered by the reward amount before the compensation
                        // collect operation is started for that reward.
                        _balanceUpdater.DecreaseBalanceAndStopUpdate(reward.Amount.Value);
                        await TryStartInContext<CompensationRewardCollectAndShowOperation>(context, RootContext, reward).ConfigureAwait(false);
                    }
                }
            }

            IExternalBonusResponse mgapResult = null;
            // Any parameter key containing minigame starts the external mini-game; its result is
            // kept for the winnings step near the end.
            if (finishedPurchase.AdditionalData != null && finishedPurchase.AdditionalData.Params.Any(e => e.Key.Contains("minigame"))) {
                ExternalMiniGameOperation result;
                if (context == null) {
                    result = await RootContext.StartChildOperation<ExternalMiniGameOperation>(finishedPurchase).ConfigureAwait(false);
                } else {
                    result = await context.StartOperation<ExternalMiniGameOperation>(finishedPurchase).ConfigureAwait(false);
                }

                // If the operation did not complete, mgapResult stays null and the winnings step
                // is skipped.
                if (result.IsCompleted) {
                    mgapResult = await result.ResultTask.Result;
                }
            }

            if (_vipManager.NeedTierReward()) {
                await TryStartInContext<VipCongratsOperation>(context, RootContext, true).ConfigureAwait(false);
            }

            if (_continuesPurchaseManager.Enabled && SupportsContinuesPurchase(finishedPurchase))
            {
                // The Purchase initiator covers only this operation's lifetime.
                using (ContinuesPurchaseEvents.Withinitiator(ContinuesPurchaseInitiator.Purchase))
                {
                    await TryStartInContext<ContinuesPurchaseOperation>(context, RootContext).ConfigureAwait(false);
                }
            }

            // Buzzer-booster items get a popup first, then a booster update and a lobby scroll
            // refresh, in that order.
            if (finishedPurchase.PurchaseTransaction?.ExtraPurchaseItems != null &&
                finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(item => item.Type == "buzzer_booster_config"))
            {
                await TryStartInContext<BuzzerBoosterAfterPurchasePopupOperation>(context, RootContext, finishedPurchase)
                    .ConfigureAwait(false);
                await TryStartInContext<UpdateBuzzerBoosterOperation>(context, RootContext).ConfigureAwait(false);
                await TryStartInContext<RefreshLobbyScrollOperation>(context, RootContext).ConfigureAwait(false);
            }

            if (finishedPurchase.PurchaseTransaction?.ExtraPurchaseItems != null)
            {
                foreach (var afterPurchaseHandlerConfig in _purchaseSuccessHandlers)
                {
                    // Example: a handler with FeatureExtraType X runs when any extra item has type
                    // X and the purchase item type is not in its excluded list. A null excluded
                    // list excludes nothing.
                    if ((afterPurchaseHandlerConfig.ExcludedPurchaseTypes == null || !afterPurchaseHandlerConfig.ExcludedPurchaseTypes.Contains(finishedPurchase.PurchaseTransaction
                            .PurchaseItemType))
                        && finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(i => i.Type == afterPurchaseHandlerConfig.FeatureExtraType))
                    {
                        // Matching configs that have no handler operation are skipped.
                        if (afterPurchaseHandlerConfig.HandlerOperation != null)
                        {
                            await TryStartInContextByType(afterPurchaseHandlerConfig.HandlerOperation, context, RootContext).ConfigureAwait(false);
                        }
                    }
                }
            }

            // Runs whether or not extra items exist, because it matches on the purchase item type
            // instead.
            await TryToPiggyHeadlineRefresh(finishedPurchase).ConfigureAwait(false);

            if (mgapResult != null) {
                foreach (var win in mgapResult.ServerResponse.Result.Winnings) {
                    // Both free-spin winnings start the machine with a restart flag; the machine
                    // id comes from the win's machine_id parameter.
                    if (win.WinningName == "machine_free_spins" || win.WinningName == "buy_feature_fs") {
                        var machineId = win.Params.FirstOrDefault(e => e.Key == "machine_id");
                        var flowDescription = new FlowDescription("MiniGameStartMachine",
                            new FlowActionDescription("StartMachine", null, machineId.Value,
                                new Dictionary<string, object> { { "NeedRestart", true } }));
                        // If the coordinator does not queue the flow after the running one, the
                        // flow is executed right away instead.
                        bool scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);

                        if (!scheduled) {
                            await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
                        }
                    } else if (win.WinningName == "choose_free_spin") {
                        var flowDescription = new FlowDescription("updateAndShowCompensation",
                            new FlowActionDescription("updateAndShowCompensation"));
                        bool scheduled = _flowCoordinator.ScheduleAfterRunningFlow(flowDescription);

                        if (!scheduled) {
                            await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
                        }
                    }

                }
            }

            // The final step, reached whenever no earlier step throws.
            await TryStartInContext<UpdateMegaBonusInfoOperation>(context, RootContext).ConfigureAwait(false);
        }

        /// <summary>
        /// Finds the first handler config whose FeatureExtraType equals the purchase item type and
        /// resolves its ManagerType from the container. It refreshes that manager only if it
        /// implements IRefreshService; every other case returns without doing anything.
        /// </summary>
        private async Task TryToPiggyHeadlineRefresh(FinishedPurchaseDTO finishedPurchase)
        {
            if (finishedPurchase.PurchaseTransaction?.PurchaseItemType == null) return;

            var purchaseSuccessHandler = _purchaseSuccessHandlers.FirstOrDefault(p => p.FeatureExtraType == finishedPurchase.PurchaseTransaction?.PurchaseItemType);

            if (purchaseSuccessHandler == null) return;

            if (!(_lifetimeScope.Resolve(purchaseSuccessHandler.ManagerType) is IRefreshService featureManager)) return;

            await featureManager.Refresh().ConfigureAwait(false);
        }

        /// <summary>
        /// Same routing as TryStartInContext, but for an operation type known only at run time,
        /// such as one taken from a handler config.
        /// </summary>
        private async Task TryStartInContextByType(Type operationType, IOperationContext context, IOperationContext rootContext, params object[] parameters)
        {
            if (context == null)
            {
                await rootContext.StartChildOperationByType(operationType, parameters).ConfigureAwait(false);
            }
            else
            {
                await context.StartOperationByType(operationType, parameters).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// A null context starts the operation as a child of the root context; otherwise it starts
        /// in the given context. Either way, the start task is awaited before returning.
        /// </summary>
        private async Task TryStartInContext<TOperation>(IOperationContext context, IOperationContext rootContext, params object[] parameters) where TOperation : IOperation
        {
            if (context == null)
            {
                await rootContext.StartChildOperation<TOperation>(parameters).ConfigureAwait(false);
            }
            else
            {
                await context.StartOperation<TOperation>(parameters).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Also false whenever the purchase carries no continuous-purchase card data.
        /// </summary>
        private bool SupportsContinuesPurchase(FinishedPurchaseDTO finishedPurchase)
        {
            // escape cp in challenge skip scenario
            return finishedPurchase.CpCardData != null && finishedPurchase.PurchaseTransaction.Source != "challenge_skip_step";
        }
    }
}
