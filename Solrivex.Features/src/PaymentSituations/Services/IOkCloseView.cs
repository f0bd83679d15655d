/*
 * Button events for a view with OK and close buttons, plus a variant that adds ask-support.
 */
using Pulse.Scene;
using System;

namespace Solrivex.Features.PaymentSituations.Services
{
   public interface IOkCloseView
   {
      event Action OkBtnClicked;
      event Action CloseBtnClicked;
   }

   public interface IOkCloseWithSupportView : IOkCloseView
   {
      event Action AskSupportBtnClicked;
   }
}
