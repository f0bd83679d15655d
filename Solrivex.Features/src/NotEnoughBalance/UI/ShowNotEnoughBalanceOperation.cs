/*
 * Shows the not-enough-coins popup and completes with the user's NotEnoughBalanceResult. When the
 * client property "notEnoughCoinsScene" holds a url, it tries to build the view from that remote
 * scene and creates the controller for it through the factory. If the url is empty or the load
 * returns null or throws, it uses the base class's default view and controller instead. The popup
 * version and an initiator naming the scene used are then given to the controller. The back key
 * always completes with Cancel.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.NotEnoughBalance.Services;
using MetroLog;
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.NotEnoughBalance.UI
{
	public class ShowNotEnoughBalanceOperation : PopupOperation<NotEnoughBalanceController, NotEnoughBalanceView, NotEnoughBalanceResult>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ShowNotEnoughBalanceOperation");

        private readonly IControllerFactory _controllerFactory;
        private readonly IClientProperties _clientProperties;
	    private readonly PopupVersion _popupVersion;
	    private readonly NotEnoughBalanceResourceLoader _notEnoughBalanceResourceLoader;

		public ShowNotEnoughBalanceOperation(
	        PopupVersion popupVersion,
            IOperationContext context, 
            IControllerFactory controllerFactory, 
            IClientProperties clientProperties, 
            NotEnoughBalanceResourceLoader notEnoughBalanceResourceLoader) : base(context, controllerFactory)
        {
            _popupVersion = popupVersion;
            _controllerFactory = controllerFactory;
            _clientProperties = clientProperties;
            _notEnoughBalanceResourceLoader = notEnoughBalanceResourceLoader;
        }

        protected override void InitControllerAndView(out NotEnoughBalanceController controller, out NotEnoughBalanceView view)
        {
            NotEnoughBalanceView externalView = null;
            // Defaults to null, so a missing property takes the default-view path.
            var sceneUrl = _clientProperties.Get("notEnoughCoinsScene", (string) null);
            var eventInitiator = "defaultScene";
            
            if (!string.IsNullOrEmpty(sceneUrl))
            {
                try
                {
                    externalView = _notEnoughBalanceResourceLoader.CreatePopupView(sceneUrl);
                }
                catch (Exception e)
                {
                    // The exception is only logged; externalView stays null and the default view
                    // is used below.
                    Log.Error("Remote scene for NotEnoughCoins popup cannot be loaded. " + sceneUrl, e);
                }
            }

            if (externalView == null)
            {
                base.InitControllerAndView(out controller, out view);
            }
            else
            {
                // The initiator reports which remote package produced the view, instead of
                // "defaultScene".
                eventInitiator = _notEnoughBalanceResourceLoader.GetPackageName(sceneUrl);
                view = externalView;

                // The factory links the external view to this operation, as the base would for its
                // own view.
                controller = _controllerFactory.CreateWithView<NotEnoughBalanceController>(
                    view,
                    this);
            }

            // Both setters run on either path, before the controller initializes and reads them.
            controller.SetPopupVersion(_popupVersion);
            controller.SetEventInitiator(eventInitiator);
        }

        public override bool HandleBackKey()
        {
            Complete(NotEnoughBalanceResult.Cancel);
            return true;
        }
    }
}
