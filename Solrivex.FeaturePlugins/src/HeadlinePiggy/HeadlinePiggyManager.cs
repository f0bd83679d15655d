/*
 * Collects the chip rewards of a piggy-bank purchase from payment service events so that a later
 * step can hand them out. The constructor subscribes to the service's start-purchase and
 * native-transaction events, and Dispose removes both handlers. Starting a purchase clears any
 * pending rewards and records the contribution points of the current payment option. A successful
 * transaction fills the reward list and chip map from its string parameters when its source, or
 * one of its extra items, matches the piggy purchase type. Any other status clears them. Enabled
 * state, headline refresh and chip collection are passed through to the wrapped headline manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.HeadlinePiggy
{
    public class HeadlinePiggyManager<TManager> : IHeadlinePiggyManager<TManager> where TManager : IHeadlineManagerWithPiggy
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HeadlinePiggyManager<TManager>>();

        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;
        private readonly TManager _headlineManagerWithPiggy;
        private readonly IPaymentService _paymentService;
        private readonly IHeadlinePiggyConstants<TManager> _headlineConstants;
        /// <summary>
        /// Captured when the purchase starts, not when the transaction arrives. It is null when
        /// there is no payment option or the option has no contribution points.
        /// </summary>
        private double? _purchasedLoyaltyPoints;
        
        /// <summary>
        /// The reward list and the chip map are filled together, in the same order, and cleared
        /// together. Both are exposed by reference through the properties below.
        /// </summary>
        private readonly List<HeadlinePiggyBankCollectibleDTO> _purchaseRewards = new List<HeadlinePiggyBankCollectibleDTO>();
        private readonly Dictionary<string, int> _purchaseRewardChipsMap = new Dictionary<string, int>();
        
        public HeadlinePiggyManager(IStoredProperties storedProperties,
            IClientProperties clientProperties,
            TManager headlineManagerWithPiggy,
            IPaymentService paymentService,
            IHeadlinePiggyConstants<TManager> headlineConstants)
        {
            _storedProperties = storedProperties;
            _clientProperties = clientProperties;
            _headlineManagerWithPiggy = headlineManagerWithPiggy;
            _paymentService = paymentService;
            _headlineConstants = headlineConstants;

            _paymentService.OnNativeTransactionReceived += PaymentServiceOnOnNativeTransactionReceived;
            _paymentService.OnStartPurchase += PaymentServiceOnOnStartPurchase;
        }

        /// <summary>
        /// All three must hold: the headline manager is enabled, the client property for the piggy
        /// is true (false if absent), and piggy bank info has been received.
        /// </summary>
        public bool Enabled => _headlineManagerWithPiggy.Enabled && _clientProperties.Get(_headlineConstants.PiggyEnabled, false) && _headlineManagerWithPiggy.HeadlinePiggyBankInfo != null;

        public bool TutorialIsShown => _storedProperties.GetClientProperty(_headlineConstants.TutorialShown, false);
        
        public Dictionary<string, int> PurchasedRewardChipsMap => _purchaseRewardChipsMap;
        public List<HeadlinePiggyBankCollectibleDTO> PurchasedRewards => _purchaseRewards;
        public double? PurchasedLoyaltyPoints => _purchasedLoyaltyPoints;
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo => _headlineManagerWithPiggy.HeadlinePiggyBankInfo;

        public Task RefreshHeadline()
        {
            return _headlineManagerWithPiggy.RefreshHeadline();
        }

        public async Task SaveTutorialShown()
        {
            // Stored as the string "true", which TutorialIsShown reads back as a bool that
            // defaults to false.
            await _storedProperties.SaveProperty(_headlineConstants.TutorialShown, "true").ConfigureAwait(false);
        }

        public void CollectPiggyChips(Dictionary<string, int> piggyChips)
        {
            _headlineManagerWithPiggy.CollectPiggyChips(piggyChips);
        }

        /// <summary>
        /// Detaches both payment handlers. Without this, the payment service's delegates keep
        /// referencing the manager and it keeps reacting to purchases.
        /// </summary>
        public void Dispose()
        {
            _paymentService.OnNativeTransactionReceived -= PaymentServiceOnOnNativeTransactionReceived;
            _paymentService.OnStartPurchase -= PaymentServiceOnOnStartPurchase;
        }

        private void PaymentServiceOnOnNativeTransactionReceived(TransactionStatus status, IProduct arg2, PurchaseTransactionDTO dto)
        {
            Log.Info("Check purchase");
            
            // Any non-success status drops the rewards gathered so far, so a failed purchase
            // leaves nothing to hand out.
            if (status != TransactionStatus.Success)
            {
                _purchaseRewards.Clear();
                _purchaseRewardChipsMap.Clear();
                
                return;
            }
            
            var extraParams = dto?.ExtraParams ?? new List<MapEntryStringValueDTO>();
            // When the purchase itself is not of the piggy type, rewards can still come from a
            // piggy item bundled in ExtraPurchaseItems. With no such item the transaction is
            // ignored and earlier rewards stay.
            if (dto.Source != _headlineConstants.PurchasePiggyType)
            {
                var extraPurchaseItemDto = dto.ExtraPurchaseItems?.FirstOrDefault(x => x.Type == _headlineConstants.PurchasePiggyType);
                if (extraPurchaseItemDto == null)
                    return;
                    
                extraParams = extraPurchaseItemDto.Parameters ?? new List<MapEntryStringValueDTO>();
            }
            
            var headlinePiggyBankCollectibleDtos = new Dictionary<string, HeadlinePiggyBankCollectibleDTO>();
            foreach (var entry in extraParams)
            {
                // Parameters whose value does not convert to a number are skipped.
                if (!DoubleConverter.TryConvert(entry.Value, out var chipsPurchaseAmount))
                    continue;

                var chipKey = entry.Key;
                // A key such as chip_type_gold becomes gold. Keys without the prefix are used
                // unchanged.
                if (chipKey.StartsWith("chip_type_"))
                    chipKey = entry.Key.Substring("chip_type_".Length);

                var chipsReward = new HeadlinePiggyBankCollectibleDTO
                {
                    Amount = chipsPurchaseAmount,
                    PromoAmount = chipsPurchaseAmount,
                    CurrencyType = chipKey,
                    CurrencyParams = new List<MapEntryStringValueDTO> {new MapEntryStringValueDTO {Key = "chipType", Value = chipKey}}
                };
                
                // Dictionary.Add throws if two parameters map to the same currency type, for
                // example chip_type_gold and gold.
                headlinePiggyBankCollectibleDtos.Add(chipsReward.CurrencyType, chipsReward);
            }
            
            // Sorting by currency type keeps the list and the map in the same order, whatever
            // order the parameters arrived in.
            foreach (var entry in headlinePiggyBankCollectibleDtos.OrderBy(x => x.Key))
            {
                _purchaseRewards.Add(entry.Value);
                // The cast truncates, so an amount of 2.9 is recorded as 2 chips. A missing amount
                // gives 0.
                _purchaseRewardChipsMap.Add(entry.Key, (int)entry.Value.Amount.GetValueOrDefault());
            }
        }

        private void PaymentServiceOnOnStartPurchase()
        {
            // Clearing here keeps rewards from an earlier transaction out of the new purchase. The
            // points are read now, before the transaction event arrives.
            _purchaseRewards.Clear();
            _purchaseRewardChipsMap.Clear();
            _purchasedLoyaltyPoints = _headlineManagerWithPiggy.PaymentOptionWrapper?.PaymentOption?.ContributionPoints;
        }
    }
}
