/*
 * Resource loader that passes popups, resource loading and cache cleanup straight to the scene
 * loader. Inbox views are the one exception: they are refused for messages whose package has no
 * browser description. Only CreateInboxInappView consults the browser loader.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;

namespace Solrivex.Features.Inapps.Services
{
    public class BrowserInAppResourceLoader : IInAppResourceLoader, IInAppResourceCreator
    {
        private readonly ISceneInAppResourceLoader _sceneResourceLoader;
        private readonly IBrowserInAppLoader _browserInAppLoader;
        private readonly ILogger _logger = LogManagerFactory.DefaultLogManager.GetLogger<BrowserInAppResourceLoader>();
        public BrowserInAppResourceLoader(ISceneInAppResourceLoader sceneResourceLoader, IBrowserInAppLoader browserInAppLoader)
        {
            _sceneResourceLoader = sceneResourceLoader;
            _browserInAppLoader = browserInAppLoader;
        }

        public IInAppView CreatePopupView(InAppMessageDTO popupInfo)
        {
            return _sceneResourceLoader.CreatePopupView(popupInfo);
        }

        public Task<InboxInAppView> CreateInboxInappView(InAppMessageDTO message)
        {
            BrowserInAppDescription description = _browserInAppLoader.GetDescription(message);
            // Without a description, a warning is logged with the message id (or 0 when the id is
            // absent). An already completed task carrying null is then returned, so callers must
            // handle a null view.
            if (description == null)
            {
                _logger.Warn($"Description cannot be get from the package of InApp == {message.Id ?? 0}");
                return Task.FromResult<InboxInAppView>( null);
            }
            return _sceneResourceLoader.CreateInboxInappView(message);
        }

        public void StartLoadingResource(InAppMessageDTO popupInfo)
        {
            _sceneResourceLoader.StartLoadingResource(popupInfo);
        }

        public void CleanupCache(List<InAppMessageDTO> popupInfo)
        {
            _sceneResourceLoader.CleanupCache(popupInfo);
        }
    }
}
