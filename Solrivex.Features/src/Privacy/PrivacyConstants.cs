/*
 * Shared keys and consent groupings for the privacy popup: client property names, a settings
 * section with its flag keys, a version number for each consent type, and preset arrays of consent
 * types.
 */
using System.Collections.Generic;
using Solrivex.Features.Privacy.Services;

namespace Solrivex.Features.Privacy
{
    public static class PrivacyConstants
    {
        public static class ClientProperties
        {
            public const string Enabled = "features.privacyPopup.enabled";

            public const string DefaultCheckState = "privacyPopup.defaultCheckState";
        }

        public const string PrivacyPopupSection = "PrivacyPopup";
        public const string PopupShownKey = "popupShown";

        public const string FbApprovedKey = "fbApproved";

        public const string SaApprovedKey = "saApproved";

        /// <summary>
        /// Each of the three consent types maps to version 3.
        /// </summary>
        public static Dictionary<ConsentType, int> ConsentVersions = new Dictionary<ConsentType, int>
        {
            {ConsentType.DeviceInfo, 3},
            {ConsentType.Facebook, 3},
            {ConsentType.Email, 3}
        };

        public static ConsentType[] DeviceInfo = {ConsentType.DeviceInfo};
        /// <summary>
        /// This preset includes DeviceInfo as well as Facebook, so it is not a single-type set.
        /// </summary>
        public static ConsentType[] Facebook = {ConsentType.DeviceInfo, ConsentType.Facebook};
        public static ConsentType[] DeviceInfoEmail = { ConsentType.DeviceInfo, ConsentType.Email };
        public static ConsentType[] All = { ConsentType.DeviceInfo, ConsentType.Email, ConsentType.Facebook };
    }
}
