/*
 * Declares a per-message show check and an awaitable view setup that returns an IDisposable, which
 * the caller then owns.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.UI
{
    public interface IInAppMessageManager
    {
        bool InAppCanBeShown(InAppMessageDTO inAppMessage);

        Task<IDisposable> SetupViewParams(InAppMessageDTO message, Node inAppView);
    }
}
