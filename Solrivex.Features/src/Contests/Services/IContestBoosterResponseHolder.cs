/*
 * Exposes a held contest booster response through a read-only Result property.
 */
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
    public interface IContestBoosterResponseHolder
    {
        ContestBoosterDTO Result { get; }
    }
}
