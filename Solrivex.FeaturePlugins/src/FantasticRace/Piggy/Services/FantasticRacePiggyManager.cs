/*
 * Keeps the rewards bought through a piggy-bank break so that other code can read them after the
 * purchase. It subscribes to the payment service in the constructor and unsubscribes in Dispose.
 * Each purchase start clears the reward list and chip map and snapshots the option's contribution
 * points. A successful native transaction then parses its extra parameters into chip rewards,
 * while any other status clears them again. It also reports whether the feature is enabled and
 * stores a tutorial-shown flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Services
{
    public class FantasticRacePiggyManager : IFantasticRacePiggyManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRacePiggyManager>();

        private readonly IFantasticRaceManager _fantasticRaceManager;
        private readonly IClientProperties _clientProperties;
        private readonly IStoredProperties _storedProperties;
        private readonly IPaymentService _paymentService;

        /// <summary>
        /// Captured when a purchase starts, not when it succeeds, and left unchanged on failure.
        /// </summary>
        private double? _purchasedLoyaltyPoints;
        /// <summary>
        /// The list and the chip map are filled together and hold the same chip types in the same
        /// order.
        /// </summary>
        private readonly List<HeadlinePiggyBankCollectibleDTO> _purchaseRewards = new List<HeadlinePiggyBankCollectibleDTO>();
        private readonly Dictionary<string, int> _purchaseRewardChipsMap = new Dictionary<string, int>();
        
        /// <summary>
        /// True only when the race is enabled, the client property is set and the race state
        /// carries piggy info. The property defaults to false.
        /// </summary>
        public bool Enabled =>  _fantasticRaceManager.Enabled && _clientProperties.Get("features.fantastic_race_piggy.enabled", false) && _fantasticRaceManager.State?.HeadlinePiggyBankInfo != null;
        public HeadlinePiggyBankInfoDTO PiggyBankInfo => _fantasticRaceManager.State?.HeadlinePiggyBankInfo;
        public Dictionary<string, int> PurchasedRewardChipsMap => _purchaseRewardChipsMap;
        public List<HeadlinePiggyBankCollectibleDTO> PurchasedRewards => _purchaseRewards;
        public double? PurchasedLoyaltyPoints => _purchasedLoyaltyPoints;

        public FantasticRacePiggyManager(IFantasticRaceManager fantasticRaceManager, IClientProperties clientProperties, IStoredProperties storedProperties, IPaymentService paymentService)
        {
            _fantasticRaceManager = fantasticRaceManager;
            _clientProperties = clientProperties;
            _storedProperties = storedProperties;
            _paymentService = paymentService;
            _paymentService.OnNativeTransactionReceived += PaymentServiceOnOnNativeTransactionReceived;
            _paymentService.OnStartPurchase += PaymentServiceOnOnStartPurchase;
        }

        public void Dispose()
        {
            _paymentService.OnNativeTransactionReceived -= PaymentServiceOnOnNativeTransactionReceived;
            _paymentService.OnStartPurchase -= PaymentServiceOnOnStartPurchase;
        }

        private void PaymentServiceOnOnNativeTransactionReceived(TransactionStatus status, IProduct arg2, PurchaseTransactionDTO dto)
        {
            Log.Info("Check purchase");
            if (status != TransactionStatus.Success)
            {
                _purchaseRewards.Clear();
                _purchaseRewardChipsMap.Clear();
                return;
            }

            var extraParams = dto?.ExtraParams ?? new List<MapEntryStringValueDTO>();
            // A transaction whose source is the break uses its own extra params. Otherwise the
            // params come from the first extra purchase item of that type, and without such an
            // item the lists keep what the purchase start left in them.
            if (dto.Source != "fantastic_race_piggy_bank_break")
            {
                var extraPurchaseItem = dto.ExtraPurchaseItems?.FirstOrDefault(x => x.Type == "fantastic_race_piggy_bank_break");
                if (extraPurchaseItem == null)
                {
                    return;
                }

                extraParams = extraPurchaseItem.Parameters ?? new List<MapEntryStringValueDTO>();
            }

            var rewards = new Dictionary<string, HeadlinePiggyBankCollectibleDTO>();
            foreach (var extraParam in extraParams)
            {
                double val;
                // Values that do not convert to a number are skipped.
                if (!DoubleConverter.TryConvert(extraParam.Value, out val))
                {
                    continue;
                }

                var chipType = extraParam.Key;
                // The prefix is stripped, so keys "chip_type_gold" and "gold" both give chip type
                // "gold". Two such keys in one transaction make Dictionary.Add throw.
                if (chipType.StartsWith("chip_type_")) chipType = chipType.Substring("chip_type_".Length);
                var reward = new HeadlinePiggyBankCollectibleDTO
                {
                    Amount = val,
                    PromoAmount = val,
                    CurrencyType = chipType,
                    CurrencyParams = new List<MapEntryStringValueDTO>()
                    {
                        new MapEntryStringValueDTO()
                        {
                            Key = "chipType",
                            Value = chipType
                        }
                    }
                };
                rewards.Add(reward.CurrencyType, reward);
            }

            // Rewards are added sorted by chip type. For example, params gold=25 and silver=10.5
            // give the list [gold, silver] and the map gold 25, silver 10, with the amount
            // truncated to int.
            foreach (var reward in rewards.OrderBy(x => x.Key))
            {
                _purchaseRewards.Add(reward.Value);
                _purchaseRewardChipsMap.Add(reward.Key, (int)reward.Value.Amount.GetValueOrDefault());    
            }
        }
        
        private void PaymentServiceOnOnStartPurchase()
        {
            _purchaseRewards.Clear();
            _purchaseRewardChipsMap.Clear();
            _purchasedLoyaltyPoints = _fantasticRaceManager.State?.HeadlinePiggyBankInfo?.PaymentOptionWrapper?.PaymentOption?.ContributionPoints;
        }

        public async Task SaveTutorialShown()
        {
            // The flag is saved as the string "true" and read back by TutorialIsShown with a
            // default of false.
            await _storedProperties.SaveProperty("fantastic_race.piggyTutorialShown", "true").ConfigureAwait(false);
        }

        public bool TutorialIsShown => _storedProperties.GetClientProperty("fantastic_race.piggyTutorialShown", false);
    }
}
