/*
 * Popup operation for the info screen that returns no value. It sets ManualAnimation and
 * ManualFogging and sends the back key to the controller's close handler.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsInfoOperation : PopupOperation<TournamentsInfoController, TournamentsInfoView, VoidType>
    {
        public TournamentsInfoOperation(IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        /// <summary>
        /// Returns true even when the popup is already completed or has no controller. In that case
        /// the back key does nothing else.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Controller?.CloseClicked();
            }

            return true;
        }
    }
}
