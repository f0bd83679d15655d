/*
 * Declares Init, the latest biggest-win response in State, an Enabled flag and a WinsUpdated event
 * for listeners.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.BiggestWins.Services
{
    public interface IBiggestWinsService
    {
        Task Init();
        BiggestWinInfoResponse State { get; }
        bool Enabled { get; }
        event Action WinsUpdated;
    }
}
