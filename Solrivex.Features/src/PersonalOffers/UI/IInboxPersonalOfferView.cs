/*
 * An inbox view for a personal offer that holds an Offer, takes a new one and reports buy clicks.
 */
using System;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.PersonalOffers.UI
{
   public interface IInboxPersonalOfferView : IInBoxItemView, IPersonalOfferView
   {
      Offer Offer { get; }
      void SetPersonalOffer(Offer personalOffer);
      event Action<PaymentOptionDTO> BuyClicked;
   }
}
