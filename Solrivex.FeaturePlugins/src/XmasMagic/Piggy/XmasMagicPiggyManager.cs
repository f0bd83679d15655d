/*
 * Collects the rewards of a piggy bank break purchase by listening to the payment service.
 * Starting a purchase clears earlier rewards and records the loyalty points of the current payment
 * option. A successful native transaction is then parsed into chip rewards, taken either from the
 * transaction's own extra params when its source is the piggy break, or from a matching extra
 * purchase item. The parsed list and chip map are read by XmasMagicPiggyPOPPOperation, and Dispose
 * detaches both handlers.
 */
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.Network.Api.Common.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
    public class XmasMagicPiggyManager : IXmasMagicPiggyManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<XmasMagicPiggyManager>();

        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;
        private readonly IXmasMagicManager _halloweenManager;
        private readonly IPaymentService _paymentService;

        private string FeatureName => "features.xmas_magic_piggy.enabled";

        private readonly List<HeadlinePiggyBankCollectibleDTO> _purchaseRewards = new List<HeadlinePiggyBankCollectibleDTO>();
        private readonly Dictionary<string, int> _purchaseRewardChipsMap = new Dictionary<string, int>();
        private double? _purchasedLoyaltyPoints;

        public XmasMagicPiggyManager(IStoredProperties storedProperties, IClientProperties clientProperties, IXmasMagicManager halloweenManager, IPaymentService paymentService)
        {
            _storedProperties = storedProperties;
            _clientProperties = clientProperties;
            _halloweenManager = halloweenManager;
            _paymentService = paymentService;

            // Subscribing in the constructor means rewards are gathered for any purchase made
            // while this instance lives, until Dispose is called.
            _paymentService.OnNativeTransactionReceived += PaymentServiceOnOnNativeTransactionReceived;
            _paymentService.OnStartPurchase += PaymentServiceOnOnStartPurchase;
        }

        public async Task SaveTutorialShown()
        {
            await _storedProperties.SaveProperty("xmas_magic.piggyTutorialShown", "true").ConfigureAwait(false);
        }

        /// <summary>
        /// Reads the flag written by SaveTutorialShown, and is false until it has been saved.
        /// </summary>
        public bool TutorialIsShown => _storedProperties.GetClientProperty("xmas_magic.piggyTutorialShown", false);
        /// <summary>
        /// All three must hold: the parent feature is enabled, the client flag is set, and piggy
        /// info exists in its state.
        /// </summary>
        public bool Enabled => _halloweenManager.Enabled && _clientProperties.Get(FeatureName, false) && _halloweenManager.State?.HeadlinePiggyBankInfo != null;
        public IXmasMagicManager XmasMagicManager => _halloweenManager;
        public Dictionary<string, int> PurchasedRewardChipsMap => _purchaseRewardChipsMap;
        public List<HeadlinePiggyBankCollectibleDTO> PurchasedRewards => _purchaseRewards;
        public double? PurchasedLoyaltyPoints => _purchasedLoyaltyPoints;

        public void Dispose()
        {
            _paymentService.OnNativeTransactionReceived -= PaymentServiceOnOnNativeTransactionReceived;
            _paymentService.OnStartPurchase -= PaymentServiceOnOnStartPurchase;
        }

        private void PaymentServiceOnOnNativeTransactionReceived(TransactionStatus status, IProduct arg2, Network.Api.Payment.Dto.PurchaseTransactionDTO dto)
        {
            Log.Info("Check purchase");
            // Any non-success status drops the rewards gathered so far, so a failed or cancelled
            // purchase leaves nothing to show.
            if (status != TransactionStatus.Success)
            {
                _purchaseRewards.Clear();
                _purchaseRewardChipsMap.Clear();
                return;
            }

            var extraParams = dto?.ExtraParams ?? new List<MapEntryStringValueDTO>();

            if (dto.Source != "xmas_magic_piggy_bank_break")
            {
                // Purchases from other sources only count when they carry a piggy break item; its
                // parameters then replace the transaction's extra params.
                var f = dto.ExtraPurchaseItems?.FirstOrDefault(x => x.Type == "xmas_magic_piggy_bank_break");
                if (f == null)
                    return;

                extraParams = f.Parameters ?? new List<MapEntryStringValueDTO>();
            }

            var rewards = new Dictionary<string, HeadlinePiggyBankCollectibleDTO>();
            foreach (var pair in extraParams)
            {
                // Entries whose value does not parse as a number are skipped.
                if (DoubleConverter.TryConvert(pair.Value, out var amount))
                {
                    var chipType = pair.Key;
                    // For example, the key "chip_type_red" with the value "500" becomes chip type
                    // "red" with an amount of 500. A key without the prefix is used as it is.
                    if (chipType.StartsWith("chip_type_")) chipType = pair.Key.Substring("chip_type_".Length);
                    
                    var reward = new HeadlinePiggyBankCollectibleDTO
                    {
                        Amount = amount,
                        PromoAmount = amount,
                        CurrencyType = chipType,
                        CurrencyParams = new List<MapEntryStringValueDTO>
                        {
                            new MapEntryStringValueDTO
                            {
                                Key = "chipType",
                                Value = chipType,
                            }
                        }
                    };
                    // Dictionary.Add throws on a repeated key, so each chip type may appear only
                    // once after the prefix is stripped.
                    rewards.Add(reward.CurrencyType, reward);
                }
            }

            // Sorting by chip type gives a fixed display order. The map stores amounts truncated
            // to int, so 12.7 is stored as 12.
            foreach (var reward in rewards.OrderBy(x=>x.Key))
            {
                _purchaseRewards.Add(reward.Value);
                _purchaseRewardChipsMap.Add(reward.Key, (int)reward.Value.Amount.GetValueOrDefault());
            }
        }

        private void PaymentServiceOnOnStartPurchase()
        {
            _purchaseRewards.Clear();
            _purchaseRewardChipsMap.Clear();
            // Recorded before the transaction completes so the break screen can show the points of
            // the option being bought. The value is null if any link in the chain is missing.
            _purchasedLoyaltyPoints = _halloweenManager.State?.HeadlinePiggyBankInfo?.PaymentOptionWrapper?.PaymentOption?.ContributionPoints;
        }
    }
}
