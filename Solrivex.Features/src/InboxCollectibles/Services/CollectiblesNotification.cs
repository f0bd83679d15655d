/*
 * An awaitable callback type that takes a top buttons provider and a compensation list. Handlers
 * return one of these from ProcessCollectibles.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.InboxCollectibles.Services
{
    public delegate Task CollectiblesNotification(ITopButtonsProvider topButtonsProvider,
        List<SimpleCompensationDTO> collectibles);
}
