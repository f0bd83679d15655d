/*
 * Popup operation for the rules view, with a KingOfSlotRuleResult as its result. The back key
 * completes it with Ok, like the close buttons, and returns true to report the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;

namespace Solrivex.Machines.KingOfSlot
{
    public class KingOfSlotRuleOperation : PopupOperation<KingOfSlotRuleController, KingOfSlotRuleView, KingOfSlotRuleResult>, IBackHandler
    {
        public KingOfSlotRuleOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Complete(KingOfSlotRuleResult.Ok);
            return true;
        }
    }
}
