/*
 * Supplies a personal-offer banner icon for a tile page. It takes the first offer in the manager's
 * response whose trigger matches this factory's trigger type and whose "page" parameter matches
 * the page. It then requires the offer to be a single offer. For offers with extra items, it asks
 * the resource loader to confirm the banner scene, once per offer id. If any check fails it
 * returns null, and no icon is placed on that page.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Features.PersonalOffers.UI;

namespace Solrivex.Features.PersonalOffers.Services
{
    public class PersonalOfferIconFactory : OncePerPageIconFactory
    {
        /// <summary>
        /// Static, so every factory instance shares it. An id is added only after a successful
        /// scene check, so a failed check is tried again on the next call.
        /// </summary>
        private static List<int> _checkedOfferScenes = new List<int>();
        private readonly IPersonalOffersManager _personalOffersManager;
        private readonly IPersonalOfferResourceLoader _personalOfferResourceLoader;
        private readonly TriggerType _triggerType;

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;
        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            // Yields null when the response, its offer list or a matching offer is missing.
            var po = _personalOffersManager.PersonalOffersResponse?.PersonalOffers?.FirstOrDefault(offer=>IsBannerOfferForPage(page.Number, offer));
            if (po == null)
            {
                return null;
            }
            if (!PersonalOfferManager.IsSingleOffer(po))
            {
                return null;
            }
            if (PersonalOfferManager.HasExtraItems(po.PaymentOption) && !_checkedOfferScenes.Contains(po.Id))
            {
                if (!_personalOfferResourceLoader.CheckOfferSceneForBanner(po))
                {
                    return null;
                }
                _checkedOfferScenes.Add(po.Id);
            }

            return new TileIconPersonalOffer(po);
        }
        
        private bool IsBannerOfferForPage(int pageNumber, PersonalOfferDTO po)
        {
            // The offer's page parameter is one higher than the page number: page 0 matches an
            // offer with page=1.
            return po.TriggerType == Offer.ToServerTrigger(_triggerType) && 
                   po.TryGetParam(po.TriggerType, "page", out int page) &&
                   page == pageNumber +1;
        }
    

        public PersonalOfferIconFactory(IPersonalOffersManager personalOffersManager, IPersonalOfferResourceLoader personalOfferResourceLoader, TriggerType triggerType)
        {
            _personalOffersManager = personalOffersManager;
            _personalOfferResourceLoader = personalOfferResourceLoader;
            _triggerType = triggerType;
        }
    }
}
