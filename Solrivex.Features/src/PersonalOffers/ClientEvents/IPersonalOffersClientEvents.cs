/*
 * Tracks personal offer analytics such as scrolling, time on offer and load failures. It declares
 * enums for action and initiator labels and a static context that holds the start time and the
 * initiator.
 */
using System;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PersonalOffers.ClientEvents
{
   public interface IPersonalOffersClientEvents
   {
      void TrackFreeSpinsOpenProblemIfAny(Offer displayedOffer, string machineId);
      void TrackScrolling(POInitiator poInitiator, string trigger, PersonalOfferDTO offer, PaymentOptionDTO newOption, TimeSpan timeSpan);
      void TrackPoTime(POInitiator poInitiator, string trigger, PersonalOfferDTO personalOffer, PaymentOptionDTO activeOption, TimeSpan leftOfferTime, long timeMs);
      void TrackNotLoaded(PersonalOfferDTO offer, string trigger);
   }

   public enum POActionValue
   {
      [Description("opened")]
      Opened,
      [Description("closed")]
      Closed,
      [Description("expired")]
      Expired,
      [Description("fail")]
      Fail,
      [Description("startPurchase")]
      StartPurchase,
   }

   public enum POInitiator
   {
      [Description("popup")]
      Popup,
      [Description("sale_button")]
      SaleButton,
      [Description("inbox")]
      Inbox,
   }

   /// <summary>
   /// Both fields are static and mutable, so every caller shares one value; whichever code writes
   /// last decides what readers see, and nothing here resets them.
   /// </summary>
   public static class PersonalOfferContext
   {
      public static long StartPersonalOfferTime;
      public static POInitiator POInitiator;
   }
}
