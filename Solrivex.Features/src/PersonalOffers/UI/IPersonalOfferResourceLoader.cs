/*
 * Loads and builds personal offer views from a PersonalOfferDTO: the popup, multi-option views
 * with or without scroll, inbox views, an icon, a page indicator and extra purchase items. Scene
 * checks and a resource URL lookup sit beside the async download and creation calls.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Scene;

namespace Solrivex.Features.PersonalOffers.UI
{
   public interface IPersonalOfferResourceLoader : IPopupResourceLoader<PersonalOfferDTO, PersonalOfferView>
   {
      Task<MultiPersonalOfferWithScrollView> DownloadAndCreateMultiPersonalOfferWithScroll(PersonalOfferDTO offer);
      Task<MultiPersonalOfferWithoutScrollView> DownloadAndCreateMultiPersonalOfferWithoutScroll(PersonalOfferDTO offer);
      /// <summary>
      /// Item creation and its check take an item index, so one offer can yield several item views.
      /// These item and indicator creators return their result directly rather than a Task, unlike
      /// the scroll view downloads.
      /// </summary>
      MultiPersonalOfferItemView CreateMultiPersonalOfferItem(PersonalOfferDTO offer, int itemIndex);
      PoPageIndicatorView CreateMultiPersonalOfferIndicator(PersonalOfferDTO offer);
      bool CheckOfferScene(PersonalOfferDTO offer);
      bool CheckOfferSceneForBanner(PersonalOfferDTO offer);
      bool CheckMultiPersonalOfferItem(PersonalOfferDTO offer, int itemIndex);
      string GetResourceUrl(PersonalOfferDTO offer);
      Task DownloadResource(PersonalOfferDTO popupInfo);
      Task<InboxPersonalOfferView> CreateInboxPersonalOfferView(PersonalOfferDTO offer);
      PersonalOfferIcon CreatePersonalOfferIcon(PersonalOfferDTO offer);
      Task<InboxMultiplePersonalOfferView> CreateInboxMultiplePersonalOfferView(PersonalOfferDTO offer);
      Node CreateExtraPurchaseItemView(PersonalOfferDTO offer, string extraPurchaseItemName);
      Node CreateInboxExtraPurchaseItemView(PersonalOfferDTO offer, string extraPurchaseItemName);
   }
}
