/*
 * Wraps a continuing-purchase card DTO and answers questions about it: whether it is usable, why
 * it is not, which card to show, and whether a reward is waiting. IsValid and GetValidationErrors
 * inspect the same multiplier list and purchase counts. When every purchase is done,
 * RewardAvailable decides the outcome. The remaining accessors read the wrapped DTO directly, so
 * they expect a non-null config. The collect-response constructor also keeps the updated user that
 * came back with the collected reward.
 */
using System.Linq;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using JetBrains.Annotations;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Solrivex.Features.ContinuesPurchase.Services
{
    public class CardConfig
    {
        [CanBeNull]
        public UpdatedUserDTO CollectedReward { get; private set; }

        public bool IsValid
        {
            get
            {
                // The checks short-circuit from left to right, so CheckLastPurchase only runs once
                // the multiplier list has passed, which means it has exactly one entry.
                return _configData != null &&
                       _configData.Multipliers != null &&
                       CheckSupportedMultipliers(_configData.Multipliers) &&
                       CheckLastPurchase(_configData);
            }
        }
        
        private bool CheckSupportedMultipliers(List<ContinuesPurchaseMultiplierDTO> multipliers)
        {
            if (multipliers == null)
            {
                return false;
            }

            // Only a single-card config passes here. For example, one entry with Multiplier 2 and
            // PurchaseNumber 5 passes, while a list with a second entry fails before any values
            // are looked at.
            if (multipliers.Count != 1)
            {
                return false;
            }

            // A missing multiplier counts as 0 and so fails.
            if ((multipliers[0].Multiplier ?? 0) <= 0)
            {
                return false;
            }

            if (multipliers[0].PurchaseNumber != 5)
            {
                return false;
            }

            return true;
        }
        
     	/// <summary>
        /// Данная валидация нужна в случае, если мы закрыли компличку, а 
        /// на самом деле с сервера игрок еще не забрал награду
        /// </summary>
        private bool CheckLastPurchase([NotNull] ContinuesPurchaseCardDataDTO configData)
        {
            if (configData == null)
            {
                return false;
            }

            // количество покупок менее чем максимам для текущей карты
            int? maxPurchaseNumber = configData.Multipliers.Max(m => m.PurchaseNumber);
            // Max over nullable values skips nulls and yields null if all are null. Comparisons
            // with null are false, so in that case neither check here rejects the config.
            if (configData.CompletedPurchaseCount > maxPurchaseNumber)
            {
                return false;
            }

            // Проверка что сервер еще не дал приз
            if (configData.CompletedPurchaseCount == maxPurchaseNumber && RewardAvailable == false)
            {
                // Example: with a max of 5 and 5 completed purchases, a bonus Amount of 10 keeps
                // the config valid so the reward can still be collected, while a missing or zero
                // bonus lands here.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns an empty string when IsValid holds, and otherwise a message for the first rule
        /// found broken. CheckConfig in ContinuesPurchaseOperation sends this text with its Fail
        /// event.
        /// </summary>
        public string GetValidationErrors()
        {
            if (IsValid)
            {
                return string.Empty;
            }

            if (_configData == null)
            {
                return "ConfigData null";
            }

            if (_configData.Multipliers == null)
            {
                return "Empty multipliers";
            }

            // A two-entry config that passes the steps below falls through to "Unknown error",
            // since IsValid accepts only one entry.
            if (_configData.Multipliers.Count == 0 || _configData.Multipliers.Count > 2)
            {
                return string.Format("Supported only config with 1 or 2 cards. Current card count: {0}",
                    _configData.Multipliers.Count);
            }

            // Each entry's PurchaseNumber must be exactly 5 above the previous one, so 5 for the
            // first and 10 for the second. A missing value counts as 0 and fails.
            int previousPurchaseNumber = 0;
            foreach (var multiplier in _configData.Multipliers)
            {
                if ((multiplier.Multiplier ?? 0) <= 0)
                {
                    return "Non positive multipliers";
                }

                if ((multiplier.PurchaseNumber ?? 0) - previousPurchaseNumber != 5)
                {
                    return "PurchaseCount for all cards should be equal to 5";
                }

                previousPurchaseNumber += 5;
            }

            int? maxPurchaseNumber = _configData.Multipliers.Max(m => m.PurchaseNumber);
            if (_configData.CompletedPurchaseCount > maxPurchaseNumber)
            {
                return string.Format("Completed Purchase Count {0} > MaxPurchaseCount {1}",
                    _configData.CompletedPurchaseCount, maxPurchaseNumber);
            }

            if (_configData.CompletedPurchaseCount == maxPurchaseNumber && !RewardAvailable)
            {
                return string.Format(
                    "Completed Purchase Count {0} == MaxPurchaseCount {1}, but there is no bonus available",
                    _configData.CompletedPurchaseCount, maxPurchaseNumber);
            }

            // Reached when none of the rules above explains the invalid state.
            return "Unknown error";
        }

        private readonly ContinuesPurchaseCardDataDTO _configData;
        public CardConfig(ContinuesPurchaseCardDataDTO configData)
        {
            _configData = configData;
        }

        /// <summary>
        /// Reads CardData from the collect response, which must be non-null, and keeps the returned
        /// updated user as CollectedReward.
        /// </summary>
        public CardConfig(ContinuesPurchaseCollectResponse collectResponse) : this(collectResponse.CardData)
        {
            CollectedReward = collectResponse.UpdatedUser;
        }

        public ContinuesPurchaseBonusDTO Bonus => _configData.Bonus;

        /// <summary>
        /// Если сервер возвращает бонус выше 0, то награда доступна
        /// </summary>
        public bool RewardAvailable => Bonus != null && (Bonus.Amount ?? 0) > 0;

        [CanBeNull]
        public ContinuesPurchaseCardDataDTO ConfigData => _configData;

        /// <summary>
        /// Missing PurchaseNumber values count as 0 here, and an empty list makes Max throw.
        /// </summary>
        public int GetMaxPurchaseCount()
        {
            return ConfigData.Multipliers.Max(mult => mult.PurchaseNumber ?? 0);
        }

        /// <summary>
        /// Одна единица CompletedPurchaseCount == одной оплате.
        /// Эта переменная показывает сколько покупок совершил пользователь.
        /// На момент когда с сервера приходит inbox.CollectContinuesPurchase CompletedPurchaseCount будет уже инкрементирован, т.е.
        /// В inbox.GetContinuesPurchaseCard(после совершения покупки) вернется значение CompletedPurchaseCount равное количеству совершенных покупок.
        /// </summary>
        public int CompletedPurchaseCount => ConfigData.CompletedPurchaseCount ?? 0;

        /// <summary>
        /// Количество покупок, которые игрок еще не видел.
        /// На клиенте в основном будет использоваться для скрытия ивентов оплаты.
        /// </summary>
        public int UnseenPurchaseCount => ConfigData.UnseenPurchasesCount ?? 0;
        
        /// <summary>
        /// Дает индекс карты, которую мы должны отобразить
        /// </summary>
        public int GetCurrentCardIndex()
        {
            int completedPurchases = ConfigData.CompletedPurchaseCount ?? 0;
            return GetCardIndexForPurchase(completedPurchases);
        }

        /// <summary>
        /// Counts how many leading cards the given purchase count has already reached. With
        /// PurchaseNumbers [5, 10], 3 gives 0, 5 gives 1 and 12 gives 2, which equals the card
        /// count once every card is complete. A null PurchaseNumber stops the scan because the
        /// comparison is false.
        /// </summary>
        public int GetCardIndexForPurchase(int completedPurchases)
        {
            int index = 0;
            while (index < ConfigData.Multipliers.Count
                && completedPurchases >= ConfigData.Multipliers[index].PurchaseNumber)
            {
                index++;
            }
            
            return index;
        }

        /// <summary>
        /// purchaseIndex is zero-based while OnTheHousePurchases holds one-based purchase numbers,
        /// so index 2 checks for 3. With no list, nothing counts as gifted.
        /// </summary>
        public bool IsPurchaseIndexGifted(int purchaseIndex)
        {
            if (ConfigData.OnTheHousePurchases != null)
            {
                return ConfigData.OnTheHousePurchases.Contains(purchaseIndex + 1);
            }

            return false;
        }
    }
}
