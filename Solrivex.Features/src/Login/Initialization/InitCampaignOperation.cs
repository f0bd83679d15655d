/*
 * Loads the campaign through the campaign service and stores the result in the shared campaign
 * holder.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.Initialization
{
    public class InitCampaignOperation : BatchOperationBase
    {
        private readonly ICampaignService _campaignService;
        private readonly ICampaignHolder _campaignHolder;

        public InitCampaignOperation(IOperationContext context, ICampaignService campaignService, ICampaignHolder campaignHolder) : base(context)
        {
            _campaignService = campaignService;
            _campaignHolder = campaignHolder;
        }

        public override string BatchCommandName => "campaign.getCampaign";

        protected override async Task InternalExecute()
        {
            // ConfigureAwait(false) lets the assignment run on any thread. Whatever the service
            // returns, null included, is stored, and with CampaignHolder that also stamps
            // LastRefresh.
            _campaignHolder.Campaign = await _campaignService.GetCampaign().ConfigureAwait(false);
        }
    }
}
