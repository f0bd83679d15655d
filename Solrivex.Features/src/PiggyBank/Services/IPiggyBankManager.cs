/*
 * Declares the piggy bank's promotion kinds and its manager contract, which extends
 * IRefreshService. The manager receives the bank info and display mode DTOs through Initialize. It
 * then exposes lock state, unlock level, dates, percentages and the active promotion, the last
 * both as an enum and as a DTO. It raises events when its state changes or when the bank breaks.
 */
using Solrivex.Features.Common;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.PiggyBank.Services
{
    public enum PiggyPromotion
    {
        [Description("none")] None,
        [Description("collectMore")] CollectMore,
        [Description("priceDiscount")] PriceDiscount,
        [Description("saveMore")] SaveMore,
        [Description("initialBalanceMore")] InitialBalanceMore,
    }

    public interface IPiggyBankManager : IRefreshService
    {
        bool Enabled { get; }
        bool Locked { get; }
        int UnlockLevel { get; }
        DateTime DateUpdate { get; }
        PiggyBankInfoDTO PiggyBank { get; set; }
        PiggyBankDisplayModeDTO PiggyBankDisplayMode { get; }

        Task Initialize(PiggyBankInfoDTO piggyBank, PiggyBankDisplayModeDTO piggyBankDisplayMode);

        double GetCoinsSafe();
        event Action PiggyBankStateChanged;
        event Action PiggyBankBroke;

	    double RealPercent { get; }
	    double ThresholdPercent { get; }
	    DateTime TimeToUpdate { get; }
	    PiggyPromotion GetActivePromotionType();
	    PiggyBankPromotionDTO GetActivePromotion();
        void OnPiggyBankBroke();
        Task<bool> CanShowInboxItem();
        Task SetPiggyBankMultiplier(bool enable);
    }
}
