/*
 * Keeps the ad rewards that in-app messages can offer and opens the first matching ad in-app as a
 * popup flow. Initialize must run first. It loads the available ads, keeps only the entries whose
 * providers include the in-app provider, and stores them for HasAdsInAppReward.
 * ShowFirstAvailableAdsInApp takes the in-app manager's messages through FindAvailableAdsInApps
 * and hands the first one to the flow coordinator. It then reads the outcome back from the flow's
 * result data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.VideoAds;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Inapps.Services
{
    public class AdsInAppService : IAdsInAppService
    {
        private const string PROVIDER_INAPP = "inapp";
        private readonly IAdsRewardService _adsRewardService;
        private readonly IInAppManager _inAppManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private List<AdsAvailableEntry> _adsInAppRewardCollection;


        public AdsInAppService(IAdsRewardService adsRewardService, IInAppManager inAppManager, IFlowCoordinator flowCoordinator)
        {
            _adsRewardService = adsRewardService;
            _inAppManager = inAppManager;
            _flowCoordinator = flowCoordinator;
        }

        public async Task Initialize()
        {
            Maybe<ListAdsAvailableResponse> listAdsAvailable = await _adsRewardService.ListAdsAvailable().ConfigureAwait(false);
            // An empty or failed response leaves the stored collection as it was, so until a load
            // succeeds HasAdsInAppReward answers false.
            if (listAdsAvailable.HasValue == false || listAdsAvailable.Value.AdsAvailable.Ads == null || listAdsAvailable.Value.AdsAvailable.Ads.Count == 0) return;
            _adsInAppRewardCollection = listAdsAvailable.Value.AdsAvailable.Ads.Where(p => p.Providers.Contains(PROVIDER_INAPP)).ToList();
        }

        public bool HasAdsInAppReward(AdsTrigger adsTrigger)
        {
            if (_adsInAppRewardCollection == null) return false;
            // Triggers are matched by comparing the trigger's description string exactly.
            return _adsInAppRewardCollection.Any(p => p.Trigger == adsTrigger.GetDescription());
        }

        public async Task<InAppResult> ShowFirstAvailableAdsInApp()
        {
            var availableInApps = FindAvailableAdsInApps();
            InAppMessageDTO inApp = availableInApps.FirstOrDefault();
            // The message is null when no in-app qualifies, and it is passed to the flow under the
            // key InApp either way.
            FlowActionDescription flowActionDescription = new FlowActionDescription("inapp_popup").WithParams(new Dictionary<string, object>() { { "InApp", inApp } });
            FlowDescription flowDescription = new FlowDescription("inapp_popup", flowActionDescription);
            var result = await _flowCoordinator.ExecuteFlow(flowDescription).ConfigureAwait(false);
            // The flow must put an InAppResult under the key inAppResult, because both the
            // dictionary lookup and the cast depend on it.
            return (InAppResult)result.Data["inAppResult"];
        }


        public List<InAppMessageDTO> FindAvailableAdsInApps()
        {
            return _inAppManager.InApps.Where(p => p.AppearanceLocation == "on_inapp_ad" && p.Action == "inapp_ad").Where(FilterShowInApp).ToList();
        }


        private bool FilterShowInApp(InAppMessageDTO inAppMessage)
        {
            KeyValueActionParam_String shownParam = inAppMessage.ActionParams.FirstOrDefault(p => p.Key == "show_inapp");
            // A message with no show_inapp parameter is shown; one that has it is shown only when
            // the value is exactly the lowercase string true, so a value of True hides it.
            return shownParam == null || shownParam.Value == "true";
        }
    }
}
