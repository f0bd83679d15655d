/*
 * Flow action that forwards a user id saved from a deep link to the bonus service as a sharing
 * bonus link click, consuming the saved value.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Bonus;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.LinkReward.Actions
{
    [FlowAction("SendLinkInfo")]
    public class SendLinkInfoAction : IFlowAction
    {
        private readonly IBonusService _bonusService;
        private readonly IClientProperties _clientProperties;

        public SendLinkInfoAction( IBonusService bonusService, IClientProperties clientProperties )
        {
            _bonusService = bonusService;
            _clientProperties = clientProperties;
        }

        public async Task Execute( IExecutionEnvironment environment )
        {
            if ( !_clientProperties.Get("features.linkReward.sendLinkInfo.enabled", true ))
                return;
            
            // A null or blank saved value returns early and is left untouched.
            if ( string.IsNullOrWhiteSpace(DeepLinkProcessor.SavedUser ))
                return;

            // The saved value is cleared before parsing so it is used at most once: "12345" sends
            // 12345, while "abc" is dropped with no call.
            var savedUser = DeepLinkProcessor.SavedUser;
            DeepLinkProcessor.SavedUser = null;
            long userIdIxrodex;
            if ( long.TryParse(savedUser, out userIdIxrodex ))
                await _bonusService.ClickOnSharingBonusLink(userIdIxrodex).ConfigureAwait(false);
        }
    }
}
