/*
 * Declares an ads in-app service with an awaitable Initialize, a reward check per AdsTrigger, a
 * list of available ads in-app messages, and an awaitable show of the first available one that
 * yields an InAppResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.VideoAds;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Services
{
    public interface IAdsInAppService
    {
        Task Initialize();

        bool HasAdsInAppReward(AdsTrigger adsTrigger);

        Task<InAppResult> ShowFirstAvailableAdsInApp();

        List<InAppMessageDTO> FindAvailableAdsInApps();
    }
}
