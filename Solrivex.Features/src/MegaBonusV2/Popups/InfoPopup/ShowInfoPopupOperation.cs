/*
 * Popup operation for the info popup with no input and no result value. Its only override makes
 * the back key complete the popup once and always report the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.MegaBonusV2.Popups.InfoPopup
{
    public class ShowInfoPopupOperation : PopupOperation<InfoPopupController, InfoPopupView, VoidType>
    {
        #region Constructors

        public ShowInfoPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        #endregion

        #region Initialization

        public override bool HandleBackKey()
        {
            // The guard skips completion if a button already completed the operation.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }

        #endregion
    }
}
