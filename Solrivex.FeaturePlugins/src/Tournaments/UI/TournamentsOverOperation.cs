/*
 * Popup operation for the tournament-over screen that returns no value. It sets ManualAnimation
 * and ManualFogging and routes the back key to its controller's CloseClicked.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsOverOperation : PopupOperation<TournamentsOverController, TournamentsOverView, VoidType>
    {
        public TournamentsOverOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        /// <summary>
        /// Closes only while incomplete. It reports the key as handled even when already completed
        /// or when there is no controller.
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
