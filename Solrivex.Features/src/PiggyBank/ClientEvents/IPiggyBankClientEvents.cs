/*
 * Piggy bank analytics: popup events with a value, a sum and optional info, plus info and tutorial
 * tracking, and labeled enums for event values and initiators.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PiggyBank.ClientEvents
{
   public enum PiggyBankEventValue
   {
      [Description("opened")]
      Opened,
      [Description("failed")]
      Failed,
      [Description("closed")]
      Closed,
      [Description("closed_by_timer")]
      ClosedByTimer,
      [Description("purchased")]
      Purchased,
   }

   public enum PiggyBankEventInitiator
   {
      [Description("break_button")]
      BreakButton,
      [Description("out_of_coins")]
      OutOfCoins,
      [Description("almost_full_toast")]
      AlmostFullToast,
      [Description("full_toast")]
      FullToast,
   }

   public interface IPiggyBankClientEvents
   {
      /// <summary>
      /// Returns an IDisposable, so a caller can scope the initiator with a using block; Initiator
      /// reads the value currently in effect.
      /// </summary>
      IDisposable WithEventInitiator(PiggyBankEventInitiator initiator);
      PiggyBankEventInitiator Initiator { get; }

      void TrackPiggyBankPopup(PiggyBankEventValue value, double sum, string additionalInfo = null);
      void TrackPiggyBankInfo();

      void TrackPiggyBankTutorialOpened();
      void TrackPiggyBankTutorialClicked();
      void TrackPiggyBankTutorialClosed();
   }
}
