/*
 * Wraps the campaign API so that every request carries the session token. The token is read from
 * ISessionHolder at call time, not in the constructor, so each request uses whichever session is
 * current then. UpdateCampaign turns the forever flag into the description text of a
 * CampaignDisabledMode value. IsCampaignDisabledForever compares the fetched mode with that same
 * text, so the two methods must keep using the same enum descriptions.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.CampaignApi;
using Solrivex.Network.Api.CampaignApi.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
    public class CampaignService : ICampaignService
    {	
		private readonly CampaignApiService _campaignApi;
		
        private readonly ISessionHolder _sessionHolder;

        public CampaignService(CampaignApiService campaignApi, ISessionHolder sessionHolder)
        {
            _campaignApi = campaignApi;
            _sessionHolder = sessionHolder;
        }

        public async Task<CampaignDTO> GetCampaign()
        {
            var campaignDto = await _campaignApi.GetCampaign(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);
            return campaignDto;
        }

        public Task UpdateCampaign(bool forever, bool disable)
        {
            var updateCampaignRequest = new UpdateCampaignRequest
            {
                Session = _sessionHolder.SessionToken,
                DisableCampaign = disable,
                Period = forever
                    ? CampaignDisabledMode.Forever.GetDescription()
                    : CampaignDisabledMode.TillTheEndOfCampaign.GetDescription()
            };
            return _campaignApi.UpdateCampaign(updateCampaignRequest);
        }

        public async Task<bool> IsCampaignDisabledForever()
        {
            var campaignDto = await _campaignApi.GetCampaignWithUserPreferences(new BaseRequest
            {
                Session = _sessionHolder.SessionToken
            }).ConfigureAwait(false);

            // Any Disabled value other than true returns false here, and the mode is not looked
            // at.
            if (campaignDto.Disabled != true)
            {
                return false;
            }

            // The mode must equal the Forever description exactly (ordinal, case-sensitive), the
            // same text UpdateCampaign sends when forever is true.
            return campaignDto.DisabledMode == CampaignDisabledMode.Forever.GetDescription();
        }
    }
}
