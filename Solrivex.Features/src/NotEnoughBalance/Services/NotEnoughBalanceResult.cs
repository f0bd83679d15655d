/*
 * Results of not-enough-balance handling: Cancel plus four named alternatives.
 */
namespace Solrivex.Features.NotEnoughBalance.Services
{
   public enum NotEnoughBalanceResult
   {
      Cancel,
      BuyCoins,
      VideoAdds,
      AdsInApp,
      PiggyBank,
   }
}
