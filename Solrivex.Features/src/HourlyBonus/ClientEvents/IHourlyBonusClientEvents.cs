/*
 * Declares the hourly bonus reporting calls and the enums they take. Each enum member carries a
 * lowercase Description label, written in snake_case where the name has two words.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.HourlyBonus.ClientEvents
{
    public enum AdsPopupValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("played")]
        Played,
        [Description("collected")]
        Collected,
    }

    public enum HourlyBonusGameValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("collected")]
        Collected,
        [Description("spin_clicked")]
        SpinClicked,
        [Description("purchase_clicked")]
        PurchaseClicked,
        [Description("purchase_failed")]
        PurchaseFailed
    }

    public enum HourlyBonusType
    {
        [Description("regular")]
        Regular,
        [Description("game")]
        Game,
    }

    public enum HourlyBonusGameType
    {
        [Description("free")]
        Free,
        [Description("paid")]
        Paid
    }

    public interface IHourlyBonusClientEvents
    {
        void CollectClicked(int step, double sum);
        /// <summary>
        /// AdsPopup and AdsInApp both take AdsPopupValue, so the same four labels (displayed,
        /// closed, played, collected) serve both calls.
        /// </summary>
        void AdsPopup(AdsPopupValue value);
        void AdsInApp(AdsPopupValue value);
        /// <summary>
        /// price is optional and is 0 when the caller leaves it out.
        /// </summary>
        void Game(HourlyBonusGameType type, HourlyBonusGameValue value, double price = 0);
        void TimerToast();
    }
}
