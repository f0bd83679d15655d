/*
 * Fetches the campaign, updates its disabled state with two flags, and checks whether it is
 * disabled permanently.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.CampaignApi.Dto;

namespace Solrivex.Common.Services
{
    /// <summary>
    ///     Campaign services
    /// </summary>
    public interface ICampaignService
    {
        Task<CampaignDTO> GetCampaign();
        Task UpdateCampaign(bool forever, bool disable);
        Task<bool> IsCampaignDisabledForever();
    }
}
