/*
 * Specializes IPopupResourceLoader for PiggyBankInfoDTO with Node results, and adds awaitable
 * creation of an IInboxPiggyBankView from the same info type.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Views;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Services
{
    public interface IInboxResourceLoader : IPopupResourceLoader<PiggyBankInfoDTO, Node>
    {
        Task<IInboxPiggyBankView> CreateInboxPiggyBankView(PiggyBankInfoDTO info);
    }
}
