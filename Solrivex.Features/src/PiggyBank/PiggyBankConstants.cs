/*
 * Gathers the piggy bank's string keys by role: client properties, stored properties, actions,
 * scene types, a handler name, a flow, a type, inbox modes and purchase subtypes. Only the string
 * values matter to code that looks them up; the nested class and constant names just group them.
 */
namespace Solrivex.Features.PiggyBank
{
   public static class PiggyBankConstants
   {
      public static class ClientProperties
      {
         #region Общие настройки
         /// <summary>
         /// Unlike the other client property keys, which start with piggyBank, this one sits under
         /// features.piggyBank.
         /// </summary>
         public const string Enabled = "features.piggyBank.enabled";
         public const string BeforeStartTooltipMinutes = "piggyBank.beforeStartTooltipMinutes";
         public const string PopupTriggers = "piggyBank.popupTriggers";
         public const string CollectiblesEnabled = "piggyBank.CollectiblesEnabled";
         public const string ManualBreak = "piggyBank.manualBreak";
         public const string CustomScene = "piggyBank.customScene";
         #endregion
         #region Тултип за n минут до конца
         public static class BeforeEnd
         {
            public const string Minutes = "piggyBank.beforeEnd.minutes";
         }
         #endregion

         #region Процентные пороги для открытия подсказки
         /// <summary>
         /// Keys for three thresholds and a popup percent; only the key names live here, and the
         /// numbers come from wherever these keys are read.
         /// </summary>
         public static class ThreshHolds
         {
            public const string First  = "piggyBank.thresholds.first";
            public const string Second = "piggyBank.thresholds.second";
            public const string Third  = "piggyBank.thresholds.third";
            public const string PopupPercent  = "piggyBank.thresholds.popupPercent";
         }
         #endregion

         #region Интервалы показа тостов копилки
         public static class Toasts
         {
            public const string PiggyFullToastInterval  = "piggyBank.toasts.piggyFull.interval";
         }
         #endregion
      }

      public static class StoredProperties
      {
         public const string TutorialShown  = "piggyBank.tutorialShown";
         /// <summary>
         /// The key string, not the constant name, identifies the property: this value spells
         /// tutorialDisplayPostponed and OpenedFromLevelMap's value spells opendFromLevelMap, so
         /// renaming a constant is harmless but editing a value changes the key.
         /// </summary>
         public const string TutorialDisplayPostopend  = "piggyBank.tutorialDisplayPostponed";
         public const string TooltipShowAgainFullness  = "piggyBank.ShowAgainFullness";
         public const string TooltipShowAgainLevel  = "piggyBank.ShowAgainLevel";
         public const string CollectiblesDelay  = "piggyBank.CollectiblesDelay";
         public const string CanBeInInbox  = "piggyBank.canBeInInbox";
         public const string OpenedFromLevelMap  = "piggyBank.opendFromLevelMap";

         public const string NotificationPopupsShown  = "piggyBank.notificationPopupsShown";
      }

      public static class Actions
      {
         public const string RefreshPiggyBankAction = "refresh_piggy_bank";
         public const string ShowPiggyBankAction = "show_piggy_bank";
         public const string ShowPiggyBankNoTutorialAction = "piggyBank.showPopupNoTutorial";
         public const string BreakPiggyBankAction = "break_piggy_bank";
         public const string CheckShowPiggyBankAction = "check_show_piggy_bank";
         
         public const string AlmostFullPopupAction = "piggyBank.almostFullPopup";
         public const string FullPopupAction = "piggyBank.fullPopup";
      }

      public static class SceneTypes
      {
         public const string CollectibleItem  = "piggyBank.collectibleItem";
         public const string CollectibleItemInbox  = "piggyBank.collectibleItem.inbox";
      }

      public static class HandlerNames
      {
         public const string PiggyBank  = "piggyBank";
      }

      public static class Flows
      {
         /// <summary>
         /// This has the same text as Actions.ShowPiggyBankAction, show_piggy_bank, but it is a
         /// separate constant, so changing one does not change the other.
         /// </summary>
         public const string ShowPiggyBankAction = "show_piggy_bank";
      }

      public static class Types
      {
         public const string PiggyBank  = "piggy_bank_break";
         
         /// <summary>
         /// This is the only non-string constant in the class; the code gives no unit or scale, so
         /// read its meaning where it is consumed.
         /// </summary>
         public const int AfterPurchaseHandlerPriority  = 9;
      }

      public static class Inbox
      {
         /// <summary>
         /// The three inbox mode strings are distinct, so each can be matched exactly.
         /// </summary>
         public const string PiggyBankInboxShowAlways = "show_always";
         public const string PiggyBankInboxShowOnlyFull = "show_only_full";
         public const string PiggyBankInboxDefault = "default";
      }

      public static class Subtypes
      {
         public const string PurchaseImmediately  = "purchase_immediately";
      }
   }
}
