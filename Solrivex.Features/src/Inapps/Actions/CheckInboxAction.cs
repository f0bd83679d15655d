/*
 * Turns a campaign back on when the inbox is enabled but the don't-show-promotions checkbox is
 * switched off. If the held campaign was disabled in the till-the-end-of-campaign mode, it awaits
 * a campaign update on the service and then clears the local Disabled flag. In every other case
 * Execute returns without doing anything.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Threading.Tasks;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using Login.Initialization;
    using Shared.Utils;

    [FlowAction("CheckInbox")]
    public class CheckInboxAction : IFlowAction
    {
        private readonly IClientProperties _clientProperties;
        private readonly ICampaignService _campaignService;
        private readonly ICampaignHolder _campaignHolder;

        public CheckInboxAction(IClientProperties clientProperties, ICampaignService campaignService, ICampaignHolder campaignHolder)
        {
            _clientProperties = clientProperties;
            _campaignService = campaignService;
            _campaignHolder = campaignHolder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Both property lookups default to true when the key is absent. By default the inbox
            // check runs, but the inner branch is skipped because the checkbox counts as enabled.
            if (_clientProperties.Get("features.inbox.enabled", true))
            {
                if (!_clientProperties.Get("features.inbox.dontShowPromotionsCheckbox.enabled", true))
                {
                    // Disabled is compared with == true, so a null Disabled also skips. The mode
                    // string must equal the enum's description text.
                    if (_campaignHolder.Campaign != null && _campaignHolder.Campaign.Disabled == true && _campaignHolder.Campaign.DisabledMode == CampaignDisabledMode.TillTheEndOfCampaign.GetDescription())
                    {
                        // The local flag is cleared only after the awaited update completes. If
                        // UpdateCampaign throws, the holder keeps Disabled as true.
                        await _campaignService.UpdateCampaign(true, false).ConfigureAwait(false);
                        _campaignHolder.Campaign.Disabled = false;
                    }
                }
            }
        }
    }
}
