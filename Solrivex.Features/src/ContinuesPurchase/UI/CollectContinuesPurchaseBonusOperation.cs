/*
 * Popup operation for the continues-purchase collect screen, with a CardConfig as its result; it
 * keeps the config passed at construction and hands it to the controller right after the base
 * class creates the controller and view.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Resources;
using Solrivex.Features.ContinuesPurchase.Services;

namespace Solrivex.Features.ContinuesPurchase.UI
{
    public class CollectContinuesPurchaseBonusOperation : PopupOperation<CollectContinuesPurchaseController, CollectContinuesPurchaseView, CardConfig>
    {
        private readonly CardConfig _config;
        
        public CollectContinuesPurchaseBonusOperation(CardConfig config, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            _config = config;
        }

        protected override void InitControllerAndView(out CollectContinuesPurchaseController controller, out CollectContinuesPurchaseView view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetConfig(_config);
        }

        /// <summary>
        /// Returns true for every back-key press, with no other handling.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
