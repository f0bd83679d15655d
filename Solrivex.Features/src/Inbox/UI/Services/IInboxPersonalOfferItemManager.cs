/*
 * Builds an inbox view for one PersonalOfferDTO asynchronously and returns it as an
 * IInboxPersonalOfferView.
 */
using System.Threading.Tasks;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Network.Api.Payment.Dto;
using Pulse;

namespace Solrivex.Features.Inbox.UI.Services
{
    public interface IInboxPersonalOfferItemManager
    {
        Task<IInboxPersonalOfferView> CreateInboxPersonalOfferView(PersonalOfferDTO offer);
    }
}
