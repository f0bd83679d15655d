/*
 * Declares a collectible handler that turns new compensations into a CollectiblesNotification
 * callback and reports whether it is enabled. The source and target variants each add a name to
 * it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.InboxCollectibles.Services
{
    public interface IInboxCollectibleHandler
    {
        Task<CollectiblesNotification> ProcessCollectibles(List<SimpleCompensationDTO> newCollectibles);

        bool IsEnabled();
    }

    public interface IInboxCollectibleSource: IInboxCollectibleHandler
    {
        string SourceName { get; }
    }

    public interface IInboxCollectibleTarget : IInboxCollectibleHandler
    {
        string TargetName { get; }
    }
}
