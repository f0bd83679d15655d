/*
 * String keys for the not-enough-balance feature: action, client property, flow, stored property
 * and subtype names.
 */
namespace Solrivex.Features.NotEnoughBalance
{
   public static class OocConstants
   {
      public static class Actions
      {
         public const string NotEnoughBalance = "notEnoughBalance";
         public const string DownloadNotEnoughBalance = "downloadNotEnoughBalance";
      }

      public static class ClientProperties
      {
         public const string AllowMultipleNotEnoughBalanceCompensations = "notEnoughBalance.allowMultipleNotEnoughBalanceCompensations";
      }

      public static class Flows
      {
         /// <summary>
         /// This flow name equals the NotEnoughBalance action string, notEnoughBalance, but the two
         /// are separate constants, so changing one leaves the other unchanged.
         /// </summary>
         public const string NotEnoughBalance = "notEnoughBalance";
      }

      public static class StoredProperties
      {
         public const string NotEnoughBalanceHappened = "notEnoughBalance.notEnoughBalanceHappened";
      }

      public static class SubTypes
      {
         public const string ClientServerDiscrepancy = "clientServerDiscrepancy";
      }
   }
}
