/*
 * Keeps the outcome of a Halloween piggy bank purchase by listening to payment service events.
 * Starting a purchase clears pending rewards and snapshots the offer's contribution points. A
 * successful transaction that carries a piggy break is parsed into chip rewards, held both as
 * collectible DTOs and as a currency-to-amount map, and a failed one clears them.
 * HalloweenPiggyPOPPOperation reads these afterwards through the public properties. The class also
 * exposes the feature gate and a stored tutorial flag.
 */
using MetroLog;
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Common.Services;
    using Common.Util;
    using Common;
    using Halloween.Services;
    using Network.Api.Common.Dto;
    using CashInVegas.Services;
    using Network.Api.Payment.Dto;

    public class HalloweenPiggyManager : IHalloweenPiggyManager, IDisposable
    {
        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;
        private readonly IHalloweenManager _halloweenManager;
        private readonly IPaymentService _paymentService;
        private double? _purchasedLoyaltyPoints;
        /// <summary>
        /// Client flag that gates the feature; when the property is absent it counts as off.
        /// </summary>
        private string FeatureName => "features.halloween.enabled";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HalloweenPiggyManager>();

        /// <summary>
        /// Filled on a successful transaction, and cleared when a purchase starts or a transaction
        /// fails.
        /// </summary>
        private readonly List<HeadlinePiggyBankCollectibleDTO> _purchaseRewards = new List<HeadlinePiggyBankCollectibleDTO>();
        private readonly Dictionary<string, int> _purchaseRewardChipsMap = new Dictionary<string, int>();

        public HalloweenPiggyManager(
            IStoredProperties storedProperties,
            IClientProperties clientProperties,
            IHalloweenManager halloweenManager,
            IPaymentService paymentService
        )
        {
            _storedProperties = storedProperties;
            _clientProperties = clientProperties;
            _halloweenManager = halloweenManager;
            _paymentService = paymentService;
            // The service keeps these handlers alive, so Dispose must remove both.
            _paymentService.OnNativeTransactionReceived += PaymentServiceOnOnNativeTransactionReceived;
            _paymentService.OnStartPurchase += PaymentServiceOnOnStartPurchase;
        }

        public async Task SaveTutorialShown()
        {
            await _storedProperties.SaveProperty("halloween_piggy.tutorialShown", "true").ConfigureAwait(false);
        }

        public bool TutorialIsShown => _storedProperties.GetClientProperty("halloween_piggy.tutorialShown", false);

        /// <summary>
        /// A null state or null piggy info makes this false even when both flags are on.
        /// </summary>
        public bool Enabled => _halloweenManager.Enabled
                            && _clientProperties.Get(FeatureName, false)
                            && _halloweenManager.State?.HeadlinePiggyBankInfo != null;

        public IHalloweenManager HalloweenManager => _halloweenManager;

        public Dictionary<string, int> PurchasedRewardChipsMap => _purchaseRewardChipsMap;

        public List<HeadlinePiggyBankCollectibleDTO> PurchasedRewards => _purchaseRewards;

        public double? PurchasedLoyaltyPoints => _purchasedLoyaltyPoints;

        public void Dispose()
        {
            _paymentService.OnNativeTransactionReceived -= PaymentServiceOnOnNativeTransactionReceived;
            _paymentService.OnStartPurchase -= PaymentServiceOnOnStartPurchase;
        }

        private void PaymentServiceOnOnNativeTransactionReceived(TransactionStatus status, IProduct arg2, PurchaseTransactionDTO dto)
        {
            Log.Info("Check purchase");
            // A failed status leaves no rewards for the POPP operation to show.
            if (status != TransactionStatus.Success)
            {
                _purchaseRewards.Clear();
                _purchaseRewardChipsMap.Clear();
                return;
            }

            var extraParams = dto?.ExtraParams ?? new List<MapEntryStringValueDTO>();
            // Extra params come from the transaction itself when its source is the piggy break,
            // and otherwise from a bundled piggy break item. When there is neither, the stored
            // rewards stay as they are.
            if (dto.Source != "halloween_piggy_bank_break")
            {
                var extraItemPurchase = dto.ExtraPurchaseItems?.FirstOrDefault(x => x.Type == "halloween_piggy_bank_break");
                if (extraItemPurchase == null)
                    return;

                extraParams = extraItemPurchase.Parameters ?? new List<MapEntryStringValueDTO>();
            }

            var rewards = new Dictionary<string, HeadlinePiggyBankCollectibleDTO>();
            foreach (var reward in extraParams)
            {
                // Values that do not convert are skipped instead of failing the whole transaction.
                if (!DoubleConverter.TryConvert(reward.Value, out var amount))
                {
                    continue;
                }

                var currencyType = reward.Key;
                // For example, key chip_type_red with value 3 becomes currency type red with
                // amount 3; keys without the prefix stay as they are.
                if (currencyType.StartsWith("chip_type_")) currencyType = reward.Key.Substring("chip_type_".Length);
                var rewardDto = new HeadlinePiggyBankCollectibleDTO
                {
                    Amount = amount,
                    CurrencyType = currencyType,
                    PromoAmount = amount,
                    CurrencyParams = new List<MapEntryStringValueDTO>
                    {
                        new MapEntryStringValueDTO
                        {
                            // HalloweenPiggyView looks up this entry with First, so every reward
                            // needs it.
                            Key = "chipType",
                            Value = currencyType
                        }
                    }
                };

                rewards.Add(rewardDto.CurrencyType, rewardDto);
            }

            // Sorting by currency type fixes the slot order in the view, whatever order the params
            // came in.
            foreach (var pair in rewards.OrderBy(x => x.Key))
            {
                _purchaseRewards.Add(pair.Value);
                // The map truncates amounts, so 2.7 is stored as 2.
                _purchaseRewardChipsMap.Add(pair.Key, (int)(pair.Value.Amount ?? 0));
            }
        }

        private void PaymentServiceOnOnStartPurchase()
        {
            _purchaseRewards.Clear();
            _purchaseRewardChipsMap.Clear();
            // Null when any link is missing; a double? is stored as a value, so later state
            // changes do not alter it.
            _purchasedLoyaltyPoints = _halloweenManager.State?.HeadlinePiggyBankInfo?.PaymentOptionWrapper?.PaymentOption?.ContributionPoints;
        }
    }
}
