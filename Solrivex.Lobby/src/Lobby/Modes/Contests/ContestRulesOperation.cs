/*
 * Popup operation for contest rules with no result value. The back key completes it and reports
 * the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestRulesOperation
        : PopupOperation<ContestRulesController, ContestRulesView, VoidType>
    {
        public ContestRulesOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
