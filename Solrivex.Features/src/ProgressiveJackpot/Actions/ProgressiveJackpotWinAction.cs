/*
 * Flow action registered as "win_popup". It starts the progressive jackpot win operation in the
 * environment's context, passes the "win_info" parameter from its description, and finishes when
 * that operation does.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.ProgressiveJackpot.UI;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.ProgressiveJackpot.Actions
{
    [FlowAction("win_popup")]
    public class ProgressiveJackpotWinAction : IFlowAction
    {
        private readonly FlowActionDescription _actionDescription;

        public ProgressiveJackpotWinAction(FlowActionDescription actionDescription)
        {
            _actionDescription = actionDescription;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // A value of another type makes this cast throw InvalidCastException.
            var winInfo = (ProgressiveJPShortInfo)_actionDescription.Params["win_info"];
            await environment.Context.StartOperation<ProgressiveJackpotWinOperation>(winInfo).ConfigureAwait(false);
        }
    }
}
