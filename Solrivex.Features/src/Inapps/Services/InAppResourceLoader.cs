/*
 * Resource loader that hands HTML popups to the browser creator. Everything else goes to the scene
 * loader, including other popups, inbox views, resource loading and cache cleanup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public class InAppResourceLoader : IInAppResourceLoader, IInAppResourceCreator
    {
        private readonly ISceneInAppResourceLoader _sceneResourceLoader;
        private readonly IBrowserInAppCreator _browserCreator;

        public InAppResourceLoader(ISceneInAppResourceLoader sceneResourceLoader, IBrowserInAppCreator browserCreator)
        {
            _sceneResourceLoader = sceneResourceLoader;
            _browserCreator = browserCreator;
        }

        public Task<InboxInAppView> CreateInboxInappView(InAppMessageDTO message)
        {
            return _sceneResourceLoader.CreateInboxInappView(message);
        }

        public void StartLoadingResource(InAppMessageDTO popupInfo)
        {
            _sceneResourceLoader.StartLoadingResource(popupInfo);
        }

        public IInAppView CreatePopupView(InAppMessageDTO popupInfo)
        {
            // The resource type must equal html exactly; a null message or any other type, such as
            // HTML in capitals, goes to the scene loader.
            if (popupInfo?.ResourceType == "html")
            {
                return _browserCreator.CreatePopupView(popupInfo);
            }

            return _sceneResourceLoader.CreatePopupView(popupInfo);
        }

        public void CleanupCache(List<InAppMessageDTO> popupInfo)
        {
            _sceneResourceLoader.CleanupCache(popupInfo);
        }
    }
}
