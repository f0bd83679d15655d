/*
 * Shows the gifts calendar popup through its controller and view, with PlayLobbySound applied, and
 * completes with no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;

namespace Solrivex.FeaturePlugins.GiftsCalendar.UI
{
    [PlayLobbySound]
    public class GiftsCalendarMainPopupOperation : PopupOperation<GiftsCalendarPopupController, GiftsCalendarPopupView, VoidType>
    {
        public GiftsCalendarMainPopupOperation(IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key closes the popup by completing it, and returning true marks the key as
        /// handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
