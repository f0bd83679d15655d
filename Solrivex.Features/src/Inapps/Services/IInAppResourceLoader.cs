/*
 * Declares three loader contracts for in-app views. The base builds a popup IInAppView from a
 * message. IInAppResourceLoader adds inbox views, a loading start and cache cleanup. The scene
 * variant builds on IPopupResourceLoader.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.Services
{
    public interface IInAppResourceCreator
    {
        IInAppView CreatePopupView(InAppMessageDTO popupInfo);
    }

    public interface IInAppResourceLoader : IInAppResourceCreator
    {
        Task<InboxInAppView> CreateInboxInappView(InAppMessageDTO message);
        void StartLoadingResource(InAppMessageDTO popupInfo);
        void CleanupCache(List<InAppMessageDTO> popupInfo);
    }

    /// <summary>
    /// Adds a per-message IsLoading check and inbox view creation to IPopupResourceLoader, typed
    /// over InAppMessageDTO and InAppView.
    /// </summary>
    public interface ISceneInAppResourceLoader : IPopupResourceLoader<InAppMessageDTO, InAppView>
    {
        bool IsLoading(InAppMessageDTO inappMessage);

        Task<InboxInAppView> CreateInboxInappView(InAppMessageDTO message);
    }
}
