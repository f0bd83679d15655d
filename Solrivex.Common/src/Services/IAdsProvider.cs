/*
 * Ad playback service that also acts as a back-key handler. Initialization and playback each
 * return a boolean result as a task, and expiry is announced through an event.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.View;

namespace Solrivex.Common.Services
{
    public interface IAdsProvider : IBackHandler
    {
        Task<bool> PlayAds();
        Task<bool> Initialize();
        event Action AdExpired;
    }
}
