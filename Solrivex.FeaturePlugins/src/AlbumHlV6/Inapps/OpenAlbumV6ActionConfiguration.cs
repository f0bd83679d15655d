/*
 * Describes the open_album in-app type: it names OpenAlbumV6PopupAction as the handler, opens on
 * top of the inbox, and decides visibility from the album manager's current state.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Inapps
{
    public class OpenAlbumV6ActionConfiguration : IInAppActionConfiguration
    {
        private readonly IAlbumV6Manager _headlineManager;

        public OpenAlbumV6ActionConfiguration(IAlbumV6Manager headlineManager)
        {
            _headlineManager = headlineManager;
        }

        public string InAppType => "open_album";
        public Type HandlerType => typeof (OpenAlbumV6PopupAction);
        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// The message itself is not inspected; the manager must be enabled, hold state and have
        /// time left, and a TimeToEnd of exactly zero counts as ended.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _headlineManager.Enabled &&
                   _headlineManager.State != null &&
                   _headlineManager.TimeToEnd.TotalMilliseconds > 0;
        }

        /// <summary>
        /// Inbox visibility follows the campaign rule exactly.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
