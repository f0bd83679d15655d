/*
 * Looks up, by source string, one collectible source and the list of targets for that source.
 */
using System.Collections.Generic;

namespace Solrivex.Features.InboxCollectibles.Services
{
    public interface IInboxCollectibleConfiguration
    {
        IInboxCollectibleSource GetCollectibleSource(string source);
        List<IInboxCollectibleTarget> GetCollectibleTargets(string source);
    }
}
