/*
 * An analytics contract for the mega bonus wheel: clicks and failures per button, booster clicks
 * and failures, and a bare click with no extra data.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonus.ClientEvents

{
   /// <summary>
   /// Each button carries a snake_case label, such as spin_button for SpinButton.
   /// </summary>
   public enum ButtonType
   {
      [Description("spin_button")]
      SpinButton,
      [Description("close_button")]
      CloseButton,
      [Description("add_upper_free_spins")]
      AddUpperFreeSpinsButton,
      [Description("add_lower_free_spins")]
      AddLowerFreeSpinsButton,
      [Description("payment_page")]
      PaymentPageButton,
      [Description("shop_buy_spin")]
      ShopBuySpinButton,
   }

   public interface IMegaBonusClientEvents
   {
      void TrackClick(ButtonType buttonType, string additionalParams, double wheelTypeWin);
      void TrackFail(ButtonType buttonType, string error);
      
      void TrackBoosterClick(DailyBonusWheelBoosterDTO booster, string info);
      void TrackBoosterFail(DailyBonusWheelBoosterDTO booster, string info);

      void TrackClickSimple(ButtonType buttonType);
   }
}
