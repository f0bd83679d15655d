/*
 * Flow action tagged "autoCollectCompensations"; its base, typed with the silent auto-collect
 * operation, supplies all behaviour.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.Compensations.UI;

namespace Solrivex.Features.Compensations.Actions
{
    [FlowAction("autoCollectCompensations")]
    class AutoCollectCompensationsAction : OperationAction<AutoCollectCompensationsSilentOperation>
    {
    }
}
