/*
 * Personal offer view surface: a close event, timer, user name and host text, and extra purchase
 * items added with a bool result.
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.PersonalOffers.UI
{
   public interface IPersonalOfferView
   {
      event Action CloseBtnClicked;
      void SetOfferTimer(string timerText);
      void SetUserName(string userName);
      void SetHost(string host);
      bool AddExtraPurchaseItem(PaymentOptionDTO paymentOption, string itemType, Node extraPurchaseItemNode);
   }
}
