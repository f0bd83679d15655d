/*
 * Builds and launches a share of an invite link. Share reads the message, image, title and
 * description from client properties, creates a deep link for a fresh invite id, puts the link
 * into the message, hands everything to the platform sharing service and records the
 * sharing-initiated event. ShareSheetSupported requires both the enabled client property, which
 * defaults to true, and platform support.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.ShareSheet.ClientEvents;
using Solrivex.Common;

namespace Solrivex.Features.ShareSheet.Services
{
    public class ShareSheetService : IShareSheetService
    {
        /// <summary>
        /// Placeholder that, when present in the configured message, is replaced by the link at
        /// every occurrence.
        /// </summary>
        private const string UrlKey = "$(url)";

        private readonly IDeepLinkCreator _deepLinkCreator;
        private readonly IClientProperties _clientProperties;
        private readonly ISharingService _sharingService;
        private readonly IShareSheetClientEvents _shareSheetClientEvents;

        public ShareSheetService(IDeepLinkCreator deepLinkCreator,
            IClientProperties clientProperties,
            ISharingService sharingService,
            IShareSheetClientEvents shareSheetClientEvents)
        {
            _deepLinkCreator = deepLinkCreator;
            _clientProperties = clientProperties;
            _sharingService = sharingService;
            _shareSheetClientEvents = shareSheetClientEvents;
        }
        
        public bool ShareSheetSupported => _clientProperties.Get("features.shareSheet.enabled", true) && _sharingService.PlatformSupported;

        public async Task<bool> Share(SharingInitiator initiator)
        {
            var message = _clientProperties.Get("sharing.shareSheet.message", "Hi, You have to try this! I'm having the BEST time at Solrivex Slots! You'll get 120 Free Spins!");
            var image = _clientProperties.Get<string>("sharing.shareSheet.image", null);
            var title = _clientProperties.Get<string>("sharing.shareSheet.title", null);
            var description = _clientProperties.Get<string>("sharing.shareSheet.description", null);

            // A new GUID per call gives each share its own invite id, used both for the link and
            // in the analytics event.
            var inviteId = Guid.NewGuid().ToString();
            // A null link becomes an empty string so the string checks and concatenation below do
            // not fail.
            var deepLink = (await _deepLinkCreator.CreateForInvite(image, title, description, inviteId).ConfigureAwait(false))
                ?? "";

            if (string.IsNullOrWhiteSpace(deepLink))
            {
                // The failure is only reported; sharing still goes ahead with the empty link.
                _shareSheetClientEvents.LinkCreationFailed(initiator);
            }

            // Example: "Join me $(url) now" with link L gives "Join me L now"; a message without
            // the placeholder gets a space and L appended.
            if (message.Contains(UrlKey))
            {
                message = message.Replace(UrlKey, deepLink);
            }
            else
            {
                message = message + " " + deepLink;
            }
            _sharingService.ShareMore(message, deepLink, title, description, image);
            _shareSheetClientEvents.SharingInitiated(initiator, inviteId, message);
            // Returns true on every path that completes; exceptions from link creation are not
            // caught here and reach the caller.
            return true;
        }
    }
}
