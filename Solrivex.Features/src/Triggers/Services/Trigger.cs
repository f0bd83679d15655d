using Solrivex.Shared.Utils;

namespace Solrivex.Features.Triggers.Services
{
    // The values here should correspond to the values in the server definiton
    public enum Trigger
    {
        /// <summary>
        /// Each Description string is the server's trigger name and must match it exactly; None
        /// stays last.
        /// </summary>
        [Description("login")]
        Login,
        [Description("big_win")]
        BigWin,
        /// <summary>
        /// The fs_ variants are the free-spin counterparts of the win triggers above them.
        /// </summary>
        [Description("fs_big_win")]
        FreeSpinsBigWin,
        [Description("mega_win")]
        MegaWin,
        [Description("fs_mega_win")]
        FreeSpinsMegaWin,
        [Description("epic_win")]
        EpicWin,
        [Description("fs_epic_win")]
        FreeSpinsEpicWin,
        [Description("finish_purchase_per_user")]
        FinishPurchasePerUser,
        [Description("finish_purchase_per_campaign")]
        FinishPurchasePerCampaign,
        [Description("finish_purchase_per_campaign_only_coins")]
        FinishPurchasePerCampaignCoinsOnly,
        [Description("back_to_lobby")]
        BackToLobby,
        [Description("level_up")]
        LevelUp,
        [Description("level_up_notification")]
        LevelUpNotification,
        [Description("unlock_machines")]
        UnlockMachines,
        [Description("free_spins")]
        FreeSpins,
        [Description("bonus_game")]
        BonusGame,
        [Description("contest_win")]
        ContestWin,
        [Description("challenge_win")]
        ChallengeWin,
        [Description("mega_hourly_bonus")]
        MegaHourlyBonus,
        [Description("vip_tier_up")]
        VipTierUp,
        [Description("crm_campaign_goals_achieved")]
        CrmCampaignGoalsAchieved,
        [Description("crm_campaign_ended")]
        CrmCampaignEnded,
        [Description("open_payment_page")]
        OpenPaymentPage,
        /// <summary>
        /// The member is named Compensation but its wire value is "compensation_popup".
        /// </summary>
        [Description("compensation_popup")]
        Compensation,
        [Description("enter_high_roller_room")]
        EnterHighRollerRoom,
        /// <summary>
        /// The on_close_ triggers fire when the personal offer, piggy bank or payment page is
        /// closed.
        /// </summary>
        [Description("on_close_po")]
        OnClosePO,
        [Description("on_close_piggy")]
        OnClosePiggy,
        [Description("on_close_pp")]
        OnClosePP,
        [Description("on_cancel_purchase")]
        OnCancelPurchase,
        [Description("on_not_enough_coins")]
        OnNotEnoughCoins,
        [Description("none")]
        None,

        // Client-side triggers that the server does not define: the piggy bank limits its popup
        // per session on the slot's start, pause and continue ones, and the main app promotion
        // matches OpenSlotMachine and Spin by name against its "mainAppPromotion.triggers" list.
        OnStart,
        OnBeforePause,
        OnContinue,
        FreeSpinStartPause,
        FreeSpinStartContinue,
        OpenSlotMachine,
        Spin
    }
}
