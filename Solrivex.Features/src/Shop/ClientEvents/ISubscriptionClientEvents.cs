using Solrivex.Shared.Utils;

namespace Solrivex.Features.Shop.ClientEvents
{
    /// <summary>
    /// Handles subscription client analytics events
    /// </summary>
    public interface ISubscriptionClientEvents
    {
        /// <summary>
        /// Track 'View benefits' button click
        /// </summary>
        void TrackViewBenefitsClick(SubscriptionInitiator initiator);

        /// <summary>
        /// Track 'Subscribe' button click
        /// </summary>
        void TrackSubscribeClick(SubscriptionInitiator initiator, SubscriptionType type);

        /// <summary>
        /// Track premium slot popup opened event
        /// </summary>
        void TrackPremiumSlotPopupOpened();

        /// <summary>
        /// Track premium slot popup closed event
        /// </summary>
        void TrackPremiumSlotPopupClosed();
    }

    /// <summary>
    /// Initiator of a subscription purchase
    /// </summary>
    public enum SubscriptionInitiator
    {
        /// <summary>
        /// Payment page
        /// </summary>
        [Description("payment_page")]
        PaymentPage,

        /// <summary>
        /// Challenge popup
        /// </summary>
        [Description("challenge_popup")]
        ChallengePopup,

        /// <summary>
        /// Challenge win popup
        /// </summary>
        [Description("challenge_win")]
        ChallengeWin,

        /// <summary>
        /// Progressive bonus
        /// </summary>
        [Description("progressive_bonus")]
        ProgressiveBonus,

        /// <summary>
        /// Premium slot popup
        /// </summary>
        [Description("premium_slot")]
        PremiumSlot,

        /// <summary>
        /// Daily bonus wheel
        /// </summary>
        [Description("daily_bonus")]
        DailyBonus,

        /// <summary>
        /// Undefined
        /// </summary>
        [Description("undefined")]
        Undefined
    }
}
