/*
 * Declares processing collectibles for a source string and displaying an inbox notification for an
 * optional list, which is null when omitted. ProcessAndDisplay takes only the source.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.InboxCollectibles.Services
{
    public interface IInboxCollectiblesService
    {
        Task<List<SimpleCompensationDTO>> ProcessCollectibles(string source);

        Task<bool> DisplayInboxNotification(List<SimpleCompensationDTO> collectables = null);

        Task ProcessAndDisplay(string source);
    }
}
