/*
 * Popup operation that shows one continuing-purchase card for a given CardConfig and completes
 * with a CardPopupResult. Before the base popup flow runs, it downloads a scene resource whose URI
 * comes from client properties. When that resource is loaded, the popup view is built from it
 * instead of the factory's default view. Either way, the controller receives the config and the
 * close-by-button flag.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.ContinuesPurchase.UI
{
    public class ContinuesPurchaseCardOperation : PopupOperation<ContinuesPurchaseCardController,
        ContinuesPurchaseCardPopup, CardPopupResult>
    {
        private readonly CardConfig _config;
        private readonly bool _closeByButton;
        private readonly IControllerFactory _controllerFactory;
        private readonly ContinuesPurchaseResourceLoader _continuesPurchaseResourceLoader;
        
        private readonly String _remoteSceneUri;

        public ContinuesPurchaseCardOperation(
            CardConfig config,
            bool closeByButton,
            IOperationContext context, 
            IControllerFactory controllerFactory,
            IClientProperties clientProperties,
            ContinuesPurchaseResourceLoader continuesPurchaseResourceLoader) : base(context, controllerFactory)
        {
            _config = config;
            _closeByButton = closeByButton;
            _controllerFactory = controllerFactory;
            _continuesPurchaseResourceLoader = continuesPurchaseResourceLoader;
            
            // An unset property yields an empty URI, which is still passed to the loader.
            _remoteSceneUri = clientProperties.Get("features.continuesPurchase.uri", "");
        }

        protected override async Task InternalExecute()
        {
            // Awaited first so the resource is in place before the base popup flow runs.
            await _continuesPurchaseResourceLoader.DownloadResource(_remoteSceneUri);
            await base.InternalExecute();
        }

        protected override void InitControllerAndView(
            out ContinuesPurchaseCardController controller,
            out ContinuesPurchaseCardPopup view)
        {
            // If the remote resource isn't loaded, the factory builds the controller with its
            // default popup view. In both cases the view is taken from the controller.
            if (_continuesPurchaseResourceLoader.IsLoaded(_remoteSceneUri))
            {
                var view1 = _continuesPurchaseResourceLoader.CreatePopupView(_remoteSceneUri);
                controller = _controllerFactory.CreateWithView<ContinuesPurchaseCardController>(view1, this);
            }
            else
            {
                controller = _controllerFactory.Create<ContinuesPurchaseCardController, ContinuesPurchaseCardPopup>(this);
            }

            view = controller.View;
            controller.SetConfig(_config, _closeByButton);
        }

        public override bool HandleBackKey()
        {
            // The back key closes the popup with Close and is reported as handled.
            Complete(CardPopupResult.Close);
            return true;
        }

    }
}
