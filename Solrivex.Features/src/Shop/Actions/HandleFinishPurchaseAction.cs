/*
 * Finishes a purchase flow in one of two ways: it either activates a follow-up personal offer, or
 * it fires purchase triggers carrying purchase counters. The constructor reads the purchase, the
 * shown offer and the initiator from the action's params. When an offer is present, it also parses
 * a client-property map from offer id to follow-up offer id. Execute first looks up that map and
 * returns right after an activation. Otherwise it fires the per-user trigger, falls back to the
 * per-campaign trigger, and may then fire a coins-only trigger.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;

namespace Solrivex.Features.Shop.Actions
{
    [FlowAction("handle_finish_purchase_flow")]
    public class HandleFinishPurchaseAction: IFlowAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(HandleFinishPurchaseAction));

        private readonly Offer _personalOffer;
        private readonly ITriggerHandler _triggerHandler;
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly FinishedPurchaseDTO _finishedPurchase;
        /// <summary>
        /// Stays Other unless the flow passes "FinishPurchaseInitiator"; only the Shop value
        /// enables the coins-only trigger in Execute.
        /// </summary>
        private readonly HandleFinishPurchaseInitiator _initiator = HandleFinishPurchaseInitiator.Other;
        private readonly Dictionary<string, string> _config;

        public HandleFinishPurchaseAction(FlowActionDescription flowActionDescription, ITriggerHandler triggerHandler, IClientProperties clientProperties, Network.ISerializer serializer, IPersonalOffersManager personalOffersManager)
        {
            _triggerHandler = triggerHandler;
            if (flowActionDescription.Params.ContainsKey("FP"))
            {
                _finishedPurchase = (FinishedPurchaseDTO) flowActionDescription.Params["FP"];
            }

            if (flowActionDescription.Params.ContainsKey("po_display_result"))
            {
                _personalOffer = (Offer) flowActionDescription.Params["po_display_result"];
            }

            if (flowActionDescription.Params.ContainsKey("FinishPurchaseInitiator"))
            {
                _initiator = (HandleFinishPurchaseInitiator) flowActionDescription.Params["FinishPurchaseInitiator"];
            }

            try
            {
                // The map is parsed only when a shown offer exists; a parse failure is logged and
                // leaves _config null, so Execute goes on to the trigger path.
                var poAfterPo = clientProperties.Get<string>("features.personalOffers.po.after.po", null);
                if (!string.IsNullOrEmpty(poAfterPo) && _personalOffer != null)
                    _config = serializer.Deserialize<Dictionary<string, string>>(poAfterPo);
            }
            catch (Exception e)
            {
                Log.Error("Config parse error", e);
            }

            _personalOffersManager = personalOffersManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Keys are offer ids as strings: with config {"12":"34"} and shown offer 12, offer
            // "34" is activated with source "after_" plus the offer's ServerTrigger, and no
            // triggers fire.
            if (_personalOffer != null && _config != null && _config.ContainsKey(_personalOffer.PersonalOffer.Id.ToString()))
            {
                var toActivate = _config[_personalOffer.PersonalOffer.Id.ToString()];
                await _personalOffersManager.ActivateOfferById(toActivate, $"after_{_personalOffer.ServerTrigger}",environment.Context);
                return;
            }

            var pars = new Dictionary<string, object>();
            // Missing counts become 0 through GetValueOrDefault before the casts to int.
            pars["counters"] = new TriggerCounter((int) _finishedPurchase.PurchaseStatistics.CampaignPurchaseCount.GetValueOrDefault(), (int) _finishedPurchase.PurchaseStatistics.TotalPurchaseCount.GetValueOrDefault());
            

            // The per-campaign trigger fires only when HandleTrigger reports false for the
            // per-user trigger; both receive the same counters.
            if(!await _triggerHandler.HandleTrigger(Trigger.FinishPurchasePerUser, pars, environment))
            {
                await _triggerHandler.HandleTrigger(Trigger.FinishPurchasePerCampaign, pars, environment);
            }


            // The counters are rebuilt here, and CampaignPPCoinsPurchaseCount is passed as both
            // TriggerCounter arguments.
            if (_initiator == HandleFinishPurchaseInitiator.Shop && NeedHandleFinishPurchasePerCampaignCoinsOnlyTrigger(_finishedPurchase))
            {
                pars = new Dictionary<string, object>
                {
                    ["counters"] = new TriggerCounter((int) _finishedPurchase.PurchaseStatistics.CampaignPPCoinsPurchaseCount.GetValueOrDefault(),
                        (int) _finishedPurchase.PurchaseStatistics.CampaignPPCoinsPurchaseCount.GetValueOrDefault())
                };
                await _triggerHandler.HandleTrigger(Trigger.FinishPurchasePerCampaignCoinsOnly, pars, environment);
            }
        }

        /// <summary>
        /// True for four exact, case-sensitive purchase item types, or for an alternative option
        /// typed "coins" or "coins_and_extra"; a null alternative option counts only the
        /// transaction type.
        /// </summary>
        private bool NeedHandleFinishPurchasePerCampaignCoinsOnlyTrigger(FinishedPurchaseDTO finishedPurchase)
        {
            return finishedPurchase.PurchaseTransaction.PurchaseItemType == "coins" ||
                   finishedPurchase.PurchaseTransaction.PurchaseItemType == "coins_and_extra" ||
                   finishedPurchase.PurchaseTransaction.PurchaseItemType == "level_100_plus_coins" ||
                   finishedPurchase.PurchaseTransaction.PurchaseItemType == "highest_balance_coins" ||
                   (finishedPurchase.AlternativeOption != null &&
                    (finishedPurchase.AlternativeOption.Type == "coins" || finishedPurchase.AlternativeOption.Type == "coins_and_extra"));

        }
    }
}
