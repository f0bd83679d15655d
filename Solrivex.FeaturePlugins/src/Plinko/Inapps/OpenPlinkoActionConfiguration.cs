/*
 * Maps the "open_plinko" in-app type to OpenPlinkoAction. It shows the message only while Plinko
 * is enabled, has state and has time left, which are the same checks the action itself makes.
 */
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;
using System;

namespace Solrivex.FeaturePlugins.Plinko.Inapps
{
    public class OpenPlinkoActionConfiguration : IInAppActionConfiguration
    {
        private readonly IPlinkoService _plinkoService;

        public OpenPlinkoActionConfiguration(IPlinkoService plinkoService)
        {
            _plinkoService = plinkoService;
        }

        public string InAppType => "open_plinko";

        public Type HandlerType => typeof(OpenPlinkoAction);

        public bool OpenOnTopOfInbox => true;
        
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _plinkoService.Enabled && _plinkoService.State != null && _plinkoService.TimeToEnd.TotalMilliseconds > 0;
        }

        /// <summary>
        /// The inbox uses the campaign rule unchanged; the message argument is not inspected in
        /// either method.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
