/*
 * Popup operation for the end screen that returns no value. It sets ManualAnimation and
 * ManualFogging and routes the back key to the controller's close handler.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsEndOperation : PopupOperation<TournamentsEndController, TournamentsEndView, VoidType>
    {
        public TournamentsEndOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        /// <summary>
        /// Closes through the controller only while incomplete. It returns true even when already
        /// completed or when there is no controller.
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
