/*
 * Registers the "facebook_connect" flow action, which starts a social operation with the argument
 * "collect_social_gift" and waits for it to finish.
 */
using Solrivex.Common.Flows;

using System.Threading.Tasks;
using Solrivex.Features.BeSocial.UI;

namespace Solrivex.Features.Inbox.Actions
{
    [FlowAction("facebook_connect")]
    sealed class FacebookConnectAction : IFlowAction
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<BeSocialOperation>("collect_social_gift").ConfigureAwait(false);
        }
    }
}
