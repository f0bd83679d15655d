/*
 * A popup operation with no result value that pairs UpdateToPlayController with UpdateToPlayView
 * and adds nothing beyond its base.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Lobby
{
    public class UpdateToPlayOperation : PopupOperation<UpdateToPlayController, UpdateToPlayView, VoidType>
    {
        public UpdateToPlayOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }
    }
}
