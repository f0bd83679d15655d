/*
 * Flow action registered as "social_gift" that awaits the social gift manager's gift check and
 * passes it the operation context taken from the execution environment.
 */
using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Common.Social;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("social_gift")]
    public class CheckSocialGiftsAction : IFlowAction
    {
        private readonly ISocialGiftManager _socialGiftsManager;


        public CheckSocialGiftsAction(ISocialGiftManager socialGiftsManager)
        {
            _socialGiftsManager = socialGiftsManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            await _socialGiftsManager.CheckForGifts(environment.Context).ConfigureAwait(false);
        }
    }
}
